using UnityEngine;




public class OperaMovesCount : MonoBehaviour {
	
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
	/// Lowers the best in memory, or sets it while none is saved (0); OperaMoveObject1 saves it.
	/// </summary>
	public void MaxScore(int a)
	{
		if(Highscore == 0 || a < Highscore)
		{
			Highscore = a;
		}
	
	}
	
}
