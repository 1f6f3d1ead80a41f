using UnityEngine;

public class CalrenorMovesCount : MonoBehaviour {
	public int count;
	public TextMesh CountMoves;
	bool check;
	public int Highscore;
	public TextMesh Min;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Read from PlayerPrefs each frame, so the shown "Min" follows what is stored, and it
		// reads 0 if the key has never been saved.
		Highscore = PlayerPrefs.GetInt("CalrenorMaxScore");

		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;
	}
	public void MoveCount()
	{
		count = count+1;
	}
	/// <summary>
	/// Lowers the in-memory value, or sets it while none is saved (0); CalrenorMoveObject1 saves it.
	/// </summary>
	public void MaxScore(int a){
		if(Highscore==0 || a<Highscore){
			Highscore = a;
		}
	}
}
