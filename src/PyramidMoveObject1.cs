/*
 * Runs a 3x3 sliding picture puzzle in which tile1 is the blank slot. Start picks one of five
 * layouts and assigns sprites to match it. On each frame, Update checks the chosen layout for a
 * win, refreshes the cached tile positions and enables colliders on the tiles beside the blank
 * when the blank sits top-left. It then handles clicks by raycasting the mouse on button release,
 * so only enabled colliders respond. A hit on a Puzzle tile swaps it with the blank and reports
 * the move to the MainCamera's PyramidMovesCount. The public gameover flag, also read by
 * PyramidMoveObject2, blocks tile moves while paused or solved.
 */
using UnityEngine;
using System.Collections;

public class PyramidMoveObject1 : MonoBehaviour {
	
	/// <summary>
	/// Result of the latest mouse raycast; check is true when the ray hit any enabled collider.
	/// </summary>
	RaycastHit hit;
	bool check;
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
	/// Holds the clicked tile's position while it trades places with the blank.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// Cached tile positions, refreshed after the win checks, so the win checks compare the
	/// previous frame's positions.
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
	/// Sprites numbered by slot in PositionReset's row-major layout; Start loads s2 through s9, and
	/// SpritesRandom gives tile1 no sprite.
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
	/// Chosen layout, 0 to 4, selecting both the sprite assignment and the matching win check.
	/// </summary>
	int rand;
	int randCheck;
	int movescount;
	public bool gameover;
	/// <summary>
	/// Stays true after the first winning frame so time is frozen only once.
	/// </summary>
	bool completed;
	public GameObject fullpic;
	public GameObject resume;
	public GameObject restart;
	public GameObject home;
	public GameObject gamepaused;
	public AudioClip buttonsound;
	public AudioClip tilesound;
	/// <summary>
	/// Kept in a field because GameObject.Find cannot locate the Pause button again once it is
	/// deactivated, and Resume must reactivate it.
	/// </summary>
	GameObject pause;
	
	void Start () {
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite> ("Pyramid/Pyramid 2");
		s3 = Resources.Load<Sprite> ("Pyramid/Pyramid 3");
		s4 = Resources.Load<Sprite> ("Pyramid/Pyramid 4");
		s5 = Resources.Load<Sprite> ("Pyramid/Pyramid 5");
		s6 = Resources.Load<Sprite> ("Pyramid/Pyramid 6");
		s7 = Resources.Load<Sprite> ("Pyramid/Pyramid 7");
		s8 = Resources.Load<Sprite> ("Pyramid/Pyramid 8");
		s9 = Resources.Load<Sprite> ("Pyramid/Pyramid 9");
		// The integer overload excludes the upper bound, giving 0 to 4, one value per case below.
		rand = Random.Range (0, 5);
		SpritesRandom ();
	}
	
