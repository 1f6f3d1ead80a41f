using UnityEngine;

public class LibertyMovesCount : MonoBehaviour {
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
	/// Lowers only the in-memory value, which the next Update overwrites from PlayerPrefs.
	/// </summary>
	public void MaxScore(int a){
		if(a < Highscore){
			Highscore = a;
		}
	}
}
