using UnityEngine;

public class BirdMovesCount : MonoBehaviour {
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

		// Reloaded each frame. GetInt returns 0 when the key is not saved yet, so "Min: 0" shows
		// before any score exists.
		Highscore = PlayerPrefs.GetInt ("BirdMaxScore");
		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;

	}
	public void MoveCount(){
		count ++;
	}

	/// <summary>
	/// Lowers the in-memory value, or sets it while none is saved (0); BirdMoveObject1 saves it.
	/// </summary>
	public void MaxScore(int a){
		if(Highscore == 0 || a < Highscore){
			Highscore = a;
		}
	}
}
