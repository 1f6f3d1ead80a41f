/*
 * Shows the move count and the stored minimum on two text meshes. MoveCount adds one per swap.
 */
using UnityEngine;

public class TowerMovesCount : MonoBehaviour {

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
		
		// GetInt returns 0 when the key is missing. Because this runs every frame, it replaces
		// whatever MaxScore set.
		Highscore = PlayerPrefs.GetInt ("TowerMaxScore");

		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;
	}
	
	public void MoveCount(){
		count++;
	}
	public void MaxScore(int a){
		// A zero is treated as no score yet, so any value replaces it. Otherwise only a smaller
		// value does.
		if (Highscore==0 || a<Highscore) {
			Highscore=a;
		}
	}
}
