/*
 * Runs a 3x3 sliding-tile puzzle on cells 1.68 units apart and drives its pause panel. Start picks
 * one of five shuffles and gives tiles 2 to 9 their sprites. Each frame Update first tests that
 * shuffle's solved layout against positions cached on the previous frame, then re-reads the
 * positions. While tile1 sits in the top-left cell it sets which tiles beside it can be clicked,
 * then handles a released click through a raycast. A click on an enabled Puzzle tile swaps it with
 * tile1 and counts a move on the OperaMovesCount of the MainCamera object, while the public
 * gameover flag, also read by OperaMoveObject2, blocks moves during pause and after a win.
 */
using UnityEngine;
using System.Collections;


public class OperaMoveObject1 : MonoBehaviour {

	private RaycastHit hit;
	private bool check;
	/// <summary>
	/// tile1 trades places with whichever enabled tile is clicked, while tiles 2 to 9 carry the
	/// picture sprites.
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
	/// Holds the clicked tile's position during a swap so it can be handed to tile1.
	/// </summary>
	public Vector2 temp1;
	private Vector2 tile1position;
	private Vector2 tile2position;
	private Vector2 tile3position;
	private Vector2 tile4position;
	private Vector2 tile5position;
	private Vector2 tile6position;
	private Vector2 tile7position;
	private Vector2 tile8position;
	private Vector2 tile9position;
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
	/// Shuffle index chosen in Start; it selects both the sprite layout in SpritesRandom and the
	/// solved layout Update tests for.
	/// </summary>
	private int rand;
	private int randCheck;
	private int movescount;
	/// <summary>
	/// True while paused or solved; the swap branch here and in OperaMoveObject2 refuses moves
	/// while it is set.
	/// </summary>
	public bool gameover;
	private bool completed;
	public GameObject fullpic;
	public GameObject resume;
	public GameObject restart;
	public GameObject home;
	public GameObject gamepaused;
	public AudioClip buttonsound;
	public AudioClip tilesound;
	/// <summary>
	/// Saved on the Pause click before deactivation, because GameObject.Find does not return
	/// inactive objects; Resume reactivates the button through it.
	/// </summary>
	private GameObject pause;

