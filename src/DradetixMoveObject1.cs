/*
 * Runs a 3x3 sliding puzzle on cells 1.68 units apart, where tile1 is the empty gap and tiles 2 to
 * 9 carry sprites. Start picks one of five sprite layouts. Update then tests that layout's solved
 * arrangement and reads the tile positions. It refreshes which tiles beside the gap have clickable
 * colliders, and turns a left-button release over a collider into a button action or a swap of the
 * clicked tile with the gap. Pause, resume, reset and home go through named button objects and
 * iTween slides, and the gameover flag is shared with DradetixMoveObject2 to block tile moves.
 */
using UnityEngine;
using System.Collections;

public class DradetixMoveObject1 : MonoBehaviour {
	
	/// <summary>
	/// Filled by the raycast each frame, with check holding whether anything was hit at all.
	/// </summary>
	RaycastHit hit;
	bool check;
	public GameObject tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9;
	/// <summary>
	/// Holds the clicked tile's position during a swap, because that tile's transform is
	/// overwritten before tile1 moves.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// Copied from the transforms each frame; converting the Vector3 position to Vector2 drops z,
	/// and the == tests on these use Unity's approximate Vector2 equality.
	/// </summary>
	Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	/// <summary>
	/// s2 to s9 are loaded in Start from Resources; the solved layouts in Update put each tile on
	/// the cell whose number, counted row by row from the top-left, matches its sprite's number.
	/// </summary>
	Sprite s1, s2, s3, s4, s5, s6, s7, s8, s9;
	/// <summary>
	/// rand selects both the sprite layout in SpritesRandom and the solved arrangement tested in
	/// Update, and stays fixed for the life of the scene.
	/// </summary>
	int rand, randCheck;
	int movescount;
	/// <summary>
	/// Set by the Pause button and cleared by TweenMove; DradetixMoveObject2 copies it every frame.
	/// </summary>
	public bool gameover;
	public GameObject fullpic, resume, restart, home, gamepaused;
	public AudioClip buttonsound, tilesound;
	/// <summary>
	/// Assigned when Pause is clicked, before that object is deactivated, because GameObject.Find
	/// does not return inactive objects and Resume has to reactivate it.
	/// </summary>
	GameObject pause;
	
	void Start()
	{
		// Time.timeScale is global and survives scene loads, and PauseDelay sets it to 0, so a
		// scene entered after pausing would otherwise start frozen.
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite>("Dradetix10/Dradetix10 2");
		s3 = Resources.Load<Sprite>("Dradetix10/Dradetix10 3");
		s4 = Resources.Load<Sprite>("Dradetix10/Dradetix10 4");
		s5 = Resources.Load<Sprite>("Dradetix10/Dradetix10 5");
		s6 = Resources.Load<Sprite>("Dradetix10/Dradetix10 6");
		s7 = Resources.Load<Sprite>("Dradetix10/Dradetix10 7");
		s8 = Resources.Load<Sprite>("Dradetix10/Dradetix10 8");
		s9 = Resources.Load<Sprite>("Dradetix10/Dradetix10 9");
		
		// The int overload of Random.Range excludes the upper bound, so rand is 0 to 4, one value
		// per case in SpritesRandom and per check in Update.
		rand = Random.Range(0,5);
		SpritesRandom();
	}
	