	void Update () {
		// Re-read every frame so a win records the current move total.
		movescount = GameObject.FindWithTag ("MainCamera").GetComponent<PyramidMovesCount> ().count;
		print ("moves: " + movescount);
		// Win test for layout 0: a tile holding sprite sN must sit in slot N, e.g. tile2 shows s5
		// and must be at (0, 0), slot 5; tile1 is not tested because the blank takes the one slot
		// left. Unity's Vector2 == tolerates tiny float differences, and transform positions
		// convert to Vector2 by dropping z.
		if (rand == 0 && tile2position == new Vector2 (0f, 0f) && tile3position == new Vector2 (1.68f, -1.68f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (-1.68f, 0f) && tile6position == new Vector2 (0f, 1.68f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (1.68f, 1.68f) && tile9position == new Vector2 (-1.68f, -1.68f)) {
			print ("Random 0 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MaxScore(movescount);
			// Writes the best score as MaxScore left it.
			PlayerPrefs.SetInt("PyramidMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().Highscore);
			gameover = true;
			// Freezing time stops the game, on the win's first frame only; Pause and TweenMove set
			// timeScale back to 1.
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Layout 1 uses the same rule, e.g. tile2 shows s3 and must be at (1.68, 1.68), slot 3.
		if (rand == 1 && tile2position == new Vector2 (1.68f, 1.68f) && tile3position == new Vector2 (1.68f, 0f) && tile4position == new Vector2 (1.68f, -1.68f) && tile5position == new Vector2 (0f, 0f) && tile6position == new Vector2 (-1.68f, -1.68f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (-1.68f, 0f) && tile9position == new Vector2 (0f, 1.68f)) {
			print ("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("PyramidMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if (rand == 2 && tile2position == new Vector2 (-1.68f, -1.68f) && tile3position == new Vector2 (0f, 1.68f) && tile4position == new Vector2 (1.68f, 1.68f) && tile5position == new Vector2 (1.68f, -1.68f) && tile6position == new Vector2 (-1.68f, 0f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (1.68f, 0f) && tile9position == new Vector2 (0f, 0f)) {
			print ("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("PyramidMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if (rand == 3 && tile2position == new Vector2 (1.68f, -1.68f) && tile3position == new Vector2 (0f, -1.68f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (-1.68f, -1.68f) && tile6position == new Vector2 (0f, 0f) && tile7position == new Vector2 (1.68f, 1.68f) && tile8position == new Vector2 (-1.68f, 0f) && tile9position == new Vector2 (0f, 1.68f)) {
			print ("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("PyramidMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if (rand == 4 && tile2position == new Vector2 (0f, 1.68f) && tile3position == new Vector2 (-1.68f, 0f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (0f, -1.68f) && tile6position == new Vector2 (1.68f, -1.68f) && tile7position == new Vector2 (-1.68f, -1.68f) && tile8position == new Vector2 (0f, 0f) && tile9position == new Vector2 (1.68f, 1.68f)) {
			print ("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("PyramidMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Read after the win checks, so a solving swap is detected on the following frame.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// Runs before the raycast so only the blank's current neighbours can be hit this frame.
		if (tile1position == new Vector2(-1.68f, 1.68f)) {
			Tile1PositionCheck();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check) {
			if (Input.GetMouseButtonUp (0)) {
				// Undoes the Pause branch: reactivates the Pause button, then slides the panel
				// away and clears gameover.
				if(hit.collider.gameObject.name == "Resume"){
					audio.PlayOneShot(buttonsound);
					pause.SetActive(true);
					TweenMove();
				}
				// TweenMove sets timeScale back to 1 first, so ResetDelay's scaled WaitForSeconds
				// can elapse before the scene reloads.
				if(hit.collider.gameObject.name == "Reset"){
					audio.PlayOneShot(buttonsound);
					TweenMove();
					StartCoroutine(ResetDelay(0.5f));
				}
				// Sets gameover so tiles cannot move while the pause panel is shown.
				if(hit.collider.gameObject.name == "Pause"){
					audio.PlayOneShot(buttonsound);
					pause = GameObject.Find("Pause");
					pause.SetActive(false);
					gameover = true;
					// The panel buttons stay unclickable during the one-second slide; PauseDelay
					// re-enables them.
					GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
					// A win leaves time frozen, so it runs again while the panel slides in.
					Time.timeScale = 1;
					iTween.MoveTo(gamepaused,new Vector2(-0.15f,2.9f),1);
					iTween.MoveTo(fullpic,new Vector2(0,0),1);
					iTween.MoveTo(resume,new Vector2(0f,-3.8f),1);
					iTween.MoveTo(restart,new Vector2(-1.8f,-3.8f),1);
					iTween.MoveTo(home,new Vector2(1.8f,-3.8f),1);
					// Matches the one-second tweens above, so time freezes only after the panel
					// has arrived.
					StartCoroutine("PauseDelay",1f);
				}
				if(hit.collider.gameObject.name == "Home"){
					audio.PlayOneShot(buttonsound);
					Application.LoadLevel("MainMenu");
				}
				// Swaps only while the blank is top-left and the game is neither paused nor
				// solved.
				if(tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && gameover == false){
					audio.PlayOneShot(tilesound);
					// Example: blank at (-1.68, 1.68) and the tile at (0, 1.68) clicked, the tile
					// moves to (-1.68, 1.68) and the blank to (0, 1.68), where PyramidMoveObject2
					// handles the next move.
					temp1 = hit.collider.gameObject.transform.position;
					hit.collider.gameObject.transform.position = tile1position;
					tile1position = temp1;
					tile1.transform.position = tile1position;
					GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
				}
			}
		}
	}
	
	/// <summary>
	/// Slides each panel piece to an off-screen position over one second and clears gameover.
	/// Setting timeScale to 1 lets iTween animate and lets delayed coroutines run.
	/// </summary>
	void TweenMove(){
		Time.timeScale = 1;
		gameover = false;
		iTween.MoveTo(gamepaused,new Vector2(-5f,2.9f),1);
		iTween.MoveTo(fullpic,new Vector2(0,8f),1);
		iTween.MoveTo(resume,new Vector2(0f,-6f),1);
		iTween.MoveTo(restart,new Vector2(-5f,-3.8f),1);
		iTween.MoveTo(home,new Vector2(5f,-3.8f),1);
	}
	
	/// <summary>
	/// Puts sprite sN on each tile so that the win test for the same rand is met when every tile
	/// rests in slot N. For rand 0, tile3 gets s9 and its win position is (1.68, -1.68), slot 9.
	/// </summary>
	void SpritesRandom(){
		switch(rand){
			case 0 : 
				tile2.GetComponent<SpriteRenderer>().sprite = s5;
				tile3.GetComponent<SpriteRenderer>().sprite = s9;
				tile4.GetComponent<SpriteRenderer>().sprite = s6;
				tile5.GetComponent<SpriteRenderer>().sprite = s4;
				tile6.GetComponent<SpriteRenderer>().sprite = s2;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s3;
				tile9.GetComponent<SpriteRenderer>().sprite = s7;
				break;
			case 1 : 
				tile2.GetComponent<SpriteRenderer>().sprite = s3;
				tile3.GetComponent<SpriteRenderer>().sprite = s6;
				tile4.GetComponent<SpriteRenderer>().sprite = s9;
				tile5.GetComponent<SpriteRenderer>().sprite = s5;
				tile6.GetComponent<SpriteRenderer>().sprite = s7;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s4;
				tile9.GetComponent<SpriteRenderer>().sprite = s2;
				break;
			case 2 : 
				tile2.GetComponent<SpriteRenderer>().sprite = s7;
				tile3.GetComponent<SpriteRenderer>().sprite = s2;
				tile4.GetComponent<SpriteRenderer>().sprite = s3;
				tile5.GetComponent<SpriteRenderer>().sprite = s9;
				tile6.GetComponent<SpriteRenderer>().sprite = s4;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s6;
				tile9.GetComponent<SpriteRenderer>().sprite = s5;
				break;
			case 3 : 
				tile2.GetComponent<SpriteRenderer>().sprite = s9;
				tile3.GetComponent<SpriteRenderer>().sprite = s8;
				tile4.GetComponent<SpriteRenderer>().sprite = s6;
				tile5.GetComponent<SpriteRenderer>().sprite = s7;
				tile6.GetComponent<SpriteRenderer>().sprite = s5;
				tile7.GetComponent<SpriteRenderer>().sprite = s3;
				tile8.GetComponent<SpriteRenderer>().sprite = s4;
				tile9.GetComponent<SpriteRenderer>().sprite = s2;
				break;
			case 4 : 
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
	/// Places tiles row-major on a grid with a 1.68 step: top row y 1.68, middle 0, bottom -1.68;
	/// columns x -1.68, 0, 1.68.
	/// </summary>
	void PositionReset(){
		tile1.transform.position = new Vector2 (-1.68f, 1.68f);
		tile2.transform.position = new Vector2 (0f, 1.68f);
		tile3.transform.position = new Vector2 (1.68f, 1.68f);
		tile4.transform.position = new Vector2 (-1.68f, 0f);
		tile5.transform.position = new Vector2 (0f, 0f);
		tile6.transform.position = new Vector2 (1.68f, 0f);
		tile7.transform.position = new Vector2 (-1.68f, -1.68f);
		tile8.transform.position = new Vector2 (0f, -1.68f);
		tile9.transform.position = new Vector2 (1.68f, -1.68f);
	}

	/// <summary>
	/// With the blank at top-left, its only neighbours are (0, 1.68) to the right and (-1.68, 0)
	/// below. Each tile's collider is enabled exactly when it sits in one of those slots, so no
	/// other tile can be hit by the raycast.
	/// </summary>
	void Tile1PositionCheck(){
		if (tile2position == new Vector2(0f,1.68f)|| tile2position == new Vector2(-1.68f,0f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(0f,1.68f)|| tile3position == new Vector2(-1.68f,0f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(0f,1.68f)|| tile4position == new Vector2(-1.68f,0f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(0f,1.68f)|| tile5position == new Vector2(-1.68f,0f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(0f,1.68f)|| tile6position == new Vector2(-1.68f,0f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(0f,1.68f)|| tile7position == new Vector2(-1.68f,0f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(0f,1.68f)|| tile8position == new Vector2(-1.68f,0f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(0f,1.68f)|| tile9position == new Vector2(-1.68f,0f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// Reloads the current scene after f seconds of scaled time, giving the button sound and tweens
	/// time to play.
	/// </summary>
	IEnumerator ResetDelay(float f){
		yield return new WaitForSeconds (f);
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Freezes time after the panel slide and re-enables the panel buttons. Clicks still register
	/// because Update's raycast and mouse input do not depend on timeScale.
	/// </summary>
	IEnumerator PauseDelay(float f){
		yield return new WaitForSeconds (f);
		Time.timeScale =0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