	void Start () 
	{
		// Time.timeScale is global and survives scene loads, so a reload after a frozen win or
		// pause starts at normal speed.
		Time.timeScale = 1f;
		// Sprite n is the piece for grid cell n, counting row by row from the top-left cell.
		s2 = Resources.Load<Sprite>("Opera/Opera 2");
		s3 = Resources.Load<Sprite>("Opera/Opera 3");
		s4 = Resources.Load<Sprite>("Opera/Opera 4");
		s5 = Resources.Load<Sprite>("Opera/Opera 5");
		s6 = Resources.Load<Sprite>("Opera/Opera 6");
		s7 = Resources.Load<Sprite>("Opera/Opera 7");
		s8 = Resources.Load<Sprite>("Opera/Opera 8");
		s9 = Resources.Load<Sprite>("Opera/Opera 9");
		// Random.Range with int arguments excludes the upper bound, so rand is 0 to 4.
		rand = Random.Range(0, 5);
		SpritesRandom ();
	}
	void Update ()
	{
		// Read every frame so the score passed on a win is the current move count.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().count;
		print ("moves: " + movescount);
		// These tests use positions cached on the previous frame, so a win is seen one frame after
		// the last move. Each branch requires tile n to sit in the cell of the sprite it got: for
		// rand 0, tile2 shows s5 and must be at (0, 0), cell 5, and tile3 shows s9 and must be at
		// (1.68, -1.68), cell 9. tile1 is not tested; with the other eight placed it can only be
		// in cell 1.
		if (rand == 0 && 
			tile2position == new Vector2 (0f, 0f) && 
			tile3position == new Vector2 (1.68f, -1.68f) && 
			tile4position == new Vector2 (1.68f, 0f) && 
			tile5position == new Vector2 (-1.68f, 0f) && 
			tile6position == new Vector2 (0f, 1.68f) && 
			tile7position == new Vector2 (0f, -1.68f) && 
			tile8position == new Vector2 (1.68f, 1.68f) && 
			tile9position == new Vector2 (-1.68f, -1.68f))
		{
			print ("Random 0 Completed...");
			// Both MaxScore and the PlayerPrefs write run on every frame while the solved
			// layout holds, because nothing stops this branch after gameover is set.
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MaxScore(movescount);
			// Stores the counter's Highscore, read after MaxScore has run, under the OperaMaxScore
			// key.
			PlayerPrefs.SetInt("OperaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().Highscore);
			gameover = true;
			// A time scale of 0 freezes WaitForSeconds and iTween, so it is set on the win's first
			// frame only; Pause, TweenMove and Start set it back to 1.
			if (!completed) Time.timeScale = 0f;
			completed = true;
			
		}
		else if (rand == 1 && 
			tile2position == new Vector2 (1.68f, 1.68f) && 
			tile3position == new Vector2 (1.68f, 0f) && 
			tile4position == new Vector2 (1.68f, -1.68f) && 
			tile5position == new Vector2 (0f, 0f) && 
			tile6position == new Vector2 (-1.68f, -1.68f) && 
			tile7position == new Vector2 (0f, -1.68f) && 
			tile8position == new Vector2 (-1.68f, 0f) && 
			tile9position == new Vector2 (0f, 1.68f)) 
		{
			print ("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("OperaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0f;
			completed = true;
		}
		else if (rand == 2 && 
			tile2position == new Vector2 (-1.68f, -1.68f) && 
			tile3position == new Vector2 (0f, 1.68f) && 
			tile4position == new Vector2 (1.68f, 1.68f) && 
			tile5position == new Vector2 (1.68f, -1.68f) && 
			tile6position == new Vector2 (-1.68f, 0f) && 
			tile7position == new Vector2 (0f, -1.68f) && 
			tile8position == new Vector2 (1.68f, 0f) && 
			tile9position == new Vector2 (0f, 0f)) 
		{
			print ("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("OperaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0f;
			completed = true;
		}
		else if (rand == 3 && 
			tile2position == new Vector2 (1.68f, -1.68f) && 
			tile3position == new Vector2 (0f, -1.68f) && 
			tile4position == new Vector2 (1.68f, 0f) && 
			tile5position == new Vector2 (-1.68f, -1.68f) && 
			tile6position == new Vector2 (0f, 0f) && 
			tile7position == new Vector2 (1.68f, 1.68f) && 
			tile8position == new Vector2 (-1.68f, 0f) && 
			tile9position == new Vector2 (0f, 1.68f))
		{
			print ("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("OperaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0f;
			completed = true;
		}
		else if (rand == 4 && 
			tile2position == new Vector2 (0f, 1.68f) && 
			tile3position == new Vector2 (-1.68f, 0f) && 
			tile4position == new Vector2 (1.68f, 0f) && 
			tile5position == new Vector2 (0f, -1.68f) && 
			tile6position == new Vector2 (1.68f, -1.68f) && 
			tile7position == new Vector2 (-1.68f, -1.68f) && 
			tile8position == new Vector2 (0f, 0f) && 
			tile9position == new Vector2 (1.68f, 1.68f)) 
		{
			print ("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("OperaMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0f;
			completed = true;
		}
		// Assigning transform.position to a Vector2 drops z, and Unity's Vector2 equality
		// tolerates tiny float error, so the exact grid coordinates above still match after swaps.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// A disabled collider is not hit by the raycast below, so the collider states set here
		// decide which tiles a click can reach.
		if (tile1position == new Vector2(-1.68f, 1.68f)) 
		{
			Tile1PositionCheck();
		}
		// Physics.Raycast hits only 3D colliders, which is why tiles and buttons use BoxCollider;
		// hit is meaningful only when check is true.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp(0)) 
		{
			if (hit.collider.gameObject.name == "Resume") 
			{
				audio.PlayOneShot(buttonsound);
				// Restores the Pause button through the reference saved on the Pause click.
				pause.SetActive(true);
				TweenMove ();
			}
			
			if (hit.collider.gameObject.name == "Reset") 
			{
				audio.PlayOneShot(buttonsound);
				TweenMove ();
				// TweenMove sets time back to 1 first, since WaitForSeconds does not finish while
				// time is frozen; the half-second lets the panel start sliding away before the
				// scene reloads.
				StartCoroutine(ResetDelay (0.5f));
				
			}
			if (hit.collider.gameObject.name == "Pause") 
			{
				audio.PlayOneShot(buttonsound);
				// Looked up before it is deactivated, since Find cannot reach it afterwards.
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				// Blocks tile moves while paused; TweenMove clears it on Resume or Reset.
				gameover = true;
				// The panel buttons stay unclickable until PauseDelay re-enables them after the
				// slide-in.
				GameObject.Find ("Resume").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Reset").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Home").GetComponent<BoxCollider> ().enabled = false;
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f), 1f);
				iTween.MoveTo(fullpic, new Vector2(0f, 0f), 1f);
				iTween.MoveTo(resume, new Vector2(0f, -3.8f), 1f);
				iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f), 1f);
				iTween.MoveTo(home, new Vector2(1.8f, -3.8f), 1f);
				// Started by name with a one-second wait matching the one-second tweens above.
				StartCoroutine("PauseDelay", 1f);
			}
			
			if (hit.collider.gameObject.name == "Home") 
			{
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel ("MainMenu");
			}
			
			// The clicked tile takes tile1's cell and tile1 takes the clicked tile's old cell,
			// then one move is counted. The moved tile's cached position refreshes next frame.
			if (tile1position == new Vector2(-1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && gameover == false) 
			{
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
			}
		}
	}
	
	/// <summary>
	/// Restarts time, allows moves again and slides the panel title, picture and buttons off screen
	/// over one second; Resume and Reset both rely on it setting the time scale to 1.
	/// </summary>
	void TweenMove()
	{
		Time.timeScale = 1f;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5f, 2.9f), 1f);
		iTween.MoveTo(fullpic, new Vector2(0f, 8f), 1f);
		iTween.MoveTo(resume, new Vector2(0f, -6f), 1f);
		iTween.MoveTo(restart, new Vector2(-5f, -3.8f), 1f);
		iTween.MoveTo(home, new Vector2(5f, -3.8f), 1f);
	}

	/// <summary>
	/// Each case gives tiles 2 to 9 the eight distinct sprites s2 to s9; the matching branch in
	/// Update needs each tile in the cell of its sprite's number, e.g. rand 1 gives tile2 s3, so
	/// tile2 must reach (1.68, 1.68), cell 3.
	/// </summary>
	void SpritesRandom()
	{
		switch(rand)
		{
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
			
		default:
			break;
			
		}
	}
	
	/// <summary>
	/// Places tile n in cell n, numbered row by row from (-1.68, 1.68) at top-left to (1.68, -1.68)
	/// at bottom-right.
	/// </summary>
	void PositionReset()
	{
		tile1.transform.position = new Vector2(-1.68f, 1.68f);
		tile2.transform.position = new Vector2(0, 1.68f);
		tile3.transform.position = new Vector2(1.68f, 1.68f);
		tile4.transform.position = new Vector2(-1.68f, 0);
		tile5.transform.position = new Vector2(0, 0);
		tile6.transform.position = new Vector2(1.68f, 0);
		tile7.transform.position = new Vector2(-1.68f, -1.68f);
		tile8.transform.position = new Vector2(0, -1.68f);
		tile9.transform.position = new Vector2(1.68f, -1.68f);
		
	}
	
	/// <summary>
	/// With tile1 in the top-left cell, enables the collider of any tile in the two neighbouring
	/// cells, (0, 1.68) to the right and (-1.68, 0) below, and disables all others, so only those
	/// two can be clicked.
	/// </summary>
	void Tile1PositionCheck()
	{
		if (tile2position == new Vector2 (0f, 1.68f) || tile2position == new Vector2 (-1.68f, 0f)) 
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2 (0f, 1.68f) || tile3position == new Vector2 (-1.68f, 0f)) 
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2 (0f, 1.68f) || tile4position == new Vector2 (-1.68f, 0f)) 
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2 (0f, 1.68f) || tile5position == new Vector2 (-1.68f, 0f)) 
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2 (0f, 1.68f) || tile6position == new Vector2 (-1.68f, 0f)) 
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2 (0f, 1.68f) || tile7position == new Vector2 (-1.68f, 0f)) 
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2 (0f, 1.68f) || tile8position == new Vector2 (-1.68f, 0f)) 
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2 (0f, 1.68f) || tile9position == new Vector2 (-1.68f, 0f)) 
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		} 
		else 
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// Waits f seconds of scaled time, then reloads the current scene; Start then picks a fresh
	/// shuffle.
	/// </summary>
	IEnumerator ResetDelay (float f)
	{
		yield return new WaitForSeconds (f);
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Waits for the slide-in to end before freezing time, then makes the three panel buttons
	/// clickable again.
	/// </summary>
	IEnumerator PauseDelay (float f)
	{
		yield return new WaitForSeconds (f);
		Time.timeScale = 0f;
		GameObject.Find ("Resume").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Reset").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Home").GetComponent<BoxCollider> ().enabled = true;	
	}
}
