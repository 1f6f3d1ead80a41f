/*
 * Runs one 3x3 sliding-tile picture puzzle and its pause menu. Start picks one of five sprite
 * layouts at random. Each frame, Update checks whether the eight picture tiles sit in the cells
 * that layout needs and refreshes the cached tile positions. While tile1 sits in the top-left
 * cell, it also enables only the colliders of the tiles next to it. A mouse release over a
 * collider either drives the Pause, Resume, Reset or Home buttons or, for a Puzzle-tagged tile,
 * swaps that tile with tile1 and reports a move to BirdMovesCount on the MainCamera-tagged object;
 * the public gameover flag blocks tile moves while paused or after a win.
 */
using UnityEngine;
using System.Collections;

public class BirdMoveObject1 : MonoBehaviour {
	/// <summary>
	/// Filled each frame by the mouse raycast in Update; hit is read only when check is true and
	/// the left button was just released.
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
	/// Holds the clicked tile's position during a swap, so tile1 can take that cell after the tile
	/// has moved into tile1's cell.
	/// </summary>
	public Vector2 temp1;
	/// <summary>
	/// Refreshed from the tile transforms in Update after the win checks, so those checks see the
	/// layout from the previous frame.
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
	/// Sprite n belongs in grid cell n, counted row by row from the top-left, as the win checks in
	/// Update show.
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
	/// Layout index chosen once in Start; it selects both the sprite order in SpritesRandom and the
	/// matching win check in Update.
	/// </summary>
	private int rand;
	private int randCheck;
	private int movescount;
	/// <summary>
	/// True while paused or solved; tile clicks here and in BirdMoveObject2 are ignored while it is
	/// set.
	/// </summary>
	public bool gameover;
	/// <summary>
	/// Set on the first solved frame, so time is frozen only once and a later pause can run time
	/// again without the win check freezing it on the next frame.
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
/// Stored when the Pause button is hidden, because GameObject.Find only returns active objects;
/// Resume shows it again through this reference.
/// </summary>
GameObject pause;
void Start () {
		// timeScale carries over a scene load, so after a pause, a win or a Reset the scene would
		// otherwise start frozen.
		Time.timeScale = 1;
		s2 = Resources.Load<Sprite>("Bird/Bird 2");
		s3 = Resources.Load<Sprite>("Bird/Bird 3");
		s4 = Resources.Load<Sprite>("Bird/Bird 4");
		s5 = Resources.Load<Sprite>("Bird/Bird 5");
		s6 = Resources.Load<Sprite>("Bird/Bird 6");
		s7 = Resources.Load<Sprite>("Bird/Bird 7");
		s8 = Resources.Load<Sprite>("Bird/Bird 8");
		s9 = Resources.Load<Sprite>("Bird/Bird 9");
		// The integer overload excludes the upper bound, giving 0 to 4: one value per case in
		// SpritesRandom and per win check below.
		rand = Random.Range (0,5);
		SpritesRandom();
	}
	
