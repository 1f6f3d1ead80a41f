using UnityEngine;

/// <summary>
/// Shows the move count and the stored best score from PlayerPrefs key "BridgeMaxScore". That key
/// returns 0 when unset.
/// </summary>
public class BridgeMovesCount : MonoBehaviour {

	public int count;

	public TextMesh CountMoves;

	private bool check;

	public int Highscore;

	public TextMesh Min;



	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		Highscore = PlayerPrefs.GetInt("BridgeMaxScore");

		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;


	}

	public void MoveCount(){
		count++;
	}

	public void MaxScore(int a){
		// Lower is better, so only a smaller move count replaces the best; 0 means none is saved.
		if (Highscore == 0 || a < Highscore) {
			Highscore = a;
		}
	}
}
