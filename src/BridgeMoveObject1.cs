/*
 * Runs a 3x3 sliding-tile picture puzzle whose cell centres sit at -1.68, 0 and 1.68 on each axis,
 * with tile1 as the piece that trades places with a clicked tile. Start picks one of five sprite
 * layouts. Each frame, Update checks for the matching solved arrangement, caches tile positions,
 * and enables colliders only on tiles next to tile1. It also handles clicks on tiles and on the
 * pause, resume, reset and home buttons. Move counts and the best score live in BridgeMovesCount
 * on the MainCamera-tagged object, and BridgeMoveObject2 reads gameover from here.
 */
using UnityEngine;
using System.Collections;

public class BridgeMoveObject1 : MonoBehaviour {
	/// <summary>
	/// Result of the per-frame mouse raycast; it is only read when check is true.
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
	/// Holds the clicked tile's position while it swaps places with tile1.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// Positions cached from the transforms each frame; the win checks read the values from the
	/// previous frame because they run before the refresh.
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
	/// Only s2 to s9 are loaded and assigned, so tile1's sprite is never changed by this class.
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
	/// Layout index from 0 to 4, chosen once in Start; it selects both the sprite shuffle and the
	/// solved arrangement Update looks for.
	/// </summary>
	int rand;
	int randCheck;
	/// <summary>
	/// Copy of BridgeMovesCount.count, refreshed every frame.
	/// </summary>
	int movescount;
	/// <summary>
	/// True while tile moves are blocked, which is after a win and while the pause panel is up.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Set on the first frame a win is seen, so time is frozen only once; nothing here clears it,
	/// and a scene reload starts it fresh.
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
	/// The Pause button object, found and hidden when it is clicked and shown again by Resume.
	/// </summary>
	GameObject pause;

	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, and Home can leave this scene while it is 0,
		// so play starts unfrozen.
		Time.timeScale =  1;
		s2 = Resources.Load<Sprite> ("Bridge/Bridge 2");
		s3 = Resources.Load<Sprite> ("Bridge/Bridge 3");
		s4 = Resources.Load<Sprite> ("Bridge/Bridge 4");
		s5 = Resources.Load<Sprite> ("Bridge/Bridge 5");
		s6 = Resources.Load<Sprite> ("Bridge/Bridge 6");
		s7 = Resources.Load<Sprite> ("Bridge/Bridge 7");
		s8 = Resources.Load<Sprite> ("Bridge/Bridge 8");
		s9 = Resources.Load<Sprite> ("Bridge/Bridge 9");
		// The integer overload excludes the upper bound, so rand is 0 to 4, matching the five
		// cases in SpritesRandom.
		rand = Random.Range (0, 5);
		SpritesRandom ();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame; the MainCamera-tagged object must carry BridgeMovesCount, or the count
		// access fails with a null reference.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().count;
		print ("moves: " + movescount);

