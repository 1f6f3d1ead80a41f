using UnityEngine;

//counts the valid moves done by the player
public class PyramidMovesCount : MonoBehaviour {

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
		// The stored best is reread every frame; a missing "PyramidMaxScore" key reads as 0.
		Highscore = PlayerPrefs.GetInt("PyramidMaxScore");
		CountMoves.text = "Moves: " + count;
		
		//minimum score
		Min.text = "Min: " + Highscore;
	}
	
	//whenever this method is called a count is added
	public void MoveCount() {
		count++;
	}
	//if an actual score is less 
	public void MaxScore(int a) {
		// Only a lower count replaces the best, since fewer moves is better; 0 means none is saved
		// yet. PyramidMoveObject1 saves the field.
		if(Highscore == 0 || a < Highscore) {
			Highscore = a;
		}
	}
	
}
