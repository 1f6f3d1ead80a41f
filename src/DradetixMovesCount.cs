/*
 * Shows the move tally raised by the tile scripts' MoveCount calls, next to a best score reloaded
 * from PlayerPrefs every frame, which is 0 when the key is absent.
 */
using UnityEngine;

public class DradetixMovesCount : MonoBehaviour {
	
	public int count;
	public TextMesh CountMoves;
	bool check;
	public int Highscore;
	public TextMesh Max;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Highscore = PlayerPrefs.GetInt("DradetixMaxScore");
		
		CountMoves.text = "Moves: " + count;
		Max.text = "Max: " + Highscore;
		
	}
	
	public void MoveCount() {
		count++;
	}
	
	public void MaxScore(int a) {
		if (a > Highscore) {
			Highscore = a;
		}
	} 
}
