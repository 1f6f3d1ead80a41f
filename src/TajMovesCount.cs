using UnityEngine;

public class TajMovesCount : MonoBehaviour {
	
	public int count=0;
	public TextMesh  CountMoves;
	private bool check=false;
	public int Highscore;
	public TextMesh Min;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The stored best is reloaded every frame. PlayerPrefs.GetInt returns 0 when the key has
		// never been saved.
		Highscore=PlayerPrefs.GetInt("TajMaxScore");
		CountMoves.text="Moves: "+count;
		Min.text="Min: "+Highscore;		
	}
	
	//Count the number of moves done by the player
	public void MoveCount()
	{
		count++;
	}
	//Keep the lower move count as the minimum
	public void MaxScore(int a)
	{
		// Only a strictly lower count replaces the minimum, or any count while none is saved (0). An
		// equal count leaves it unchanged.
		if(Highscore==0 || a<Highscore)
		{
			Highscore=a; 
		}		
	}
}
