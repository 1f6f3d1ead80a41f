/*
 * Runs a 3×3 sliding-tile puzzle with a pause menu. This component handles the moves made while
 * tile1 sits in the top-left cell; tile1 is the piece that trades places with a clicked neighbour
 * and gets no sprite here. Start picks one of five scrambled layouts and gives tiles 2–9 matching
 * sprites. Each Update checks the stored positions against that layout's solved arrangement,
 * reports the move count to GokuMovesCount on the camera, then dispatches a mouse-release raycast
 * by the hit object's name or tag. GokuMoveObject2 reads the public gameover flag from this
 * component on the MainCamera-tagged object, so pausing blocks its tile moves too.
 */
using UnityEngine;
using System.Collections;


public class GokuMoveObject1 : MonoBehaviour 
{
	/// <summary>
	/// Grid cells are 1.68 units apart and centred on the origin, so every x and y is -1.68, 0 or
	/// 1.68; PositionReset shows cells 1–9 in reading order.
	/// </summary>
	public GameObject tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9; 
	private RaycastHit hit;                    
	private bool check;	                     
	public Vector2 temp1;				
	/// <summary>
	/// Vector2 copies of the tile positions, with z dropped; the completion checks in Update read
	/// the values stored on the previous frame.
	/// </summary>
	private Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	//sprite random
	private Sprite s1, s2, s3, s4, s5, s6, s7, s8, s9;
	/// <summary>
	/// Index 0–4 of the scramble layout; it selects both the sprite permutation in SpritesRandom
	/// and the matching completion check in Update.
	/// </summary>
	private int rand;
	private int randCheck;
	//moves
	private int movescount;
	/// <summary>
	/// True while the pause menu is open; it blocks tile moves here and in GokuMoveObject2, and
	/// TweenMove clears it.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Assigned only when the Pause button is clicked, because GameObject.Find cannot locate the
	/// object again once it is deactivated; Resume uses this reference to show it again.
	/// </summary>
	private GameObject pause;
	public GameObject fullpic, resume, restart, home, gamepaused;
	//clip
	public AudioClip buttonsound, tilesound;
	
	void Start () 
	{
		// Time.timeScale is global and survives scene loads, so a scene entered after pausing
		// would otherwise start frozen.
		Time.timeScale = 1;
		// Only sprites 2–9 are loaded, so tile1 is never given a sprite.
		s2 = Resources.Load<Sprite>("Goku SS3/Goku SS3 2");
		s3 = Resources.Load<Sprite>("Goku SS3/Goku SS3 3");
		s4 = Resources.Load<Sprite>("Goku SS3/Goku SS3 4");
		s5 = Resources.Load<Sprite>("Goku SS3/Goku SS3 5");
		s6 = Resources.Load<Sprite>("Goku SS3/Goku SS3 6");
		s7 = Resources.Load<Sprite>("Goku SS3/Goku SS3 7");
		s8 = Resources.Load<Sprite>("Goku SS3/Goku SS3 8");
		s9 = Resources.Load<Sprite>("Goku SS3/Goku SS3 9");
		// With int arguments Random.Range excludes the upper bound, so rand is 0 to 4, one value
		// per layout below.
		rand = Random.Range(0, 5);
		SpritesRandom();
	}
		
