/*
 * Runs a 3x3 sliding puzzle in which tile1 is the gap that other tiles swap with, on cells 1.68
 * units apart from (-1.68, 1.68) top-left to (1.68, -1.68) bottom-right. Start picks one of five
 * layouts, which sets both the sprites on tiles 2 to 9 and the arrangement that counts as solved.
 * Each Update tests for a win, caches the tile positions, and enables colliders only on the gap's
 * neighbours when tile1 sits in the top-left cell. It then handles a mouse release on a menu
 * button or a tile. Pause, resume and reset share gameover and Time.timeScale with the two
 * coroutines, and LibertyMoveObject2 reads gameover from this component on the MainCamera.
 */
using UnityEngine;
using System.Collections;

public class LibertyMoveObject1 : MonoBehaviour
{

	/* (This script deals with game mechanics part for Puzzle-1) */
	
	private RaycastHit hit;
	/// <summary>
	/// True when this frame's mouse ray hit any collider, so hit is only read when it is set.
	/// </summary>
	private bool check;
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
	/// Holds the clicked tile's position while it and tile1 trade places.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// These copies are refreshed in Update after the win test, so that test sees the layout as it
	/// stood at the end of the previous frame.
	/// </summary>
	private Vector2 tile1position;
	private Vector2 tile2position;
	private Vector2 tile3position;
	private Vector2 tile4position;
	private Vector2 tile5position;
	private Vector2 tile6position;
	private Vector2 tile7position;
	private Vector2 tile8position;
	private Vector2 tile9position;
	/// <summary>
	/// The sprites are loaded from a Resources folder in Start; s1 is never loaded, so tile1 keeps
	/// whatever sprite it already has.
	/// </summary>
	private Sprite s1;
	private Sprite s2;
	private Sprite s3;
	private Sprite s4;
	private Sprite s5;
	private Sprite s6;
	private Sprite s7;
	private Sprite s8;
	private Sprite s9;  
	/// <summary>
	/// Layout index from 0 to 4; SpritesRandom and the win test in Update must agree on its
	/// meaning.
	/// </summary>
	private int rand;
	private int randCheck;
	private int movescount;
	/// <summary>
	/// While true, clicks on tiles are ignored here and in LibertyMoveObject2; a win or Pause sets
	/// it and TweenMove clears it.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Ensures a win freezes time only the first time it is detected, so time keeps running after a
	/// later resume even though the solved layout is still matched.
	/// </summary>
	private bool completed;
	public GameObject fullpic;
	public GameObject resume;
	public GameObject restart;
	public GameObject home;
	public GameObject gamepaused;
	public AudioClip buttonsound, tilesound;
	/// <summary>
	/// Kept in a field because GameObject.Find does not return inactive objects, and Resume must
	/// reactivate the button that Pause hid.
	/// </summary>
	private GameObject pause;


	void Start ()
	{										//--Puzzle-1--//
		// Time.timeScale is global and survives a scene load, so a reload after a frozen win or
		// pause would otherwise start frozen.
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite> ("Liberty/Liberty 2");
		s3 = Resources.Load<Sprite> ("Liberty/Liberty 3");
		s4 = Resources.Load<Sprite> ("Liberty/Liberty 4");
		s5 = Resources.Load<Sprite> ("Liberty/Liberty 5");
		s6 = Resources.Load<Sprite> ("Liberty/Liberty 6");
		s7 = Resources.Load<Sprite> ("Liberty/Liberty 7");
		s8 = Resources.Load<Sprite> ("Liberty/Liberty 8");
		s9 = Resources.Load<Sprite> ("Liberty/Liberty 9");
		// The integer overload excludes the upper bound, giving 0 to 4, one per case in
		// SpritesRandom.
		rand = Random.Range (0, 5);
		SpritesRandom ();
	}

