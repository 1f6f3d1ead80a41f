using UnityEngine;




public class OperaMovesCount : MonoBehaviour {
	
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
		// The stored best is reread every frame, so the display follows PlayerPrefs rather than
		// any value MaxScore sets.
		Highscore = PlayerPrefs.GetInt("OperaMaxScore");
		
		CountMoves.text = "Moves: "+count;
		Min.text = "Min: "+Highscore;
	
	}
	
	public void MoveCount()
	{
		count++;
	}
	
	/// <summary>
	/// Lowers the best only in memory; the next Update overwrites it from PlayerPrefs.
	/// </summary>
	public void MaxScore(int a)
	{
		if(a < Highscore)
		{
			Highscore = a;
		}
	
	}
	
}
