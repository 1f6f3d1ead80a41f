using UnityEngine;

public class ChinaMovesCount : MonoBehaviour {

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

		// Reloaded each frame, so any value set by MaxScore is overwritten unless it is also saved
		// to PlayerPrefs.
		Highscore = PlayerPrefs.GetInt("ChinaMaxScore");
		CountMoves.text = "Moves: " + count;
		Min.text = "Min: " + Highscore;
	}
	public void MoveCount ()
	{
		count++;
	}
	/// <summary>
	/// Keeps the lower value, so a smaller move count counts as better; 0 means none is saved yet.
	/// </summary>
	public void MaxScore (int a)
	{
		if (Highscore == 0 || a < Highscore) 
		{
			Highscore = a;
		}
	}
}