	void Update ()
	{								
		// The component is looked up on the MainCamera-tagged object every frame, so that object
		// must carry LibertyMovesCount.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().count;
		print("moves: " + movescount);
		if (rand == 0) {
			// Each tile must stand on the cell whose number matches its sprite, counting cells 1
			// to 9 row by row from the top-left. For example, with layout 0 tile2 shows Liberty 5
			// and must reach (0, 0), the centre cell 5. Tile1 is not tested; with the other eight
			// on cells 2 to 9, it is left on cell 1.
			if (tile2position == new Vector2 (0, 0) && tile3position == new Vector2 (1.68f, -1.68f) && tile4position == new Vector2 (1.68f, 0) && tile5position == new Vector2 (-1.68f, -0) && tile6position == new Vector2 (0, 1.68f) && tile7position == new Vector2 (0, -1.68f) && tile8position == new Vector2 (1.68f, 1.68f) && tile9position == new Vector2 (-1.68f, -1.68f)) {
				print ("Random 0 Completed...");
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MaxScore(movescount);
				PlayerPrefs.SetInt("LibertyMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().Highscore);
				gameover = true;
				// The score is passed and stored on every frame the layout matches, but the freeze
				// happens once.
				if (!completed) Time.timeScale = 0;
				completed = true;
			}
		}
		if (rand == 1) {
			if (tile2position == new Vector2 (1.68f, 1.68f) && tile3position == new Vector2 (1.68f, 0) && tile4position == new Vector2 (1.68f, -1.68f) && tile5position == new Vector2 (0, 0) && tile6position == new Vector2 (-1.68f, -1.68f) && tile7position == new Vector2 (0, -1.68f) && tile8position == new Vector2 (-1.68f, 0) && tile9position == new Vector2 (0, 1.68f)) {
				print ("Random 1 Completed...");
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MaxScore(movescount);
				PlayerPrefs.SetInt("LibertyMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().Highscore);
				gameover = true;
				if (!completed) Time.timeScale = 0;
				completed = true;
			}
		}
		if (rand == 2) {																																								
			if (tile2position == new Vector2 (-1.68f, -1.68f) && tile3position == new Vector2 (0, 1.68f) && tile4position == new Vector2 (1.68f, 1.68f) && tile5position == new Vector2 (1.68f, -1.68f) && tile6position == new Vector2 (-1.68f, 0) && tile7position == new Vector2 (0, -1.68f) && tile8position == new Vector2 (1.68f, 0) && tile9position == new Vector2 (0, 0)) {
				print ("Random 2 Completed...");
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MaxScore(movescount);
				PlayerPrefs.SetInt("LibertyMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().Highscore);
				gameover = true;
				if (!completed) Time.timeScale = 0;
				completed = true;
			}
		}
		if (rand == 3) {
			if (tile2position == new Vector2 (1.68f, -1.68f) && tile3position == new Vector2 (0, -1.68f) && tile4position == new Vector2 (1.68f, 0) && tile5position == new Vector2 (-1.68f, -1.68f) && tile6position == new Vector2 (0, 0) && tile7position == new Vector2 (1.68f, 1.68f) && tile8position == new Vector2 (-1.68f, 0) && tile9position == new Vector2 (0, 1.68f)) {
				print ("Random 3 Completed...");
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MaxScore(movescount);
				PlayerPrefs.SetInt("LibertyMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().Highscore);
				gameover = true;
				if (!completed) Time.timeScale = 0;
				completed = true;
			}
		}
		if (rand == 4) {
			if (tile2position == new Vector2 (0, 1.68f) && tile3position == new Vector2 (-1.68f, 0) && tile4position == new Vector2 (1.68f, 0) && tile5position == new Vector2 (0, -1.68f) && tile6position == new Vector2 (1.68f, -1.68f) && tile7position == new Vector2 (-1.68f, -1.68f) && tile8position == new Vector2 (0, 0) && tile9position == new Vector2 (1.68f, 1.68f)) {
				print ("Random 4 Completed...");
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MaxScore(movescount);
				PlayerPrefs.SetInt("LibertyMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().Highscore);
				gameover = true;
				if (!completed) Time.timeScale = 0;
				completed = true;
			}
		}
		// Converting from the Vector3 transform position drops z, so only x and y take part in the
		// equality tests.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// Collider updates here cover only the gap in the top-left cell; for any other gap
		// position this script leaves colliders as they are.
		if (tile1position == new Vector2 (-1.68f, 1.68f)) {	//--(Tile1 Positon Check)--///
			Tile1PositionCheck();	
		}
		// Tiles whose colliders Tile1PositionCheck has just disabled cannot be hit, which limits
		// moves to the gap's neighbours.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp (0)) {
			if (hit.collider.gameObject.name == "Resume") {
				audio.PlayOneShot(buttonsound);
				// Pause is only assigned when the Pause button has been clicked, so this branch
				// relies on that having happened first in this scene.
				pause.SetActive(true);
				TweenMove();
			}
			if (hit.collider.gameObject.name == "Reset") {
				audio.PlayOneShot(buttonsound);
				TweenMove();
				// TweenMove restores time to 1 first; WaitForSeconds counts scaled time and would
				// never finish at 0.
				StartCoroutine(ResetDelay(0.5f));
			}
			if (hit.collider.gameObject.name == "Pause") {
				audio.PlayOneShot(buttonsound);
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				// Blocks tile moves while the menu is up; the menu buttons are disabled until
				// PauseDelay re-enables them after the slide.
				gameover = true;
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				// Slides the pause title, full picture and three buttons onscreen over 1 second;
				// TweenMove sends them back to the offscreen spots.
				iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f), 1);
				iTween.MoveTo(fullpic, new Vector2(0, 0), 1);
				iTween.MoveTo(resume, new Vector2(0, -3.8f), 1);
				iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f), 1);
				iTween.MoveTo(home, new Vector2(1.8f, -3.8f), 1);
				// Started by name, one second to match the tween, so time freezes only once the
				// panel has arrived.
				StartCoroutine("PauseDelay",1f);
			}
			if (hit.collider.gameObject.name == "Home") {
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			// Moves only when tile1 is in the top-left cell and the game is neither won nor
			// paused; the clicked tile and tile1 trade positions through temp1.
			if ((tile1position == new Vector2 (-1.68f, 1.68f)) && (hit.collider.gameObject.tag == "Puzzle") && gameover != true) {
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				// Each swap is reported to LibertyMovesCount, whose count Update passes to
				// MaxScore on a win.
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MoveCount();
			}
		}
	}

	/// <summary>
	/// Hides the pause panel and resumes play; it also serves Reset, where the time restore lets
	/// ResetDelay's wait elapse.
	/// </summary>
	void TweenMove()
	{
		Time.timeScale = 1;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5, 2.9f), 1);
		iTween.MoveTo(fullpic, new Vector2(0, 8), 1);
		iTween.MoveTo(resume, new Vector2(0, -6), 1);
		iTween.MoveTo(restart, new Vector2(-5, -3.8f), 1);
		iTween.MoveTo(home, new Vector2(5, -3.8f), 1);
	}

	/// <summary>
	/// Gives tiles 2 to 9 their sprites for the chosen layout; for example case 1 puts Liberty 3 on
	/// tile2, which the win test in Update then expects at (1.68, 1.68), cell 3.
	/// </summary>
	void SpritesRandom ()
	{
		switch (rand) {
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
	/// Places each tileN on cell N, the same row-by-row numbering the win test uses.
	/// </summary>
	void PositionReset ()
	{
		tile1.transform.position = new Vector2 (-1.68f, 1.68f);
		tile2.transform.position = new Vector2 (0, 1.68f);
		tile3.transform.position = new Vector2 (1.68f, 1.68f);
		tile4.transform.position = new Vector2 (-1.68f, 0.0f);
		tile5.transform.position = new Vector2 (0, 0);
		tile6.transform.position = new Vector2 (1.68f, 0);
		tile7.transform.position = new Vector2 (-1.68f, -1.68f);
		tile8.transform.position = new Vector2 (0, -1.68f);
		tile9.transform.position = new Vector2 (1.68f, -1.68f);
	}

	
	/// <summary>
	/// The only neighbours of the top-left cell are (0, 1.68) to its right and (-1.68, 0) below it;
	/// every other tile's collider is switched off so it cannot be clicked.
	/// </summary>
	void Tile1PositionCheck ()
	{									//--Puzzle-1--//
		if (tile2position == new Vector2 (0, 1.68f) || tile2position == new Vector2 (-1.68f, 0f)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile3position == new Vector2 (0, 1.68f) || tile3position == new Vector2 (-1.68f, 0f)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile4position == new Vector2 (0, 1.68f)  || tile4position == new Vector2 (-1.68f, 0f)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile5position == new Vector2 (0, 1.68f)  || tile5position == new Vector2 (-1.68f, 0f)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile6position == new Vector2 (0, 1.68f)  || tile6position == new Vector2 (-1.68f, 0f)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile7position == new Vector2 (0, 1.68f)  || tile7position == new Vector2 (-1.68f, 0f)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile8position == new Vector2 (0, 1.68f)  || tile8position == new Vector2 (-1.68f, 0f)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile9position == new Vector2 (0, 1.68f)  || tile9position == new Vector2 (-1.68f, 0f)) {
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// Reloads the current scene after the delay, letting the buttons' tween and sound start first.
	/// </summary>
	IEnumerator ResetDelay(float f)
	{
		yield return new WaitForSeconds(f);
		Application.LoadLevel(Application.loadedLevel);		
	}
	
	/// <summary>
	/// Runs after the pause panel finishes sliding, then freezes time and makes the three menu
	/// buttons clickable again.
	/// </summary>
	IEnumerator PauseDelay(float f)
	{
		yield return new WaitForSeconds(f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