	void Update(){
		
		///moves count
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().count;
		// The count is read from DradetixMovesCount on the camera every frame, so the score saved below
		// is the count as of this frame.
		print("moves: " + movescount);
		
		// solution / success
		if(rand == 0 && tile2position == new Vector2(0,0) && tile3position == new Vector2(1.68f,-1.68f) && tile4position == new Vector2(1.68f,0) && tile5position == new Vector2(-1.68f,0)
		   && tile6position == new Vector2(0,1.68f) && tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(1.68f,1.68f) && tile9position == new Vector2(-1.68f,-1.68f)){
			// Worked check for layout 0: tile2 shows s5, so it must reach (0,0), the centre or
			// cell 5. tile3 shows s9, so it must reach (1.68,-1.68), the bottom-right or cell 9.
			// tile1 is not tested, since with the other eight fixed it can only be at the
			// top-left.
			print("Random 0 Completed...");
			// The position fields still hold the previous frame's values here, as they are
			// refreshed below, so a finished board is seen one frame after the last swap. MaxScore
			// and the PlayerPrefs write repeat on every frame the board stays solved.
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("DradetixMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().Highscore);
		}
		if(rand == 1 && tile2position == new Vector2(1.68f,1.68f) && tile3position == new Vector2(1.68f,0) && tile4position == new Vector2(1.68f,-1.68f) && tile5position == new Vector2(0,0)
		   && tile6position == new Vector2(-1.68f,-1.68f) && tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(-1.68f,0) && tile9position == new Vector2(0,1.68f)){
			// Same rule for layout 1: tile2 shows s3 and must sit at (1.68,1.68), cell 3; tile6
			// shows s7 and must sit at (-1.68,-1.68), cell 7.
			print("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("DradetixMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().Highscore);
		}
		if(rand == 2 && tile2position == new Vector2(-1.68f,-1.68f) && tile3position == new Vector2(0,1.68f) && tile4position == new Vector2(1.68f,1.68f) && tile5position == new Vector2(1.68f,-1.68f)
		   && tile6position == new Vector2(-1.68f,0) && tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(1.68f,0) && tile9position == new Vector2(0,0)){
			print("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("DradetixMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().Highscore);
		}
		if(rand == 3 && tile2position == new Vector2(1.68f,-1.68f) && tile3position == new Vector2(0,-1.68f) && tile4position == new Vector2(1.68f,0) && tile5position == new Vector2(-1.68f,-1.68f)
		   && tile6position == new Vector2(0,0) && tile7position == new Vector2(1.68f,1.68f) && tile8position == new Vector2(-1.68f,0) && tile9position == new Vector2(0,1.68f)){
			print("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("DradetixMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().Highscore);
		}
		if(rand == 4 && tile2position == new Vector2(0,1.68f) && tile3position == new Vector2(-1.68f,0) && tile4position == new Vector2(1.68f,0) && tile5position == new Vector2(0,-1.68f)
		   && tile6position == new Vector2(1.68f,-1.68f) && tile7position == new Vector2(-1.68f,-1.68f) && tile8position == new Vector2(0,0) && tile9position == new Vector2(1.68f,1.68f)){
			print("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("DradetixMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().Highscore);
		}
		
		///getting vectors
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		//tile1 position check
		if(tile1position == new Vector2(-1.68f,1.68f)){
			// Colliders are only updated while the gap is at the top-left cell; DradetixMoveObject2
			// does the same for the top-middle cell.
			Tile1PositionCheck();
		}
		
		///movements
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// A disabled BoxCollider is not hit by the raycast, so only buttons and tiles with enabled
		// colliders react, and the action fires on the release of the left button, not on the
		// press.
		if(check && Input.GetMouseButtonUp(0)){
			//resume
			if(hit.collider.gameObject.name == "Resume"){
				// Brings back the Pause button hidden when pausing; TweenMove then restores time
				// and slides the panel away.
				audio.PlayOneShot(buttonsound);
				pause.SetActive(true);
				TweenMove();
			}
			//reset
			if(hit.collider.gameObject.name == "Reset"){
				audio.PlayOneShot(buttonsound);
				// TweenMove sets timeScale back to 1 first, which the WaitForSeconds in ResetDelay
				// needs, since it counts scaled time.
				TweenMove();
				StartCoroutine(ResetDelay(0.5f));
			}
			//pause
			if(hit.collider.gameObject.name == "Pause"){
				audio.PlayOneShot(buttonsound);
				pause = GameObject.Find ("Pause");
				// With the Pause button inactive, its collider can't be hit again while the panel
				// is open.
				pause.SetActive(false);
				// gameover blocks tile moves here and in DradetixMoveObject2 while the pause panel is
				// up.
				gameover = true;
				// These colliders stay off until PauseDelay re-enables them after the one-second
				// slide, so no panel button can be clicked mid-tween.
				GameObject.Find ("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("Home").GetComponent<BoxCollider>().enabled = false;
				// Slides the panel pieces onscreen; TweenMove sends the same objects back to their
				// offscreen spots.
				iTween.MoveTo(gamepaused, new Vector2(-0.15f,2.90f), 1.0f);
				iTween.MoveTo(fullpic, new Vector2(0,0), 1.0f);
				iTween.MoveTo(resume, new Vector2 (0,-3.8f), 1.0f);
				iTween.MoveTo(restart, new Vector2 (-1.8f,-3.8f), 1.0f);
				iTween.MoveTo(home, new Vector2 (1.8f,-3.8f), 1.0f);
				// String overload of StartCoroutine; the one-second wait runs while timeScale is
				// still 1, and time is frozen only when it ends.
				StartCoroutine("PauseDelay", 1.0f);
			}
			//home
			if(hit.collider.gameObject.name == "Home"){
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			//tile
			if (tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gameover) {
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				// Each swap is reported once to DradetixMovesCount through MoveCount.
				GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MoveCount();
			}
		}
	}
	
	//tweening
	void TweenMove(){
		// Restores time first so the iTween slides and any later WaitForSeconds can progress after
		// a pause, and clearing gameover lets tile swaps through again.
		Time.timeScale=1;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5.0f,2.90f), 1.0f);
		iTween.MoveTo(fullpic, new Vector2(0,8), 1.0f);
		iTween.MoveTo(resume, new Vector2 (0,-6f), 1.0f);
		iTween.MoveTo(restart, new Vector2 (-5f,-3.8f), 1.0f);
		iTween.MoveTo(home, new Vector2 (5f,-3.8f), 1.0f);
	}
	
	//randomizing
	void SpritesRandom(){
		// Each case gives tiles 2 to 9 distinct sprites from s2 to s9; tile1 gets none here.
		switch(rand){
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
	}// Spritesrandom
	
	//reset
	void PositionReset(){
		//default positions	
		tile1.transform.position = new Vector2(-1.68f,1.68f);
		// Tiles go in row order from the top-left, tile1 first, the same cell numbering the sprite
		// names follow.
		tile2.transform.position = new Vector2(0,1.68f);
		tile3.transform.position = new Vector2(1.68f,1.68f);
		tile4.transform.position = new Vector2(-1.68f,0);
		tile5.transform.position = new Vector2(0,0);
		tile6.transform.position = new Vector2(1.68f,0);
		tile7.transform.position = new Vector2(-1.68f,-1.68f);
		tile8.transform.position = new Vector2(0,-1.68f);
		tile9.transform.position = new Vector2(1.68f,-1.68f);
	}
	
	void Tile1PositionCheck(){
		//tile2
		if(tile2position == new Vector2(0,1.68f) || tile2position == new Vector2(-1.68f,0)){
			// The two cells beside the top-left are (0,1.68) to the right and (-1.68,0) below.
			// Tiles there get an enabled collider, and every other tile from tile2 to tile9 is
			// disabled, so the raycast can only hit a tile that can slide into the gap. tile1's
			// own collider is not touched.
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile2.GetComponent<BoxCollider>().enabled = false;
		}
		//tile3
		if(tile3position == new Vector2(0,1.68f) || tile3position == new Vector2(-1.68f,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile3.GetComponent<BoxCollider>().enabled = false;
		}
		//tile4
		if(tile4position == new Vector2(0,1.68f) || tile4position == new Vector2(-1.68f,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile4.GetComponent<BoxCollider>().enabled = false;
		}
		//tile5
		if(tile5position == new Vector2(0,1.68f) || tile5position == new Vector2(-1.68f,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile5.GetComponent<BoxCollider>().enabled = false;
		}
		//tile6
		if(tile6position == new Vector2(0,1.68f) || tile6position == new Vector2(-1.68f,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile6.GetComponent<BoxCollider>().enabled = false;
		}
		//tile7
		if(tile7position == new Vector2(0,1.68f) || tile7position == new Vector2(-1.68f,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile7.GetComponent<BoxCollider>().enabled = false;
		}
		//tile8
		if(tile8position == new Vector2(0,1.68f) || tile8position == new Vector2(-1.68f,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile8.GetComponent<BoxCollider>().enabled = false;
		}
		//tile9
		if(tile9position == new Vector2(0,1.68f) || tile9position == new Vector2(-1.68f,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}// tile1
	
	IEnumerator ResetDelay(float f) {
		// Reloading the active scene rebuilds the board, and Start picks a new random layout.
		yield return new WaitForSeconds(f);
		Application.LoadLevel(Application.loadedLevel);
	}
	IEnumerator PauseDelay(float f) {
		yield return new WaitForSeconds(f);
		// Freezing time stops scaled timers and tweens, but Update still runs and reads the mouse,
		// so the panel buttons keep working.
		Time.timeScale = 0;
		GameObject.Find ("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
