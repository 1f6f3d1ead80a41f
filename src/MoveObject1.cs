/*
 * Runs a 3x3 sliding-tile picture puzzle in which tile1 is the blank cell, and also runs its
 * pause, reset and home buttons. Start picks one of five scrambles and paints sprites onto tiles 2
 * to 9 to match it. Each Update then does four things in order: it tests the cached tile positions
 * against that scramble's solved layout, re-reads the positions, enables colliders on the blank's
 * neighbours, and swaps a clicked neighbour with the blank, the last two only while the blank sits
 * in the top-left cell. Moves and the best score live in the MovesCount component on the main
 * camera. The gameover flag here also blocks moves in MoveObject2, and Time.timeScale is switched
 * between 0 and 1 so the menu tweens and WaitForSeconds delays run only while time flows.
 */
using UnityEngine;
using System.Collections;

public class MoveObject1 : MonoBehaviour 
{
	/// <summary>
	/// Result of the per-frame mouse raycast; the hit collider's name selects a menu button and its
	/// tag marks a puzzle tile.
	/// </summary>
	RaycastHit hit;
	
	bool check = false;
	/// <summary>
	/// tile1 is the blank: it gets no sprite, and each move swaps its position with a clicked
	/// neighbour. Board cells sit at x and y of -1.68, 0 and 1.68 and are numbered 1 to 9 from the
	/// top-left, across each row.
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
	/// Holds the clicked tile's position while it is swapped with the blank.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// Cached from the transforms in Update; the win checks read them before they are refreshed, so
	/// they hold the previous frame's layout.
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
	/// s2 to s9 are loaded in Start, and sN is the piece that belongs in cell N, which is what each
	/// scramble's solved layout encodes.
	/// </summary>
	Sprite s1,s2,s3,s4,s5,s6,s7,s8,s9;
	/// <summary>
	/// Scramble index, 0 to 4, drawn once in Start; it selects both the sprite assignment and the
	/// matching win check.
	/// </summary>
	int rand;
	int randCheck;
	int movescount;
	/// <summary>
	/// Set on a win or while paused and cleared by TweenMove; while it is set, tile clicks here and
	/// in MoveObject2 are ignored.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Becomes true on the first solved frame and stays true, so later frames do not refreeze time.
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
	/// The Pause button, kept when it is deactivated so Resume can reactivate it, because
	/// GameObject.Find cannot locate an inactive object.
	/// </summary>
	GameObject pause;
	
	// Use this for initialization
	void Start ()
	{
		// timeScale is global and outlives a scene load, so a reload after a win or pause would
		// otherwise start frozen.
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite> ("Colosseum/Colosseum 2");
		s3 = Resources.Load<Sprite> ("Colosseum/Colosseum 3");
		s4 = Resources.Load<Sprite> ("Colosseum/Colosseum 4");
		s5 = Resources.Load<Sprite> ("Colosseum/Colosseum 5");
		s6 = Resources.Load<Sprite> ("Colosseum/Colosseum 6");
		s7 = Resources.Load<Sprite> ("Colosseum/Colosseum 7");
		s8 = Resources.Load<Sprite> ("Colosseum/Colosseum 8");
		s9 = Resources.Load<Sprite> ("Colosseum/Colosseum 9");

		// The int overload excludes the upper bound, so rand is 0 to 4: one value per case in
		// SpritesRandom and per win check below.
		rand = Random.Range (0,5);

		SpritesRandom ();
	}
	