	void Update () {
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().count;
		print ("moves: "+ movescount);
		// Layout 0 is solved when each tile sits in the cell of its sprite's number: tile2 shows
		// Bird 5 and must be at (0,0), the centre cell 5; tile3 shows Bird 9 and must be at
		// (1.68,-1.68), bottom-right cell 9. tile1 is not tested, because the other eight fill
		// every other cell.
		if(rand == 0 && tile2position == new Vector2(0,0) && tile3position == new Vector2(1.68f, -1.68f) && tile4position == new Vector2(1.68f, 0) && tile5position == new Vector2(-1.68f, 0) && tile6position == new Vector2(0, 1.68f) && tile7position == new Vector2(0,-1.68f) && tile8position == new Vector2(1.68f, 1.68f) && tile9position == new Vector2(-1.68f,-1.68f)) {
			print ("Random 0 Completed...");
			// This block runs on every frame the layout stays solved, not only the first, since
			// nothing stops the condition matching again.
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MaxScore(movescount);
			// Saves the best score as MaxScore left it.
			PlayerPrefs.SetInt("BirdMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().Highscore);
			// It is set again on every solved frame, so tiles stay locked even after Resume clears
			// it.
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		// Same pattern for layout 1: tile2 shows Bird 3, so it must reach the top-right cell 3 at
		// (1.68,1.68).
		if(rand == 1 && tile2position == new Vector2(1.68f, 1.68f) && tile3position == new Vector2(1.68f, 0) && tile4position == new Vector2(1.68f, -1.68f) && tile5position == new Vector2(0, 0) && tile6position == new Vector2(-1.68f, -1.68f) && tile7position == new Vector2(0, -1.68f) && tile8position == new Vector2(-1.68f, 0) && tile9position == new Vector2(0, 1.68f)) {
			print ("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("BirdMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand == 2 && tile2position == new Vector2(-1.68f, -1.68f) && tile3position == new Vector2(0, 1.68f) && tile4position == new Vector2(1.68f, 1.68f) && tile5position == new Vector2(1.68f, -1.68f) && tile6position == new Vector2(-1.68f, 0) && tile7position == new Vector2(0, -1.68f) && tile8position == new Vector2(1.68f, 0) && tile9position == new Vector2(0, 0)) {
			print ("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("BirdMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand == 3 && tile2position == new Vector2(1.68f, -1.68f) && tile3position == new Vector2(0, -1.68f) && tile4position == new Vector2(1.68f, 0) && tile5position == new Vector2(-1.68f, -1.68f) && tile6position == new Vector2(0, 0) && tile7position == new Vector2(1.68f, 1.68f) && tile8position == new Vector2(-1.68f, 0) && tile9position == new Vector2(0, 1.68f)) {
			print ("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("BirdMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		if(rand == 4 && tile2position == new Vector2(0, 1.68f) && tile3position == new Vector2(-1.68f, 0) && tile4position == new Vector2(1.68f, 0) && tile5position == new Vector2(0, -1.68f) && tile6position == new Vector2(1.68f, -1.68f) && tile7position == new Vector2(-1.68f, -1.68f) && tile8position == new Vector2(0, 0) && tile9position == new Vector2(1.68f, 1.68f)) {
			print ("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("BirdMaxScore", GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().Highscore);
			gameover = true;
			if (!completed) Time.timeScale = 0;
			completed = true;
		}
		
		// Converting the Vector3 to a Vector2 drops z, so cells are matched on x and y only.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;		
		// This script manages colliders only while tile1 is in the top-left cell; BirdMoveObject2
		// does the same for the top-middle cell.
		if(tile1position == new Vector2(-1.68f, 1.68f)) {		
			Tile1PositionCheck();			
		}
		
		// The raycast runs every frame, but its result is acted on only in the frame the left
		// button is released.
		check = Physics.Raycast((Camera.main.ScreenPointToRay(Input.mousePosition)), out hit);
			
		if(check && Input.GetMouseButtonUp(0)) {
			
			// TweenMove restarts time and clears gameover; the Pause button comes back through the
			// reference stored when it was hidden.
			if(hit.collider.gameObject.name == "Resume") { 
				audio.PlayOneShot(buttonsound);
				pause.SetActive(true);
				TweenMove();				
			}

			if(hit.collider.gameObject.name == "Reset") {  
				audio.PlayOneShot(buttonsound);
				TweenMove();
				// TweenMove has already set timeScale to 1, so the WaitForSeconds in ResetDelay,
				// which counts scaled time, can run out and the scene reloads after half a second.
				StartCoroutine(ResetDelay(0.5f));
			}

			if(hit.collider.gameObject.name == "Pause") {
				audio.PlayOneShot(buttonsound);				
				pause = GameObject.Find("Pause");				
				pause.SetActive(false);				
				// This blocks tile swaps while the panel is shown.
				gameover = true;
				// The menu colliders stay off until PauseDelay turns them back on, so the buttons
				// can't be hit while they are still sliding in.
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale = 1;
				iTween.MoveTo(gamepaused, new Vector2(-0.15f, 2.9f), 1f);
				iTween.MoveTo(fullpic, new Vector2(0, 0), 1f);
				iTween.MoveTo(resume, new Vector2(0, -3.8f), 1f);
				iTween.MoveTo(restart, new Vector2(-1.8f, -3.8f), 1f);
				iTween.MoveTo(home, new Vector2(1.8f, -3.8f), 1f);
				// PauseDelay waits the same 1 second the tweens take, then freezes time and turns
				// the button colliders back on.
				StartCoroutine("PauseDelay",1f);
			}

			if(hit.collider.gameObject.name == "Home") { 
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			
			// Tile1PositionCheck, run earlier this frame, leaves colliders on only for tiles next
			// to the top-left cell, so each swap is a one-cell slide. Example: a tile at (0,1.68)
			// is hit, temp1 takes (0,1.68), the tile moves to (-1.68,1.68) and tile1 moves to
			// (0,1.68).
			if(tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gameover) {
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;							
				// Assigning a Vector2 to the position sets z to 0.
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position =  tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount>().MoveCount();
			}
		}
	}

	/// <summary>
	/// Slides the pause panel, picture and buttons off screen over one second. timeScale goes back
	/// to 1 so the tweens can move, and gameover is cleared so tiles can be clicked again.
	/// </summary>
	void TweenMove(){
		Time.timeScale = 1;
		gameover = false;
		iTween.MoveTo(gamepaused, new Vector2(-5f, 2.9f), 1f);
		iTween.MoveTo(fullpic, new Vector2(0, 8), 1f);
		iTween.MoveTo(resume, new Vector2(0, -6f), 1f);
		iTween.MoveTo(restart, new Vector2(-5f, -3.8f), 1f);
		iTween.MoveTo(home, new Vector2(5f, -3.8f), 1f);
	}
	
	/// <summary>
	/// Gives Bird 2 to Bird 9 to tiles 2 to 9 in one of five fixed orders; each order is paired
	/// with a win check in Update that needs every sprite in its numbered cell.
	/// </summary>
	void SpritesRandom() {
		switch(rand) {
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
	/// Places tile1 to tile9 in cells 1 to 9 row by row, with a 1.68 step, from (-1.68,1.68) at
	/// top-left to (1.68,-1.68) at bottom-right.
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
	/// With tile1 in the top-left cell, enables the collider of any tile at (0,1.68) or (-1.68,0),
	/// the two cells next to it, and disables every other tile's collider. The raycast in Update
	/// can therefore only hit a tile that may slide.
	/// </summary>
	void Tile1PositionCheck()
	{
		if(tile2position == new Vector2(0, 1.68f) || tile2position == new Vector2(-1.68f, 0))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(0, 1.68f) || tile3position == new Vector2(-1.68f, 0))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(0, 1.68f) || tile4position == new Vector2(-1.68f, 0))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(0, 1.68f) || tile5position == new Vector2(-1.68f, 0))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(0, 1.68f) || tile6position == new Vector2(-1.68f, 0))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(0, 1.68f) || tile7position == new Vector2(-1.68f, 0))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(0, 1.68f) || tile8position == new Vector2(-1.68f, 0))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(0, 1.68f) || tile9position == new Vector2(-1.68f, 0))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// Reloads the current scene after f seconds of scaled time; Start then resets timeScale and
	/// draws a new layout.
	/// </summary>
	IEnumerator ResetDelay(float f) 
	{		
		yield return new WaitForSeconds(f);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Freezing time only after the wait lets the pause panel finish its 1-second slide first.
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