		// Solved check for layout 0: tiles 2 to 9 must each sit in a target cell, which leaves
		// (-1.68, 1.68) for tile1, as in all five layouts. Unity's Vector2 equality is
		// approximate, and moves copy exact positions, so these matches hold. While the layout
		// stays solved, this block runs every frame. That repeats MaxScore and the save, and it
		// sets gameover back to true even after TweenMove clears it.
		if (rand == 0 && tile2position == new Vector2 (0f, 0f) && tile3position == new Vector2 (1.68f, -1.68f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (-1.68f, 0f) && tile6position == new Vector2 (0f, 1.68f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (1.68f, 1.68f) && tile9position == new Vector2 (-1.68f, -1.68f)) {
			print ("Random 0 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MaxScore(movescount);
			// The stored value is the best score as MaxScore decides it.
			PlayerPrefs.SetInt("BridgeMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().Highscore);
			gameover = true;
			// Only the first win freezes time; later frames leave timeScale alone, so pause and
			// resume can run time again.
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same test for layout 1.
		if (rand == 1 && tile2position == new Vector2 (1.68f, 1.68f) && tile3position == new Vector2 (1.68f, 0f) && tile4position == new Vector2 (1.68f, -1.68f) && tile5position == new Vector2 (0f, 0f) && tile6position == new Vector2 (-1.68f, -1.68f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (-1.68f, 0f) && tile9position == new Vector2 (0f, 1.68f)) {
			print ("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MaxScore(movescount);
			PlayerPrefs.SetInt("BridgeMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same test for layout 2.
		if (rand == 2 && tile2position == new Vector2 (-1.68f, -1.68f) && tile3position == new Vector2 (0f, 1.68f) && tile4position == new Vector2 (1.68f, 1.68f) && tile5position == new Vector2 (1.68f, -1.68f) && tile6position == new Vector2 (-1.68f, 0f) && tile7position == new Vector2 (0f, -1.68f) && tile8position == new Vector2 (1.68f, 0f) && tile9position == new Vector2 (0f, 0f)) {
			print ("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MaxScore(movescount);
			PlayerPrefs.SetInt("BridgeMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same test for layout 3.
		if (rand == 3 && tile2position == new Vector2 (1.68f, -1.68f) && tile3position == new Vector2 (0f, -1.68f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (-1.68f, -1.68f) && tile6position == new Vector2 (0f, 0f) && tile7position == new Vector2 (1.68f, 1.68f) && tile8position == new Vector2 (-1.68f, 0f) && tile9position == new Vector2 (0f, 1.68f)) {
			print ("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MaxScore(movescount);
			PlayerPrefs.SetInt("BridgeMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same test for layout 4.
		if (rand == 4 && tile2position == new Vector2 (0f, 1.68f) && tile3position == new Vector2 (-1.68f, 0f) && tile4position == new Vector2 (1.68f, 0f) && tile5position == new Vector2 (0f, -1.68f) && tile6position == new Vector2 (1.68f, -1.68f) && tile7position == new Vector2 (-1.68f, -1.68f) && tile8position == new Vector2 (0f, 0f) && tile9position == new Vector2 (1.68f, 1.68f)) {
			print ("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MaxScore(movescount);
			PlayerPrefs.SetInt("BridgeMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}


		// Refreshing after the win checks means a finishing move is recognised on the next frame.
		// Before the first refresh every cached position is (0, 0), which cannot match any target
		// because each needs eight distinct cells. Conversion to Vector2 drops z.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		// While tile1 is in the top-left cell this script sets up colliders and handles tile
		// clicks; BridgeMoveObject2 does the same for the top-middle cell.
		if (tile1position == new Vector2 (-1.68f, 1.68f)) {
			Tile1PositionCheck();
		}


		// The ray only hits enabled 3D colliders, so tiles whose BoxCollider was switched off
		// cannot be clicked.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		// Acts on button release; the branches below test the same hit, by object name for buttons
		// and by tag for tiles.
		if (check && Input.GetMouseButtonUp (0))
		{
			// Shows the Pause button again and slides the panel away; TweenMove also restores time
			// and clears gameover.
			if (hit.collider.gameObject.name == "Resume") {
				audio.PlayOneShot(buttonsound);
				pause.SetActive(true);
				TweenMove();
			}
			
			// TweenMove sets time running, so the 0.5 s scaled WaitForSeconds can elapse before
			// the scene reloads.
			if (hit.collider.gameObject.name == "Reset") {
				audio.PlayOneShot(buttonsound);
				TweenMove();
				StartCoroutine(ResetDelay(.5f));
			}
			
			// Hides its own button, blocks tile moves, and turns off the panel buttons' colliders
			// until the one-second slide finishes.
			if (hit.collider.gameObject.name == "Pause") {
				audio.PlayOneShot(buttonsound);
				pause = GameObject.Find ("Pause");
				pause.SetActive(false);
				gameover = true;
				
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				iTween.MoveTo(gamepaused,new Vector2(-0.15f,2.9f),1f);
				iTween.MoveTo(fullpic,new Vector2(0f,0f),1f);
				iTween.MoveTo(resume,new Vector2(0f,-3.8f),1f);
				iTween.MoveTo(restart,new Vector2(-1.8f,-3.8f),1f);
				iTween.MoveTo(home,new Vector2(1.8f,-3.8f),1f);
				
				// PauseDelay waits in scaled time, so it finishes while timeScale is 1 and only
				// then freezes time.
				StartCoroutine("PauseDelay",1f);
			}
			
			// Loads MainMenu at once, leaving timeScale as it is.
			if(hit.collider.gameObject.name == "Home"){
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel ("MainMenu");
			}
			
			
			
			
			// Moves a tile only when tile1 is top-left and play is not blocked. For example,
			// clicking the tile at (0, 1.68) puts it at (-1.68, 1.68) and tile1 at (0, 1.68), and
			// BridgeMoveObject2 handles the next move. Each swap adds one move.
			if (tile1position == new Vector2 (-1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && gameover == false) {
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MoveCount ();
			}
		
		}
			
	
			
		}
	
	/// <summary>
	/// Slides the pause panel, picture and buttons off screen over one second with time running and
	/// tile moves allowed; Resume and Reset both use it.
	/// </summary>
	void TweenMove(){
		Time.timeScale = 1;
		gameover = false;
		
		
		iTween.MoveTo(gamepaused,new Vector2(-5f,2.9f),1f);
		iTween.MoveTo(fullpic,new Vector2(0f,8f),1f);
		iTween.MoveTo(resume,new Vector2(0f,-6f),1f);
		iTween.MoveTo(restart,new Vector2(-5f,-3.8f),1f);
		iTween.MoveTo(home,new Vector2(5f,-3.8f),1f);
	}
	
	/// <summary>
	/// Gives tiles 2 to 9 the sprite arrangement chosen by rand; a value outside 0 to 4 would leave
	/// the sprites unchanged.
	/// </summary>
	void SpritesRandom(){
		switch (rand) {
		case 0:
		{
			tile2.GetComponent<SpriteRenderer>().sprite = s5;
			tile3.GetComponent<SpriteRenderer>().sprite = s9;
			tile4.GetComponent<SpriteRenderer>().sprite = s6;
			tile5.GetComponent<SpriteRenderer>().sprite = s4;
			tile6.GetComponent<SpriteRenderer>().sprite = s2;
			tile7.GetComponent<SpriteRenderer>().sprite = s8;
			tile8.GetComponent<SpriteRenderer>().sprite = s3;
			tile9.GetComponent<SpriteRenderer>().sprite = s7;
		}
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
	/// Places tile1 to tile9 row by row, left to right and top to bottom, with tile1 in the
	/// top-left cell.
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
	/// Enables colliders on tiles in the cells next to top-left, (0, 1.68) to the right and (-1.68,
	/// 0) below, and disables all others, so only those two can be clicked. tile1's own collider is
	/// not touched.
	/// </summary>
	void Tile1PositionCheck(){
		if (tile2position == new Vector2 (0f, 1.68f) || tile2position == new Vector2 (-1.68f, 0f)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile3position == new Vector2 (0f, 1.68f) || tile3position == new Vector2 (-1.68f, 0f)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile4position == new Vector2 (0f, 1.68f) || tile4position == new Vector2 (-1.68f, 0f)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile5position == new Vector2 (0f, 1.68f) || tile5position == new Vector2 (-1.68f, 0f)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile6position == new Vector2 (0f, 1.68f) || tile6position == new Vector2 (-1.68f, 0f)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile7position == new Vector2 (0f, 1.68f) || tile7position == new Vector2 (-1.68f, 0f)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile8position == new Vector2 (0f, 1.68f) || tile8position == new Vector2 (-1.68f, 0f)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile9position == new Vector2 (0f, 1.68f) || tile9position == new Vector2 (-1.68f, 0f)) {
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}
	
	/// <summary>
	/// Waits f seconds of scaled time, then reloads the current scene by index, which restarts with
	/// a new random layout.
	/// </summary>
	IEnumerator ResetDelay(float f) {
		yield return new WaitForSeconds (f);
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Runs after the panel's one-second slide: freezes time and makes the panel buttons clickable
	/// again. Update still runs at timeScale 0, so those clicks are handled.
	/// </summary>
	IEnumerator PauseDelay(float f) {
		yield return new WaitForSeconds (f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
	
}