	// Update is called once per frame
	void Update () {

		// Read every frame so the value passed to MaxScore on a win is current.
		movescount = GameObject.FindWithTag ("MainCamera").GetComponent <MovesCount>().count;
		print ("moves: " + movescount);

		//Checking tiles for end of the game
		if (rand == 0 && 
		    tile2position == new Vector2(0,0) && 
		    tile3position == new Vector2(1.68f,-1.68f) &&
		    tile4position == new Vector2(1.68f,0) &&
		    tile5position == new Vector2(-1.68f,0) &&
		    tile6position == new Vector2(0,1.68f) &&
		    tile7position == new Vector2(0,-1.68f) &&
		    tile8position == new Vector2(1.68f,1.68f) &&
		    tile9position == new Vector2(-1.68f,-1.68f))
		{
			// Scramble 0 is solved when each tile sits in the cell of its sprite number. For
			// example, tile2 carries s5 and must be at (0,0), cell 5, and tile3 carries s9 and
			// must be at (1.68,-1.68), cell 9, which leaves cell 1 to the blank.
			print ("Random 0 Completed...");
			// The condition keeps matching on every later frame while the board stays solved, so
			// MaxScore and the save run again each frame.
			GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MaxScore(movescount);
			// Saves the best score as MaxScore left it.
			PlayerPrefs.SetInt("MaxScore", GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().Highscore);
			// Because this block repeats each frame, a Resume that clears gameover is undone on
			// the next frame while the board stays solved.
			gameover = true;
			// Freezing time stops the menu tweens and the delayed coroutines. It is frozen on the
			// first frame of the win only, so the pause menu can still slide and wait later;
			// Pause and TweenMove set it back to 1 before tweening.
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same test for scramble 1: tile2 carries s3 and must reach (1.68,1.68), cell 3.
		if (rand == 1 && 
		    tile2position == new Vector2(1.68f,1.68f) && 
		    tile3position == new Vector2(1.68f,0) &&
		    tile4position == new Vector2(1.68f,-1.68f) &&
		    tile5position == new Vector2(0f,0f) &&
		    tile6position == new Vector2(-1.68f,-1.68f) &&
		    tile7position == new Vector2(0f,-1.68f) &&
		    tile8position == new Vector2(-1.68f,0f) &&
		    tile9position == new Vector2(0f,1.68f))
		{
			print ("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("MaxScore", GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Scramble 2: tile2 carries s7 and must reach (-1.68,-1.68), cell 7.
		if (rand == 2 && 
		    tile2position == new Vector2(-1.68f,-1.68f) && 
		    tile3position == new Vector2(0,1.68f) &&
		    tile4position == new Vector2(1.68f,1.68f) &&
		    tile5position == new Vector2(1.68f,-1.68f) &&
		    tile6position == new Vector2(-1.68f,0) &&
		    tile7position == new Vector2(0f,-1.68f) &&
		    tile8position == new Vector2(1.68f,0f) &&
		    tile9position == new Vector2(0f,0f))
		{
			print ("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("MaxScore", GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}

		if (rand == 3 && 
		    tile2position == new Vector2(1.68f,-1.68f) && 
		    tile3position == new Vector2(0f,-1.68f) &&
		    tile4position == new Vector2(1.68f,0f) &&
		    tile5position == new Vector2(-1.68f,-1.68f) &&
		    tile6position == new Vector2(0f,0f) &&
		    tile7position == new Vector2(1.68f,1.68f) &&
		    tile8position == new Vector2(-1.68f,0f) &&
		    tile9position == new Vector2(0f,1.68f))		
		{
			print ("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("MaxScore", GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if (rand == 4 && 
		    tile2position == new Vector2(0f,1.68f) && 
		    tile3position == new Vector2(-1.68f,0f) &&
		    tile4position == new Vector2(1.68f,0f) &&
		    tile5position == new Vector2(0f,-1.68f) &&
		    tile6position == new Vector2(1.68f,-1.68f) &&
		    tile7position == new Vector2(-1.68f,-1.68f) &&
		    tile8position == new Vector2(0f,0f) &&
		    tile9position == new Vector2(1.68f,1.68f))		
		{
			print ("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("MaxScore", GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}

		// Refreshed after the win checks, so a swap made this frame is judged on the next frame.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		//Checking which tile is empty and highlight the available tiles
		if (tile1position == new Vector2 (-1.68f,1.68f))
		{
			// Collider gating and tile moves happen here only while the blank is in cell 1;
			// MoveObject2 handles the blank in cell 2.
			Tile1PositionCheck();
		}
	
		//Checking - do raycast or not
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// Acts on mouse release over a collider. Disabled colliders are never hit, which is how
		// only the blank's neighbours can be clicked.
		if (check && Input.GetMouseButtonUp(0))
		{

			//Resume
			if (hit.collider.gameObject.name == "Resume")
			{
				audio.PlayOneShot (buttonsound);
				// pause is assigned only in the Pause branch, so this relies on Pause having been
				// pressed earlier.
				pause.SetActive(true);
				// TweenMove restores time and clears gameover, so tiles can move again.
				TweenMove();
			}
			//Reset
			if (hit.collider.gameObject.name == "Reset")
			{
				audio.PlayOneShot (buttonsound);
				// TweenMove sets timeScale to 1 first; without that, the WaitForSeconds in
				// ResetDelay would never finish after a win or pause.
				TweenMove();
				StartCoroutine(ResetDelay(0.5f));
			}
			//Pause
			if (hit.collider.gameObject.name == "Pause")
			{
				audio.PlayOneShot (buttonsound);
				// Looked up before it is deactivated, because Find skips inactive objects.
				pause = GameObject.Find ("Pause");
				pause.SetActive (false);
				gameover = true;
				// These colliders stay off until PauseDelay re-enables them after the panel
				// arrives, so the buttons can't be pressed mid-slide.
				GameObject.Find("Resume").GetComponent <BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent <BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent <BoxCollider>().enabled = false;

				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f),1);
				iTween.MoveTo(fullpic, new Vector2(0f, 0f),1);
				iTween.MoveTo(resume, new Vector2(0f, -3.8f),1);
				iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f),1);
				iTween.MoveTo(home, new Vector2(1.8f, -3.8f),1);

				// Started by name with one argument. After 1 second of scaled time, the same
				// length as the tweens, it freezes time.
				StartCoroutine("PauseDelay", 1f);
			}
			//Home
			if (hit.collider.gameObject.name == "Home")
			{
				audio.PlayOneShot (buttonsound);
				Application.LoadLevel ("MainMenu");
			}

			// The same release may also have hit a button; this branch acts only on tiles tagged
			// Puzzle and only while gameover is clear.
			if (tile1position == new Vector2 (-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gameover)
			{
				audio.PlayOneShot (tilesound);
				// The clicked tile takes the blank's cell and the blank takes the tile's old cell.
				// For example, a tile at (0,1.68) and the blank at (-1.68,1.68) trade places.
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;

				//Move count
				GameObject.FindWithTag("MainCamera").GetComponent <MovesCount>().MoveCount();
			}
		}
	}
	
	/// <summary>
	/// Slides the pause panel, full picture and menu buttons off-screen over 1 second. Time must
	/// run for the tweens to play, so timeScale goes to 1 first.
	/// </summary>
	void TweenMove()
	{
		Time.timeScale =1;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5f, 2.9f), 1);
		iTween.MoveTo(fullpic, new Vector2(0f, 8f), 1);
		iTween.MoveTo(resume, new Vector2(0f, -6f), 1);
		iTween.MoveTo(restart, new Vector2(-5f, -3.8f), 1);
		iTween.MoveTo(home, new Vector2(5f, -3.8f), 1);
	}
	
	/// <summary>
	/// Paints tiles 2 to 9 for scramble rand, and each case is the layout that its win check in
	/// Update expects to be undone. A value outside 0 to 4 would leave the sprites as the scene set
	/// them.
	/// </summary>
	void SpritesRandom()
	{
		switch (rand)
		{
			case 0:
				tile2.GetComponent <SpriteRenderer>().sprite = s5;
				tile3.GetComponent <SpriteRenderer>().sprite = s9;
				tile4.GetComponent <SpriteRenderer>().sprite = s6;
				tile5.GetComponent <SpriteRenderer>().sprite = s4;
				tile6.GetComponent <SpriteRenderer>().sprite = s2;
				tile7.GetComponent <SpriteRenderer>().sprite = s8;
				tile8.GetComponent <SpriteRenderer>().sprite = s3;
				tile9.GetComponent <SpriteRenderer>().sprite = s7;
				break;
	
			case 1:
				tile2.GetComponent <SpriteRenderer>().sprite = s3;
				tile3.GetComponent <SpriteRenderer>().sprite = s6;
				tile4.GetComponent <SpriteRenderer>().sprite = s9;
				tile5.GetComponent <SpriteRenderer>().sprite = s5;
				tile6.GetComponent <SpriteRenderer>().sprite = s7;
				tile7.GetComponent <SpriteRenderer>().sprite = s8;
				tile8.GetComponent <SpriteRenderer>().sprite = s4;
				tile9.GetComponent <SpriteRenderer>().sprite = s2;
				break;
	
			case 2:
				tile2.GetComponent <SpriteRenderer>().sprite = s7;
				tile3.GetComponent <SpriteRenderer>().sprite = s2;
				tile4.GetComponent <SpriteRenderer>().sprite = s3;
				tile5.GetComponent <SpriteRenderer>().sprite = s9;
				tile6.GetComponent <SpriteRenderer>().sprite = s4;
				tile7.GetComponent <SpriteRenderer>().sprite = s8;
				tile8.GetComponent <SpriteRenderer>().sprite = s6;
				tile9.GetComponent <SpriteRenderer>().sprite = s5;
				break;
	
			case 3:
				tile2.GetComponent <SpriteRenderer>().sprite = s9;
				tile3.GetComponent <SpriteRenderer>().sprite = s8;
				tile4.GetComponent <SpriteRenderer>().sprite = s6;
				tile5.GetComponent <SpriteRenderer>().sprite = s7;
				tile6.GetComponent <SpriteRenderer>().sprite = s5;
				tile7.GetComponent <SpriteRenderer>().sprite = s3;
				tile8.GetComponent <SpriteRenderer>().sprite = s4;
				tile9.GetComponent <SpriteRenderer>().sprite = s2;
				break;

			case 4:
				tile2.GetComponent <SpriteRenderer>().sprite = s2;
				tile3.GetComponent <SpriteRenderer>().sprite = s4;
				tile4.GetComponent <SpriteRenderer>().sprite = s6;
				tile5.GetComponent <SpriteRenderer>().sprite = s8;
				tile6.GetComponent <SpriteRenderer>().sprite = s9;
				tile7.GetComponent <SpriteRenderer>().sprite = s7;
				tile8.GetComponent <SpriteRenderer>().sprite = s5;
				tile9.GetComponent <SpriteRenderer>().sprite = s3;
				break;
		}
	}

	//If the level is completed dont getting old tile orientation
	void PositionReset()
	{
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
	/// Cells 2 (0,1.68) and 4 (-1.68,0) are the only neighbours of the blank in cell 1. Tiles there
	/// get colliders and every other tile loses its collider, so it can't be raycast.
	/// </summary>
	void Tile1PositionCheck()
	{
			if (tile2position == new Vector2 (0, 1.68f) || tile2position == new Vector2(-1.68f,0))
			{
				tile2.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile2.GetComponent <BoxCollider>().enabled = false;
			}

			if (tile3position == new Vector2 (0, 1.68f) || tile3position == new Vector2(-1.68f,0))
			{
				tile3.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile3.GetComponent <BoxCollider>().enabled = false;
			}

			if (tile4position == new Vector2 (0, 1.68f) || tile4position == new Vector2(-1.68f,0))
			{
				tile4.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile4.GetComponent <BoxCollider>().enabled = false;
			}

			if (tile5position == new Vector2 (0, 1.68f) || tile5position == new Vector2(-1.68f,0))
			{
				tile5.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile5.GetComponent <BoxCollider>().enabled = false;
			}
			if (tile6position == new Vector2 (0, 1.68f) || tile6position == new Vector2(-1.68f,0))
			{
				tile6.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile6.GetComponent <BoxCollider>().enabled = false;
			}
			if (tile7position == new Vector2 (0, 1.68f) || tile7position == new Vector2(-1.68f,0))
			{
				tile7.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile7.GetComponent <BoxCollider>().enabled = false;
			}
			if (tile8position == new Vector2 (0, 1.68f) || tile8position == new Vector2(-1.68f,0))
			{
				tile8.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile8.GetComponent <BoxCollider>().enabled = false;
			}
			if (tile9position == new Vector2 (0, 1.68f) || tile9position == new Vector2(-1.68f,0))
			{
				tile9.GetComponent <BoxCollider>().enabled = true;
			}
			else
			{
				tile9.GetComponent <BoxCollider>().enabled = false;
			}
	}

	/// <summary>
	/// Reloading the current scene rebuilds the board, and Start runs again and draws rand afresh.
	/// </summary>
	IEnumerator ResetDelay (float f)
	{
		yield return new WaitForSeconds (f);
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Runs once the panel's 1-second tween has ended. Freezing time then keeps the panel in place,
	/// and only now are the menu buttons made clickable.
	/// </summary>
	IEnumerator PauseDelay (float f)
	{
		yield return new WaitForSeconds (f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent <BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent <BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent <BoxCollider>().enabled = true;
	}
}
