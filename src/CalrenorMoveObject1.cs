/*
 * Runs one scene of a 3x3 sliding picture puzzle. Start picks one of five sprite layouts. Each
 * Update then tests that layout's win pattern, refreshes cached tile positions and sets which
 * tiles can be tapped, then handles a click on a menu button or a tile. This class swaps tiles
 * only while tile1 is on the top-left cell; the top-middle cell is handled by CalrenorMoveObject2.
 * Time.timeScale is switched between 0 and 1 to freeze and resume play, and move counts and the
 * best score live in a CalrenorMovesCount on the MainCamera object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the 3x3 puzzle on a grid of 1.68 units, with cells at -1.68, 0 and 1.68 on each axis.
/// tile1 is the empty slot; a tap swaps the tapped tile's position with tile1's. This script also
/// runs the pause menu and sets gameover, which CalrenorMoveObject2 reads from the MainCamera
/// object.
/// </summary>
public class CalrenorMoveObject1 : MonoBehaviour {

	/// <summary>
	/// Result of the per-frame raycast from the mouse position; hit is only read when check is
	/// true.
	/// </summary>
	private RaycastHit hit;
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
	/// Holds the tapped tile's old position during a swap, so tile1 can be moved there after the
	/// tapped tile takes tile1's cell.
	/// </summary>
	public Vector2 temp1;
	
	/// <summary>
	/// Copies of the tiles' positions, refreshed in Update after the win checks, so those checks
	/// see the previous frame's values.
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
	/// Index of the starting layout, 0 to 4; it picks both the sprites in SpritesRandom and the win
	/// pattern tested in Update.
	/// </summary>
	private int rand;
	private int randCheck;
	private int movescount;
	
	/// <summary>
	/// True while the pause menu is shown or after a win; while it is true, tile taps are ignored
	/// here and in CalrenorMoveObject2.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Set on the first frame a win is seen, so time is frozen only once; without it the win block
	/// would freeze time again every frame after Pause or Resume sets it back to 1.
	/// </summary>
	private bool completed;
	public GameObject fullpic;
	public GameObject resume;
	public GameObject restart;
	public GameObject home;
	public GameObject gamepaused;
	public AudioClip buttonsound;
	public AudioClip tilesound;
	
	/// <summary>
	/// Keeps the Pause button while it is inactive, because GameObject.Find does not return
	/// inactive objects and Resume must switch it back on.
	/// </summary>
	private GameObject pause;
	
	void Start () {
		// Time.timeScale is global and survives scene loads, so a scene entered from a paused or
		// won state would otherwise start frozen.
		Time.timeScale = 1;
		
		s2 = Resources.Load<Sprite>("Calrenor/Calrenor 2");
		s3 = Resources.Load<Sprite>("Calrenor/Calrenor 3");
		s4 = Resources.Load<Sprite>("Calrenor/Calrenor 4");
		s5 = Resources.Load<Sprite>("Calrenor/Calrenor 5");
		s6 = Resources.Load<Sprite>("Calrenor/Calrenor 6");
		s7 = Resources.Load<Sprite>("Calrenor/Calrenor 7");
		s8 = Resources.Load<Sprite>("Calrenor/Calrenor 8");
		s9 = Resources.Load<Sprite>("Calrenor/Calrenor 9");
		
		// Random.Range with int arguments excludes the upper bound, so rand is 0, 1, 2, 3 or 4,
		// one per case in SpritesRandom and per win block below.
		rand = Random.Range(0,5);
		SpritesRandom();		
	}
	
	void Update () {
		
		// The move count is read each frame so the win blocks can pass the current value to
		// MaxScore.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().count;
		print ("moves: "+movescount);
		
		// Win test for layout 0: each tile must sit on the cell numbered like its sprite, counting
		// cells row by row from the top-left as in PositionReset. Here tile2 shows s5 and must be
		// at (0,0), cell 5; tile3 shows s9 and must be at (1.68,-1.68), cell 9. With tiles 2 to 9
		// on cells 2 to 9, tile1 is left on cell 1, so it needs no test.
		if(rand==0 && tile2position == new Vector2(0.0f,0.0f) && tile3position == new Vector2(1.68f,-1.68f) && tile4position == new Vector2(1.68f,0f)
		   && tile5position == new Vector2(-1.68f,0.0f) && tile6position == new Vector2(0.0f,1.68f) && tile7position == new Vector2(0.0f,-1.68f)
		   && tile8position == new Vector2(1.68f,1.68f) && tile9position == new Vector2(-1.68f,-1.68f))
		{
			print("Random 0 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MaxScore(movescount);
			// Saves the best score as MaxScore left it.
			PlayerPrefs.SetInt("CalrenorMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().Highscore);
			gameover = true;
			// gameover is set again on every frame the pattern still matches, so taps stay blocked
			// even after Resume clears it.
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Layouts 1 to 4 follow the same rule with their own sprites; layout 1 gives tile2 s3, so
		// tile2 must be at (1.68,1.68), cell 3.
		if(rand==1 && tile2position == new Vector2(1.68f,1.68f) && tile3position == new Vector2(1.68f,0f) && tile4position == new Vector2(1.68f,-1.68f)
		   && tile5position == new Vector2(0.0f,0.0f) && tile6position == new Vector2(-1.68f,-1.68f) && tile7position == new Vector2(0.0f,-1.68f)
		   && tile8position == new Vector2(-1.68f,0.0f) && tile9position == new Vector2(0.0f,1.68f))
		{
			print("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("CalrenorMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand==2 && tile2position == new Vector2(-1.68f,-1.68f) && tile3position == new Vector2(0.0f,1.68f) && tile4position == new Vector2(1.68f,1.68f)
		   && tile5position == new Vector2(1.68f,-1.68f) && tile6position == new Vector2(-1.68f,0f) && tile7position == new Vector2(0.0f,-1.68f)
		   && tile8position == new Vector2(1.68f,0f) && tile9position == new Vector2(0.0f,0.0f))
		{
			print("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("CalrenorMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand==3 && tile2position == new Vector2(1.68f,-1.68f) && tile3position == new Vector2(0.0f,-1.68f) && tile4position == new Vector2(1.68f,0f)
		   && tile5position == new Vector2(-1.68f,-1.68f) && tile6position == new Vector2(0.0f,0.0f) && tile7position == new Vector2(1.68f,1.68f)
		   && tile8position == new Vector2(-1.68f,0.0f) && tile9position == new Vector2(0.0f,1.68f))
		{
			print("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("CalrenorMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand==4 && tile2position == new Vector2(0.0f,1.68f) && tile3position == new Vector2(-1.68f,0f) && tile4position == new Vector2(1.68f,0f)
		   && tile5position == new Vector2(0.0f,-1.68f) && tile6position == new Vector2(1.68f,-1.68f) && tile7position == new Vector2(-1.68f,-1.68f)
		   && tile8position == new Vector2(0.0f,0.0f) && tile9position == new Vector2(1.68f,1.68f))
		{
			print("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("CalrenorMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
			
		// Colliders are set here only while tile1 is at the top-left cell; at top-middle
		// CalrenorMoveObject2 sets them instead.
		if(tile1position == new Vector2(-1.68f,1.68f))
		{
			Tile1PositionCheck();
		}
		
		// A tile whose collider is off cannot be hit, so only tiles next to the empty cell can
		// produce a Puzzle hit below.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		if(check && Input.GetMouseButtonUp(0))
		{
			// Shows the Pause button hidden by the Pause branch and slides the menu out; TweenMove
			// also clears gameover so taps work again.
			if(hit.collider.gameObject.name == "Resume")
			{
				audio.PlayOneShot(buttonsound);
				pause.SetActive(true);
				
				TweenMove();
			}
			
			// TweenMove sets the time scale to 1 first, which WaitForSeconds in ResetDelay needs
			// because it counts scaled time; the scene reloads half a second later.
			if(hit.collider.gameObject.name == "Reset")
			{
				audio.PlayOneShot(buttonsound);
				TweenMove();
				
				StartCoroutine(ResetDelay(0.5f));
			}
			
			// The menu buttons' colliders stay off while the panel slides in for one second;
			// PauseDelay then freezes time and turns them back on.
			if(hit.collider.gameObject.name == "Pause")
			{
				audio.PlayOneShot(buttonsound);
				
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				
				gameover = true;
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				iTween.MoveTo(gamepaused, new Vector2(-0.15f,2.9f), 1f);
				iTween.MoveTo(fullpic, new Vector2(0f,0f), 1f);
				iTween.MoveTo(resume, new Vector2(0f,-3.8f), 1f);
				iTween.MoveTo(restart, new Vector2(-1.8f,-3.8f), 1f);
				iTween.MoveTo(home, new Vector2(1.8f,-3.8f), 1f);
				
				StartCoroutine("PauseDelay",1f);
			}
			
			if(hit.collider.gameObject.name == "Home")
			{
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			
			// Swaps the tapped tile with the empty slot through temp1. Example: tile1 at
			// (-1.68,1.68), tap the tile at (0,1.68); afterwards that tile is at (-1.68,1.68) and
			// tile1 at (0,1.68). Each swap adds one move.
			if(tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && gameover==false)
			{
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
			}
		}
	}
	
	/// <summary>
	/// Slides the title, picture and buttons off screen and restores play by setting the time scale
	/// to 1 and clearing gameover.
	/// </summary>
	void TweenMove(){
				
		Time.timeScale = 1;
		gameover = false;
		
		iTween.MoveTo(gamepaused, new Vector2(-5f,2.9f), 1f);
		iTween.MoveTo(fullpic, new Vector2(0f,8f), 1f);
		iTween.MoveTo(resume, new Vector2(0f,-6f), 1f);
		iTween.MoveTo(restart, new Vector2(-5f,-3.8f), 1f);
		iTween.MoveTo(home, new Vector2(5f,-3.8f), 1f);
	}
	
	/// <summary>
	/// Gives tiles 2 to 9 the sprites of the chosen layout; tile1 gets none here. The sprite on
	/// each tile decides the cell it must reach in the matching win block of Update.
	/// </summary>
	void SpritesRandom(){
		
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
		}
	}
	
	/// <summary>
	/// Places the nine tiles row by row from the top-left, tile1 on cell 1 through tile9 on cell 9,
	/// the same numbering the win blocks use.
	/// </summary>
	void PositionReset(){
		
		tile1.transform.position = new Vector2(-1.68f,1.68f);
		tile2.transform.position = new Vector2(0.0f,1.68f);
		tile3.transform.position = new Vector2(1.68f,1.68f);
		tile4.transform.position = new Vector2(-1.68f,0.0f);
		tile5.transform.position = new Vector2(0.0f,0.0f);
		tile6.transform.position = new Vector2(1.68f,0.0f);
		tile7.transform.position = new Vector2(-1.68f,-1.68f);
		tile8.transform.position = new Vector2(0.0f,-1.68f);
		tile9.transform.position = new Vector2(1.68f,-1.68f);
		
	}
	
	/// <summary>
	/// With tile1 at the top-left, its neighbours are (0,1.68) to the right and (-1.68,0) below. A
	/// tile on either of those cells gets its collider on, and every other tile gets it off, so
	/// earlier settings are overwritten.
	/// </summary>
	void Tile1PositionCheck(){
		
		if(tile2position == new Vector2(0.0f,1.68f) || tile2position == new Vector2(-1.68f,0.0f))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(0.0f,1.68f) || tile3position == new Vector2(-1.68f,0.0f))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(0.0f,1.68f) || tile4position == new Vector2(-1.68f,0.0f))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(0.0f,1.68f) || tile5position == new Vector2(-1.68f,0.0f))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(0.0f,1.68f) || tile6position == new Vector2(-1.68f,0.0f))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(0.0f,1.68f) || tile7position == new Vector2(-1.68f,0.0f))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(0.0f,1.68f) || tile8position == new Vector2(-1.68f,0.0f))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(0.0f,1.68f) || tile9position == new Vector2(-1.68f,0.0f))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// Waits in scaled time, so it only finishes while the time scale is above 0, then reloads the
	/// current scene by index.
	/// </summary>
	IEnumerator ResetDelay(float f){
		
		yield return new WaitForSeconds(f);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Runs once the one-second slide is done: it freezes time and enables the menu buttons'
	/// colliders again. Update keeps running at time scale 0, so the buttons still respond while
	/// play is frozen.
	/// </summary>
	IEnumerator PauseDelay(float f){
		
		yield return new WaitForSeconds(f);
		Time.timeScale = 0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
		
	}
}
