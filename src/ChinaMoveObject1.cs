/*
 * Runs a 3x3 sliding-tile picture puzzle. Start loads eight sprites and picks one of five
 * scrambled layouts. Each Update first tests the previous frame's tile positions against that
 * layout's solved arrangement, then refreshes the positions and handles one mouse release. tile1
 * is the piece that travels: while it sits in the top-left slot, only the tiles next to it keep an
 * enabled collider, and clicking one swaps the two and adds a move on the ChinaMovesCount
 * component of the MainCamera-tagged object. A win or a Pause click sets gameover, which stops
 * tile moves here and in ChinaMoveObject2, and freezes time; Resume, Reset and Home sit on a panel
 * that iTween slides in and out.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ChinaMoveObject2 looks this component up on the MainCamera-tagged object, so it must sit there,
/// and the audio property needs an AudioSource on the same object.
/// </summary>
public class ChinaMoveObject1 : MonoBehaviour {

    /// <summary>
    /// Filled by the per-frame raycast under the mouse; check is true only when an enabled collider
    /// was hit.
    /// </summary>
    RaycastHit hit;
    bool check;
    /// <summary>
    /// tile1 is the moving piece; tile2 to tile9 carry picture sprites and swap places with tile1
    /// when clicked.
    /// </summary>
    public GameObject tile1;
    public GameObject tile2;
    public GameObject tile3;
    public GameObject tile4;
    public GameObject tile5;
    public GameObject tile6;
    public GameObject tile7;
    public GameObject tile8;
    public GameObject tile9;
    /// <summary>
    /// Holds the clicked tile's old position during a swap, so tile1 can move there after the tile
    /// has taken tile1's spot.
    /// </summary>
    public Vector2 temp1;
    /// <summary>
    /// Cached from the transforms in Update; the win tests read them before they are refreshed, so
    /// they see the previous frame's layout, and on the first frame all are zero, which matches no
    /// layout.
    /// </summary>
    Vector2 tile1position;
    Vector2 tile2position;
    Vector2 tile3position;
    Vector2 tile4position;
    Vector2 tile5position;
    Vector2 tile6position;
    Vector2 tile7position;
    Vector2 tile8position;
    Vector2 tile9position;
    /// <summary>
    /// Pieces 2 to 9 are loaded in Start; sN belongs in the slot where PositionReset puts tileN.
    /// </summary>
    Sprite s1;
    Sprite s2;
    Sprite s3;
    Sprite s4;
    Sprite s5;
    Sprite s6;
    Sprite s7;
    Sprite s8;
    Sprite s9;
    /// <summary>
    /// Index 0 to 4 of the scrambled layout, chosen once in Start; it selects both the sprite
    /// assignment in SpritesRandom and the matching win branch in Update.
    /// </summary>
    int rand;
    int randCheck;
    /// <summary>
    /// While true, tile clicks are refused here and in ChinaMoveObject2; a win or Pause sets it,
    /// TweenMove clears it.
    /// </summary>
    public bool gameover;
    /// <summary>
    /// Set on the first solved frame so time is frozen only once; after Resume restarts time, the
    /// still-solved layout keeps setting gameover but no longer refreezes.
    /// </summary>
    bool completed;

    /// <summary>
    /// Copied each frame from ChinaMovesCount.count and passed to MaxScore on a win.
    /// </summary>
    int movescount;

    /// <summary>
    /// Pause-panel pieces moved on-screen by a Pause click and off-screen by TweenMove.
    /// </summary>
    public GameObject fullpic;
    public GameObject resume;
    public GameObject restart;
    public GameObject home;
    public GameObject gamepaused;

    public AudioClip buttonsound;
    public AudioClip tilesound;

	// Use this for initialization
	void Start () {

        // timeScale is global and outlives a scene load, so a scene entered while time was frozen
        // would otherwise stay frozen.
        Time.timeScale = 1;
        s2 = Resources.Load<Sprite>("China/China 2");
        s3 = Resources.Load<Sprite>("China/China 3");
        s4 = Resources.Load<Sprite>("China/China 4");
        s5 = Resources.Load<Sprite>("China/China 5");
        s6 = Resources.Load<Sprite>("China/China 6");
        s7 = Resources.Load<Sprite>("China/China 7");
        s8 = Resources.Load<Sprite>("China/China 8");
        s9 = Resources.Load<Sprite>("China/China 9");

        // With int arguments Random.Range excludes the upper bound, so rand is 0 to 4, one value
        // per case in SpritesRandom.
        rand = Random.Range(0, 5);
        SpritesRandom();

	}

    /// <summary>
    /// Assigned only by a Pause click, which then deactivates it; Resume reactivates it through
    /// this field because GameObject.Find does not return inactive objects, so Resume relies on a
    /// Pause click having come first.
    /// </summary>
    GameObject pause;
	
	// Update is called once per frame
	void Update () {

        movescount = GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().count;
        print("moves: " + movescount);

        // Solved means each tile sits in the start slot of the piece on its sprite: for rand 0,
        // tile2 wears s5 and must be at (0, 0), where PositionReset puts tile5, and tile3 wears s9
        // and must be at (1.68, -1.68), tile9's slot; tile1 is not tested, since with the other
        // eight slots filled it can only be top-left.
        if (rand == 0 &&  tile2position == new Vector2(0.0f, 0.0f)
            && tile3position == new Vector2(1.68f, -1.68f)
            && tile4position == new Vector2(1.68f, 0.0f)
            && tile5position == new Vector2(-1.68f, 0.0f)
            && tile6position == new Vector2(0.0f, 1.68f)
            && tile7position == new Vector2(0.0f, -1.68f)
            && tile8position == new Vector2(1.68f, 1.68f)
            && tile9position == new Vector2(-1.68f, -1.68f))
        {
            print("Random 0 Completed...");

            // Every frame while the win layout holds, this runs again, so MaxScore and the saved
            // value are written repeatedly; the value saved is the best as MaxScore keeps it.
            GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MaxScore(movescount);
            PlayerPrefs.SetInt("ChinaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().Highscore);

            // Blocks further tile clicks here and in ChinaMoveObject2.
            gameover = true;
            if (!completed) Time.timeScale = 0;
            completed = true;
        
        }

        // Same test and outcome for layout 1, with targets taken from the sprites that
        // SpritesRandom gives in case 1.
        if (rand == 1 && tile2position == new Vector2(1.68f, 1.68f)
            && tile3position == new Vector2(1.68f, 0.0f)
            && tile4position == new Vector2(1.68f, -1.68f)
            && tile5position == new Vector2(0.0f, 0.0f)
            && tile6position == new Vector2(-1.68f, -1.68f)
            && tile7position == new Vector2(0.0f, -1.68f)
            && tile8position == new Vector2(-1.68f, 0.0f)
            && tile9position == new Vector2(0.0f, 1.68f))
        {
            print("Random 1 Completed...");

            GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MaxScore(movescount);
            PlayerPrefs.SetInt("ChinaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().Highscore);

            gameover = true;
            if (!completed) Time.timeScale = 0;
            completed = true;

        }

        // Layout 2 test; its targets must change together with case 2 in SpritesRandom.
        if (rand == 2 && tile2position == new Vector2(-1.68f, -1.68f)
            && tile3position == new Vector2(0.0f, 1.68f)
            && tile4position == new Vector2(1.68f, 1.68f)
            && tile5position == new Vector2(1.68f, -1.68f)
            && tile6position == new Vector2(-1.68f, 0.0f)
            && tile7position == new Vector2(0.0f, -1.68f)
            && tile8position == new Vector2(1.68f, 0.0f)
            && tile9position == new Vector2(0.0f, 0.0f))
        {
            print("Random 2 Completed...");

            GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MaxScore(movescount);
            PlayerPrefs.SetInt("ChinaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().Highscore);

            gameover = true;
            if (!completed) Time.timeScale = 0;
            completed = true;
        
        }

        // Layout 3 test, paired with case 3 in SpritesRandom.
        if (rand == 3 && tile2position == new Vector2(1.68f, -1.68f)
            && tile3position == new Vector2(0.0f, -1.68f)
            && tile4position == new Vector2(1.68f, 0.0f)
            && tile5position == new Vector2(-1.68f, -1.68f)
            && tile6position == new Vector2(0.0f, 0.0f)
            && tile7position == new Vector2(1.68f, 1.68f)
            && tile8position == new Vector2(-1.68f, 0.0f)
            && tile9position == new Vector2(0.0f, 1.68f))
        {
            print("Random 3 Completed...");

            GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MaxScore(movescount);
            PlayerPrefs.SetInt("ChinaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().Highscore);

            gameover = true;
            if (!completed) Time.timeScale = 0;
            completed = true;
        }

        // Layout 4 test, paired with case 4 in SpritesRandom.
        if (rand == 4 && tile2position == new Vector2(0.0f, 1.68f)
            && tile3position == new Vector2(-1.68f, 0.0f)
            && tile4position == new Vector2(1.68f, 0.0f)
            && tile5position == new Vector2(0.0f, -1.68f)
            && tile6position == new Vector2(1.68f, -1.68f)
            && tile7position == new Vector2(-1.68f, -1.68f)
            && tile8position == new Vector2(0.0f, 0.0f)
            && tile9position == new Vector2(1.68f, 1.68f))
        {
            print("Random 4 Completed...");

            GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MaxScore(movescount);
            PlayerPrefs.SetInt("ChinaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().Highscore);

            gameover = true;
            if (!completed) Time.timeScale = 0;
            completed = true;
        }

        // Vector3 positions turn into Vector2 by dropping z, and Unity's Vector2 equality
        // tolerates tiny float error, so grid values such as 1.68 still compare equal.
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;

        // Neighbour colliders are set here only while tile1 is in the top-left slot; elsewhere
        // this script leaves collider states as they are.
        if (tile1position == new Vector2(-1.68f, 1.68f)) {

            Tile1PositionCheck();
        }

        // Ray from the main camera through the mouse; disabled colliders are not hit, which is how
        // Tile1PositionCheck limits which tiles can be clicked.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);

        // Each branch below tests a different name or tag on the same hit object, and all act only
        // on button release.
        if (check && Input.GetMouseButtonUp(0)) {

            if (hit.collider.gameObject.name == "Resume") {

                audio.PlayOneShot(buttonsound);
                // Brings back the Pause button and slides the panel away; TweenMove also restarts
                // time and clears gameover.
                pause.SetActive(true);
                TweenMove();
            }

            if (hit.collider.gameObject.name == "Reset") {

                audio.PlayOneShot(buttonsound);
                // TweenMove sets time running first, which the scaled-time wait in ResetDelay
                // needs before it can reload the scene.
                TweenMove();
                StartCoroutine(ResetDelay(0.5f));
            }

            if (hit.collider.gameObject.name == "Pause") {
                
                audio.PlayOneShot(buttonsound);
                // Hides the Pause button, blocks tile moves and disables the three panel buttons
                // until PauseDelay enables them again after the one-second slide.
                pause = GameObject.Find("Pause");
                pause.SetActive(false);
                gameover = true;
                GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
                // A win leaves time frozen, so it runs again while the panel slides in.
                Time.timeScale = 1;
                iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f), 1);
                iTween.MoveTo(fullpic, new Vector2(0, 0), 1);
                iTween.MoveTo(resume, new Vector2(0, -3.8f), 1);
                iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f), 1);
                iTween.MoveTo(home, new Vector2(1.8f, -3.8f), 1);

                // The delay counts scaled time, so it can only finish because timeScale was set to
                // 1 above.
                StartCoroutine("PauseDelay", 1.0f);
            }


            if (hit.collider.gameObject.name == "Home") {

                audio.PlayOneShot(buttonsound);
                // Loads the MainMenu scene at once, even while time is frozen.
                Application.LoadLevel("MainMenu");
            }

            // Only tiles whose colliders Tile1PositionCheck left enabled can be hit, so a swap
            // here always pairs tile1 with a neighbour.
            if (tile1position == new Vector2(-1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gameover) {

                audio.PlayOneShot(tilesound);
                // The hit tile takes tile1's slot, and tile1 takes the hit tile's old slot, kept
                // in temp1.
                temp1 = hit.collider.gameObject.transform.position;
                hit.collider.gameObject.transform.position = tile1position;
                tile1position = temp1;
                tile1.transform.position = tile1position;

                // Counts one move per swap.
                GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MoveCount();

            }
        }
	
	}

    /// <summary>
    /// Slides every panel piece off-screen over one second, restarts time and allows tile moves
    /// again.
    /// </summary>
    void TweenMove() {

        Time.timeScale = 1;
        gameover = false;
        iTween.MoveTo(gamepaused, new Vector2(-5f, 2.9f), 1);
        iTween.MoveTo(fullpic, new Vector2(0, 8), 1);
        iTween.MoveTo(resume, new Vector2(0, -6f), 1);
        iTween.MoveTo(restart, new Vector2(-5f, -3.8f), 1);
        iTween.MoveTo(home, new Vector2(5f, -3.8f), 1);
    }

    /// <summary>
    /// Changing a case here means changing the matching win branch in Update, since each target
    /// there is the start slot of the sprite assigned here; tile1's sprite is not changed.
    /// </summary>
    void SpritesRandom() {

        switch (rand) {

            case 0:

                tile2.GetComponent<SpriteRenderer>().sprite = s5;
                tile3.GetComponent<SpriteRenderer>().sprite = s9;
                tile4.GetComponent<SpriteRenderer>().sprite = s6;
                tile5.GetComponent<SpriteRenderer>().sprite = s4;
                tile6.GetComponent<SpriteRenderer>().sprite = s2;
                tile7.GetComponent<SpriteRenderer>().sprite = s8;
                tile8.GetComponent<SpriteRenderer>().sprite = s3;
                tile9.GetComponent<SpriteRenderer>().sprite = s7;

                break;

            case 1:

                tile2.GetComponent<SpriteRenderer>().sprite = s3;
                tile3.GetComponent<SpriteRenderer>().sprite = s6;
                tile4.GetComponent<SpriteRenderer>().sprite = s9;
                tile5.GetComponent<SpriteRenderer>().sprite = s5;
                tile6.GetComponent<SpriteRenderer>().sprite = s7;
                tile7.GetComponent<SpriteRenderer>().sprite = s8;
                tile8.GetComponent<SpriteRenderer>().sprite = s4;
                tile9.GetComponent<SpriteRenderer>().sprite = s2;

                break;

            case 2:

                tile2.GetComponent<SpriteRenderer>().sprite = s7;
                tile3.GetComponent<SpriteRenderer>().sprite = s2;
                tile4.GetComponent<SpriteRenderer>().sprite = s3;
                tile5.GetComponent<SpriteRenderer>().sprite = s9;
                tile6.GetComponent<SpriteRenderer>().sprite = s4;
                tile7.GetComponent<SpriteRenderer>().sprite = s8;
                tile8.GetComponent<SpriteRenderer>().sprite = s6;
                tile9.GetComponent<SpriteRenderer>().sprite = s5;
                
                break;

            case 3:

                tile2.GetComponent<SpriteRenderer>().sprite = s9;
                tile3.GetComponent<SpriteRenderer>().sprite = s8;
                tile4.GetComponent<SpriteRenderer>().sprite = s6;
                tile5.GetComponent<SpriteRenderer>().sprite = s7;
                tile6.GetComponent<SpriteRenderer>().sprite = s5;
                tile7.GetComponent<SpriteRenderer>().sprite = s3;
                tile8.GetComponent<SpriteRenderer>().sprite = s4;
                tile9.GetComponent<SpriteRenderer>().sprite = s2;

                break;

            case 4:

                tile2.GetComponent<SpriteRenderer>().sprite = s2;
                tile3.GetComponent<SpriteRenderer>().sprite = s4;
                tile4.GetComponent<SpriteRenderer>().sprite = s6;
                tile5.GetComponent<SpriteRenderer>().sprite = s8;
                tile6.GetComponent<SpriteRenderer>().sprite = s9;
                tile7.GetComponent<SpriteRenderer>().sprite = s7;
                tile8.GetComponent<SpriteRenderer>().sprite = s5;
                tile9.GetComponent<SpriteRenderer>().sprite = s3;

                break;
        
        }

    }

    /// <summary>
    /// Lays all nine tiles out row by row from top-left in steps of 1.68: tile1 at (-1.68, 1.68),
    /// tile5 at the centre (0, 0), tile9 at (1.68, -1.68).
    /// </summary>
    void PositionReset() {

        tile1.transform.position = new Vector2(-1.68f, 1.68f);
        tile2.transform.position = new Vector2(0.0f, 1.68f);
        tile3.transform.position = new Vector2(1.68f, 1.68f);
        tile4.transform.position = new Vector2(-1.68f, 0.0f);
        tile5.transform.position = new Vector2(0.0f, 0.0f);
        tile6.transform.position = new Vector2(1.68f, 0.0f);
        tile7.transform.position = new Vector2(-1.68f, -1.68f);
        tile8.transform.position = new Vector2(0.0f, -1.68f);
        tile9.transform.position = new Vector2(1.68f, -1.68f);
    }

    /// <summary>
    /// Enables the collider of each tile right of the top-left slot (0, 1.68) or below it (-1.68,
    /// 0) and disables the rest, so only those two can be hit and swapped.
    /// </summary>
    void Tile1PositionCheck() {


        if (tile2position == new Vector2(0.0f, 1.68f) || tile2position == new Vector2(-1.68f, 0.0f)) {

            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile2.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile3position == new Vector2(0.0f, 1.68f) || tile3position == new Vector2(-1.68f, 0.0f)) {

            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile3.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile4position == new Vector2(0.0f, 1.68f) || tile4position == new Vector2(-1.68f, 0.0f)) {

            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile4.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile5position == new Vector2(0.0f, 1.68f) || tile5position == new Vector2(-1.68f, 0.0f)) {

            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile5.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile6position == new Vector2(0.0f, 1.68f) || tile6position == new Vector2(-1.68f, 0.0f)) {

            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile6.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile7position == new Vector2(0.0f, 1.68f) || tile7position == new Vector2(-1.68f, 0.0f)) {

            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile7.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile8position == new Vector2(0.0f, 1.68f) || tile8position == new Vector2(-1.68f, 0.0f)) {

            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile8.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile9position == new Vector2(0.0f, 1.68f) || tile9position == new Vector2(-1.68f, 0.0f)) {

            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Waits f scaled seconds, then reloads the current scene, which runs Start again and picks a
    /// new layout.
    /// </summary>
    IEnumerator ResetDelay(float f) {

        yield return new WaitForSeconds(f);
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Time is frozen only after the wait, since WaitForSeconds would never finish at timeScale 0;
    /// the panel buttons become clickable only once the slide is over.
    /// </summary>
    IEnumerator PauseDelay(float f) {

        yield return new WaitForSeconds(f);
        Time.timeScale = 0;
        GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
    }
}
