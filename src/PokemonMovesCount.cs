using UnityEngine;

public class PokemonMovesCount : MonoBehaviour {

    public int count;
    public TextMesh CountMoves;
    private bool check;
    public int Highscore;
    public TextMesh Max;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read from PlayerPrefs every frame, where PokemonMoveObject1 saves what MaxScore
        // keeps. A missing key reads as 0.
        Highscore = PlayerPrefs.GetInt("PokemonMaxScore");
        CountMoves.text = "Moves: " + count;

        Max.text = "Max: "+Highscore;
     }
    
    public void MoveCount()
    {
        // Called once per successful swap by the PokemonMoveObject scripts.
        count++;
    }

    public void MaxScore(int a)
    {
        // Only raises the field when a is larger. Nothing here writes to PlayerPrefs.
        if (a>Highscore) { Highscore = a; }
    }
    }
