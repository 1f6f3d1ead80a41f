using UnityEngine;

public class GokuMovesCount : MonoBehaviour {

	public int count;
	public TextMesh CountMoves;
	bool check;

	public int Highscore;
	public TextMesh Max;

	void Start(){}

	/// <summary>
	/// The stored best is read every frame; GokuMoveObject1 saves what MaxScore keeps.
	/// </summary>
	void Update () {
		Highscore = PlayerPrefs.GetInt ("GokuMaxScore");
		CountMoves.text = "Moves: " + count;
		Max.text = "Max: " + Highscore;
	}

	public void MoveCount(){
		// Called once per swap by the cell scripts.
		count = count + 1;
	}

	public void MaxScore(int a){
		if (a > Highscore)
		{ 
			Highscore = a;
		}
	}
}
