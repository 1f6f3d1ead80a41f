using UnityEngine;

public class LibertyMovesCount : MonoBehaviour {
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

		// Reloaded each frame from the key LibertyMoveObject1 saves on completion; GetInt returns 0
		// before any score exists.
		Highscore = PlayerPrefs.GetInt ("LibertyMaxScore");
		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;

	}
	public void MoveCount(){
		count ++;
	}

	/// <summary>
	/// Lowers the in-memory value, or sets it while none is saved (0); LibertyMoveObject1 saves it.
	/// </summary>
	public void MaxScore(int a){
		if(Highscore == 0 || a < Highscore){
			Highscore = a;
		}
	}
}
