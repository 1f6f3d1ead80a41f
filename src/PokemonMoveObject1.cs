/*
 * Runs a 3x3 sliding-tile puzzle in which tile1 is the blank cell, along with its pause menu.
 * Start loads the tile sprites and picks one of five scrambled layouts, and SpritesRandom paints
 * that layout onto tile2–tile9. Each frame, Update does four things in turn: it tests whether the
 * chosen layout is solved, refreshes the cached tile positions, enables the tiles next to the
 * blank when the blank is top-left, and handles a mouse release on a button or tile. Clicking an
 * enabled tile swaps it with the blank and adds a move to PokemonMovesCount on the
 * MainCamera-tagged object. The gameover flag blocks tile moves while paused.
 */
using UnityEngine;
using System.Collections;

public class PokemonMoveObject1 : MonoBehaviour {
	RaycastHit hit;
	bool check;
	/// <summary>
	/// tile1 is the blank: SpritesRandom gives it no sprite, and every move swaps a clicked tile's
	/// position with it.
	/// </summary>
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp1;
	Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;
	Sprite s1,s2,s3,s4,s5,s6,s7,s8,s9;
	int rand,randCheck;
	int movescount;
	/// <summary>
	/// True while the pause panel is open; PokemonMoveObject2 reads it too, to block its own moves.
	/// </summary>
	public bool gameover;
	public GameObject fullpic,resume,restart,home,gamepaused;
	public AudioClip buttonsound,tilesound;
	GameObject pause;
	void Start () {
		// Time.timeScale is global and survives scene loads, so a scene entered after Home was
		// pressed during a pause would otherwise start frozen.
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite>("Pokemon/Pokemon 2");
		s3 = Resources.Load<Sprite>("Pokemon/Pokemon 3");
		s4 = Resources.Load<Sprite>("Pokemon/Pokemon 4");
		s5 = Resources.Load<Sprite>("Pokemon/Pokemon 5");
		s6 = Resources.Load<Sprite>("Pokemon/Pokemon 6");
		s7 = Resources.Load<Sprite>("Pokemon/Pokemon 7");
		s8 = Resources.Load<Sprite>("Pokemon/Pokemon 8");
		s9 = Resources.Load<Sprite>("Pokemon/Pokemon 9");
		// The integer overload excludes the upper bound, giving 0–4, one value per layout in
		// SpritesRandom and per completion test below.
		rand = Random.Range (0,5);
		SpritesRandom ();
	}
	void Update () {
		movescount = GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().count;
		print ("moves: " + movescount);
		// Solved rule: a tile showing sprite k must sit on cell k of the row-major grid laid out
		// in PositionReset. For example, with rand 0, tile2 shows s5 and must reach (0,0), cell 5;
		// tile3 shows s9 and must reach (1.68,-1.68), cell 9. tile1 is not tested because it fills
		// the one cell left over. These tests read the positions cached on the previous frame,
		// since the cache is refreshed only further down.
		if (rand == 0 && tile2position == new Vector2 (0,0) && tile3position == new Vector2(1.68f,-1.68f) && tile4position == new Vector2 (1.68f,0) && tile5position == new Vector2(-1.68f,0) &&tile6position == new Vector2(0,1.68f) && tile7position == new Vector2(0,-1.68f) &&tile8position == new Vector2(1.68f,1.68f) &&tile9position == new Vector2(-1.68f,-1.68f)) {
			print ("Random 0 Completed...");
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MaxScore (movescount);
			PlayerPrefs.SetInt ("PokemonMaxScore",GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().Highscore);
		}
		if (rand == 1 && tile2position == new Vector2 (1.68f, 1.68f) && tile3position == new Vector2(1.68f,0) && tile4position == new Vector2(1.68f, -1.68f) &&tile5position == new Vector2(0,0) && tile6position == new Vector2(-1.68f,-1.68f) &&tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(-1.68f,0) && tile9position == new Vector2(0,1.68f)) {
			print ("Random 1 Completed...");
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MaxScore (movescount);
			PlayerPrefs.SetInt ("PokemonMaxScore",GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().Highscore);
		}
		if (rand == 2 && tile2position == new Vector2(-1.68f,-1.68f) && tile3position == new Vector2(0,1.68f) && tile4position == new Vector2(1.68f,1.68f) && tile5position == new Vector2(1.68f, -1.68f) && tile6position == new Vector2(-1.68f,0) && tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(1.68f,0) && tile9position == new Vector2(0,0)) {
			print ("Random 2 Completed...");
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MaxScore (movescount);
			PlayerPrefs.SetInt ("PokemonMaxScore",GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().Highscore);
		}
		if (rand == 3 && tile2position == new Vector2(1.68f,-1.68f) && tile3position == new Vector2(0,-1.68f) && tile4position == new Vector2(1.68f,0) && tile5position == new Vector2(-1.68f,-1.68f) && tile6position == new Vector2(0,0) && tile7position == new Vector2(1.68f,1.68f) && tile8position == new Vector2(-1.68f,0) && tile9position == new Vector2(0,1.68f)) {
			print ("Random 3 Completed...");
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MaxScore (movescount);
			PlayerPrefs.SetInt ("PokemonMaxScore",GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().Highscore);
		}
		if (rand == 4 && tile2position == new Vector2(0,1.68f) && tile3position == new Vector2(-1.68f,0) && tile4position == new Vector2(1.68f,0) && tile5position == new Vector2 (0,-1.68f) && tile6position == new Vector2 (1.68f,-1.68f) && tile7position == new Vector2(-1.68f,-1.68f) && tile8position == new Vector2(0,0) && tile9position == new Vector2(1.68f,1.68f)) {
			print ("Random 4 Completed...");
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MaxScore (movescount);
			PlayerPrefs.SetInt ("PokemonMaxScore",GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().Highscore);
		}


		// Refresh the cache before Tile1PositionCheck and the swap below use it.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		// The blank is top-left, so its only neighbours are (0,1.68) and (-1.68,0).
		if (tile1position == new Vector2(-1.68f,1.68f)) {
			Tile1PositionCheck ();
		}
		// Disabled colliders are not hit, so only tiles enabled by a position check, plus the menu
		// buttons, can be picked.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// Actions fire on release of the left button.
		if ((check) && (Input.GetMouseButtonUp(0))) {
			if (hit.collider.gameObject.name == "Resume") {
				audio.PlayOneShot (buttonsound);
				// Re-shows the Pause button that was hidden when the menu opened, using the stored
				// reference.
				pause.SetActive(true);
				TweenMove();
			}
			if (hit.collider.gameObject.name == "Reset") {
				audio.PlayOneShot(buttonsound);
				// TweenMove restores timeScale to 1 first; WaitForSeconds counts scaled time, so
				// with time still frozen the reload would never happen.
				TweenMove();
				StartCoroutine(ResetDelay(0.5f));
			} 
			if (hit.collider.gameObject.name == "Pause") {
				audio.PlayOneShot (buttonsound);
				// The reference is stored before deactivating the button, because GameObject.Find
				// cannot locate an inactive object later.
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				gameover = true;
				// The menu buttons stay unclickable while the panel slides in; PauseDelay turns
				// them back on.
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				// Slides the title, picture and three buttons into view over one second; TweenMove
				// sends them back to off-screen spots.
				iTween.MoveTo(gamepaused, new Vector2(-0.15f,2.9f),1f);
				iTween.MoveTo(fullpic,new Vector2(0,0),1f);
				iTween.MoveTo(resume,new Vector2(0,-3.8f),1f);
				iTween.MoveTo(restart,new Vector2(-1.8f,-3.8f),1f);
				iTween.MoveTo(home,new Vector2(1.8f,-3.8f),1f);
				// Time is frozen only once this one-second wait ends.
				StartCoroutine("PauseDelay", 1f);

			}
			if (hit.collider.gameObject.name == "Home") {
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			// Moves happen here only while the blank is top-left, the hit object is tagged Puzzle
			// and the game is not paused.
			if (tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gameover) {
				audio.PlayOneShot (tilesound);
				// Holds the clicked tile's cell before it is overwritten, so the blank can move
				// there.
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				// Each swap counts as one move.
				GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MoveCount ();
			}
			 
		}
	}
	/// <summary>
	/// Closes the pause menu: unfreezes time, allows tile moves again and slides the overlay pieces
	/// off screen.
	/// </summary>
	void TweenMove(){
		Time.timeScale = 1;
		gameover = false;
		iTween.MoveTo (gamepaused, new Vector2 (-5, 2.9f), 1f);
		iTween.MoveTo (fullpic, new Vector2 (0, 8), 1f);
		iTween.MoveTo (resume, new Vector2 (0, -6f), 1f);
		iTween.MoveTo (restart, new Vector2 (-5f, -3.8f), 1f);
		iTween.MoveTo (home, new Vector2 (5f, -3.8f), 1f);
	}
	/// <summary>
	/// Paints sprites s2–s9 onto tile2–tile9 in the layout chosen by rand. Because rand is 0–4, the
	/// default branch never runs.
	/// </summary>
	void SpritesRandom(){
		switch (rand) {
		default:
			break;
		case 0:
			tile2.GetComponent<SpriteRenderer> ().sprite = s5;
			tile3.GetComponent<SpriteRenderer> ().sprite = s9;
			tile4.GetComponent<SpriteRenderer> ().sprite = s6;
			tile5.GetComponent<SpriteRenderer> ().sprite = s4;
			tile6.GetComponent<SpriteRenderer> ().sprite = s2;
			tile7.GetComponent<SpriteRenderer> ().sprite = s8;
			tile8.GetComponent<SpriteRenderer> ().sprite = s3;
			tile9.GetComponent<SpriteRenderer> ().sprite = s7;
			break;
		case 1:
			tile2.GetComponent<SpriteRenderer> ().sprite = s3;
			tile3.GetComponent<SpriteRenderer> ().sprite = s6;
			tile4.GetComponent<SpriteRenderer> ().sprite = s9;
			tile5.GetComponent<SpriteRenderer> ().sprite = s5;
			tile6.GetComponent<SpriteRenderer> ().sprite = s7;
			tile7.GetComponent<SpriteRenderer> ().sprite = s8;
			tile8.GetComponent<SpriteRenderer> ().sprite = s4;
			tile9.GetComponent<SpriteRenderer> ().sprite = s2;
			break;
		case 2:
			tile2.GetComponent<SpriteRenderer> ().sprite = s7;
			tile3.GetComponent<SpriteRenderer> ().sprite = s2;
			tile4.GetComponent<SpriteRenderer> ().sprite = s3;
			tile5.GetComponent<SpriteRenderer> ().sprite = s9;
			tile6.GetComponent<SpriteRenderer> ().sprite = s4;
			tile7.GetComponent<SpriteRenderer> ().sprite = s8;
			tile8.GetComponent<SpriteRenderer> ().sprite = s6;
			tile9.GetComponent<SpriteRenderer> ().sprite = s5;
			break;
		case 3:
			tile2.GetComponent<SpriteRenderer> ().sprite = s9;
			tile3.GetComponent<SpriteRenderer> ().sprite = s8;
			tile4.GetComponent<SpriteRenderer> ().sprite = s6;
			tile5.GetComponent<SpriteRenderer> ().sprite = s7;
			tile6.GetComponent<SpriteRenderer> ().sprite = s5;
			tile7.GetComponent<SpriteRenderer> ().sprite = s3;
			tile8.GetComponent<SpriteRenderer> ().sprite = s4;
			tile9.GetComponent<SpriteRenderer> ().sprite = s2;
			break;
		case 4:
			tile2.GetComponent<SpriteRenderer> ().sprite = s2;
			tile3.GetComponent<SpriteRenderer> ().sprite = s4;
			tile4.GetComponent<SpriteRenderer> ().sprite = s6;
			tile5.GetComponent<SpriteRenderer> ().sprite = s8;
			tile6.GetComponent<SpriteRenderer> ().sprite = s9;
			tile7.GetComponent<SpriteRenderer> ().sprite = s7;
			tile8.GetComponent<SpriteRenderer> ().sprite = s5;
			tile9.GetComponent<SpriteRenderer> ().sprite = s3;
			break;
		}
	}
	/// <summary>
	/// Puts tile n on cell n of a row-major grid with 1.68 spacing, tile1 at the top left and tile9
	/// at the bottom right.
	/// </summary>
	void PositionReset(){
		tile1.transform.position = new Vector2 (-1.68f,1.68f);
		tile2.transform.position = new Vector2 (0,1.68f);
		tile3.transform.position = new Vector2 (1.68f,1.68f);
		tile4.transform.position = new Vector2 (-1.68f,0);
		tile5.transform.position = new Vector2 (0,0);
		tile6.transform.position = new Vector2 (1.68f,0);
		tile7.transform.position = new Vector2 (-1.68f,-1.68f);
		tile8.transform.position = new Vector2 (0,-1.68f);
		tile9.transform.position = new Vector2 (1.68f,-1.68f);
	}
	/// <summary>
	/// Turns on the collider of each tile whose cached position is a neighbour of the top-left
	/// blank and turns it off for every other tile, so only the tiles that can legally move can be
	/// clicked.
	/// </summary>
	void Tile1PositionCheck(){
		if (tile2position == new Vector2(0,1.68f) || tile2position == new Vector2(-1.68f,0)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile3position == new Vector2(0,1.68f) || tile3position == new Vector2(-1.68f,0)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile4position == new Vector2(0,1.68f) || tile4position == new Vector2(-1.68f,0)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile5position == new Vector2(0,1.68f) || tile5position == new Vector2(-1.68f,0)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile6position == new Vector2(0,1.68f) || tile6position == new Vector2(-1.68f,0)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile7position == new Vector2(0,1.68f) || tile7position == new Vector2(-1.68f,0)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile8position == new Vector2(0,1.68f) || tile8position == new Vector2(-1.68f,0)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile9position == new Vector2(0,1.68f) || tile9position == new Vector2(-1.68f,0)) {
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}
	/// <summary>
	/// Reloads the current scene after the delay, giving the button sound and slide-out time to
	/// play.
	/// </summary>
	IEnumerator ResetDelay(float f){
		yield return new WaitForSeconds (f);
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// From here timeScale is 0, so only TweenMove, called by Resume or Reset, starts time again.
	/// </summary>
	IEnumerator PauseDelay(float f){
		yield return new WaitForSeconds (f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