	void Update () 
	{
		// GokuMovesCount.MoveCount increments this count, and it is read fresh each frame, so
		// MaxScore receives the total as of this frame.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().count;
		print("moves: " + movescount);
		//1
		if(rand == 0 && tile2position == new Vector2(0f, 0f)
		&& tile3position == new Vector2(1.68f, -1.68f) && tile4position == new Vector2(1.68f, 0f) 
		&& tile5position == new Vector2(-1.68f, 0f) && tile6position == new Vector2(0f, 1.68f) 
		&& tile7position == new Vector2(0f, -1.68f) && tile8position == new Vector2(1.68f, 1.68f) 
		&& tile9position == new Vector2(-1.68f, -1.68f))
		{
			// Layout 0 is solved when each sprite sN sits in cell N. For example, tile2 carries s5
			// and must reach (0,0), the fifth cell, and tile3 carries s9 and must reach
			// (1.68,-1.68), the ninth. With cells 2–9 filled, tile1 is left top-left. This block
			// runs on every frame while the layout holds.
			print("Random 0 Completed...");
			// MaxScore updates Highscore on GokuMovesCount, and that value is then stored in
			// PlayerPrefs under GokuMaxScore.
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("GokuMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().Highscore);
		}
		//2
		if(rand == 1 && tile2position == new Vector2(1.68f, 1.68f)
		&& tile3position == new Vector2(1.68f, 0f) && tile4position == new Vector2(1.68f, -1.68f) 
		&& tile5position == new Vector2(0, 0f) && tile6position == new Vector2(-1.68f, -1.68f) 
		&& tile7position == new Vector2(0f, -1.68f) && tile8position == new Vector2(-1.68f, 0) 
		&& tile9position == new Vector2(0, 1.68f))
		{
			// Same test for layout 1, matching SpritesRandom case 1: tile9 carries s2 and must be
			// at (0,1.68), cell 2.
			print("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("GokuMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().Highscore);
		}
		//3
		if(rand == 2 && tile2position == new Vector2(-1.68f, -1.68f)
		&& tile3position == new Vector2(0f, 1.68f) && tile4position == new Vector2(1.68f, 1.68f) 
		&& tile5position == new Vector2(1.68f, -1.68f) && tile6position == new Vector2(-1.68f, 0f) 
		&& tile7position == new Vector2(0f, -1.68f) && tile8position == new Vector2(1.68f, 0f) 
		&& tile9position == new Vector2(0f, 0f))
		{
			print("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("GokuMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().Highscore);
		}
		//4
		if(rand == 3 && tile2position == new Vector2(1.68f, -1.68f)
		&& tile3position == new Vector2(0f, -1.68f) && tile4position == new Vector2(1.68f, 0f) 
		&& tile5position == new Vector2(-1.68f, -1.68f) && tile6position == new Vector2(0f, 0f) 
		&& tile7position == new Vector2(1.68f, 1.68f) && tile8position == new Vector2(-1.68f, 0f) 
		&& tile9position == new Vector2(0f, 1.68f))
		{
			print("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("GokuMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().Highscore);
		}
		//5
		if(rand == 4 && tile2position == new Vector2(0f, 1.68f)
		&& tile3position == new Vector2(-1.68f, 0f) && tile4position == new Vector2(1.68f, 0f) 
		&& tile5position == new Vector2(0f, -1.68f) && tile6position == new Vector2(1.68f, -1.68f) 
		&& tile7position == new Vector2(-1.68f, -1.68f) && tile8position == new Vector2(0f, 0f) 
		&& tile9position == new Vector2(1.68f, 1.68f))
		{
			// Layout 4 check: tile2 carries s2 and tile8 carries s5, so they must sit at (0,1.68)
			// and (0,0).
			print("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("GokuMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().Highscore);
		}

		// Refreshed after the completion checks, so those checks lag one frame behind the latest
		// move; on the first frame every stored position is zero, which matches no layout.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// This component sets tile colliders only while tile1 is top-left; GokuMoveObject2 does
		// the same for the top-middle cell.
		if(tile1position == new Vector2(-1.68f, 1.68f)) 
		{	
			Tile1PositionCheck();        
		}
		
		// hit holds a valid result only when check is true, and disabled colliders are never hit,
		// which limits clicks to the neighbours that Tile1PositionCheck enabled.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		if(check && Input.GetMouseButtonUp(0))
		{
			// Menu buttons are matched by object name, so these strings must match the scene
			// objects.
			if(hit.collider.gameObject.name == "Resume")
			{
				audio.PlayOneShot(buttonsound);
				// Shows the Pause button again, which was hidden when the menu opened.
				pause.SetActive(true);
				TweenMove();
			}
			if(hit.collider.gameObject.name == "Reset")
			{
				audio.PlayOneShot(buttonsound);
				TweenMove();
				// TweenMove has already set timeScale back to 1; WaitForSeconds runs on scaled
				// time, so under a frozen pause this reload would never fire.
				StartCoroutine(ResetDelay(0.5f));
			}
			if(hit.collider.gameObject.name == "Pause")
			{
				audio.PlayOneShot(buttonsound);
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				// Blocks tile moves immediately, before time is frozen a second later.
				gameover = true;
				// The buttons stay unclickable while the menu slides in; PauseDelay enables them
				// again.
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f), 1f);
				iTween.MoveTo(fullpic, new Vector2(0f, 0f), 1f);
				iTween.MoveTo(resume, new Vector2(0f, -3.8f), 1f);
				iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f), 1f);
				iTween.MoveTo(home, new Vector2(1.8f, -3.8f), 1f);
				// The 1-second delay matches the tween durations, so the menu finishes moving
				// before PauseDelay freezes time.
				StartCoroutine("PauseDelay", 1f);
			}
			if(hit.collider.gameObject.name == "Home")
			{
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			// Swap: the clicked tile takes tile1's cell and tile1 takes the clicked tile's. For
			// example, tile1 at (-1.68,1.68) and a clicked tile at (0,1.68) trade places, which
			// leaves tile1 top-middle, where GokuMoveObject2 takes over.
			if(tile1position == new Vector2(-1.68f, 1.68f) && (hit.collider.gameObject.tag == "Puzzle") && !gameover)
			{
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				// Each swap counts as one move; Update reads the new total on the next frame.
				GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MoveCount();
			}
		}
	}

	/// <summary>
	/// Closes the pause menu by sliding its parts off-screen over 1 second, and restores time and
	/// tile input; both Resume and Reset use it.
	/// </summary>
	void TweenMove()
	{
		Time.timeScale = 1;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5f, 2.9f), 1f);
		iTween.MoveTo(fullpic, new Vector2(0f, 8f), 1f);
		iTween.MoveTo(resume, new Vector2(0f, -6f), 1f);
		iTween.MoveTo(restart, new Vector2(-5f, -3.8f), 1f);
		iTween.MoveTo(home, new Vector2(5f, -3.8f), 1f);
	}

	/// <summary>
	/// Chooses the sprites so that each sprite sN belongs in cell N. For example, case 0 gives
	/// tile6 s2, and the layout-0 check wants tile6 at (0,1.68), which is cell 2.
	/// </summary>
	void SpritesRandom()
	{
		switch (rand)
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
		}
	}
	
	/// <summary>
	/// Places each tile in its own cell, tile N in cell N, reading from top-left to bottom-right.
	/// </summary>
	void PositionReset()
	{
		tile1.transform.position = new Vector2(-1.68f, 1.68f);
		tile2.transform.position = new Vector2(0f, 1.68f);
		tile3.transform.position = new Vector2(1.68f, 1.68f);
		tile4.transform.position = new Vector2(-1.68f, 0f);
		tile5.transform.position = new Vector2(0f, 0f);
		tile6.transform.position = new Vector2(1.68f, 0f);
		tile7.transform.position = new Vector2(-1.68f, -1.68f);
		tile8.transform.position = new Vector2(0f, -1.68f);
		tile9.transform.position = new Vector2(1.68f, -1.68f);
	}

	/// <summary>
	/// Enables the colliders of whichever tiles sit in the two cells beside top-left, (0,1.68) and
	/// (-1.68,0), and disables the rest. For example, a tile at (0,0) is diagonal to top-left and
	/// cannot be clicked.
	/// </summary>
	void Tile1PositionCheck()
	{
		if(tile2position == new Vector2(0f, 1.68f) || tile2position == new Vector2(-1.68f, 0f))
		{	tile2.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile2.GetComponent<BoxCollider>().enabled = false; }
		if(tile3position == new Vector2(0f, 1.68f) || tile3position == new Vector2(-1.68f, 0f))
		{tile3.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile3.GetComponent<BoxCollider>().enabled = false;}
		if(tile4position == new Vector2(0f, 1.68f) || tile4position == new Vector2(-1.68f, 0f))
		{tile4.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile4.GetComponent<BoxCollider>().enabled = false;}
		if(tile5position == new Vector2(0f, 1.68f) || tile5position == new Vector2(-1.68f, 0f))
		{tile5.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile5.GetComponent<BoxCollider>().enabled = false;}
		if(tile6position == new Vector2(0f, 1.68f) || tile6position == new Vector2(-1.68f, 0f))
		{tile6.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile6.GetComponent<BoxCollider>().enabled = false;}
		if(tile7position == new Vector2(0f, 1.68f) || tile7position == new Vector2(-1.68f, 0f))
		{tile7.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile7.GetComponent<BoxCollider>().enabled = false;}
		if(tile8position == new Vector2(0f, 1.68f) || tile8position == new Vector2(-1.68f, 0f))
		{tile8.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile8.GetComponent<BoxCollider>().enabled = false;}
		if(tile9position == new Vector2(0f, 1.68f) || tile9position == new Vector2(-1.68f, 0f))
		{	tile9.GetComponent<BoxCollider>().enabled = true;   }
		else
		{tile9.GetComponent<BoxCollider>().enabled = false;}
	}
	
	/// <summary>
	/// Reloads the current scene by index after f seconds, which runs Start again and so draws a
	/// new random layout.
	/// </summary>
	IEnumerator ResetDelay (float f)
	{
		yield return new WaitForSeconds(f);
		Application.LoadLevel (Application.loadedLevel);
	}
	/// <summary>
	/// Runs once the menu tweens have finished: it freezes time and makes the three menu buttons
	/// clickable again, while gameover keeps the tiles blocked.
	/// </summary>
	IEnumerator PauseDelay (float f)
	{
		yield return new WaitForSeconds(f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
