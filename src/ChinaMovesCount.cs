using UnityEngine;

public class ChinaMovesCount : MonoBehaviour {

	public int count;
	public TextMesh CountMoves;
	private bool check;
	private int Highscore;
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
	/// Keeps the lower value, so a smaller move count counts as better.
	/// </summary>
	public void MaxScore (int a)
	{
		if (a < Highscore) 
		{
			Highscore = a;
		}
	}
}
