using UnityEngine;

/// <summary>
/// Shows the move count and the stored best score on text meshes.
/// </summary>
public class MovesCount : MonoBehaviour 
{

    public int count = 0;
    public TextMesh CountMoves;
    private bool check;
    public int Highscore;
    public TextMesh Min;

 // Use this for initialization
 void Start ()
 {
	 
 }
 
 // Update is called once per frame
 void Update ()
 {

        // PlayerPrefs.GetInt returns 0 when the "MaxScore" key has never been saved.
        Highscore = PlayerPrefs.GetInt("MaxScore");
        CountMoves.text = "Moves: " + count;
        Min.text = "Min: " + Highscore;
 }
    public void MoveCount()
    {
            count++;
    }

    public void MaxScore(int a)
    {
        // A lower number of moves counts as better, so only smaller values replace the best; 0 means
        // none is saved yet.
        if(Highscore == 0 || a < Highscore )
        {
            Highscore = a;
        }
    }
    

}
