using UnityEngine;

public class CalrenorMovesCount : MonoBehaviour {
	public int count;
	public TextMesh CountMoves;
	bool check;
	int Highscore;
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
	/// Lowers only the in-memory value, and the next Update reloads it from PlayerPrefs.
	/// </summary>
	public void MaxScore(int a){
		if(a<Highscore){
			Highscore = a;
		}
	}
}
