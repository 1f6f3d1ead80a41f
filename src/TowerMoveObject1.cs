/*
 * Runs a 3x3 sliding-tile picture puzzle on a grid with 1.68 units between cells, where this
 * script gives tile1 no sprite and swaps it with clicked neighbors. Start picks one of five
 * layouts, and SpritesRandom deals the Tower sprites to tiles 2 to 9 to match it. Each Update
 * tests for a win, caches every tile position, enables colliders on the tiles beside tile1 when
 * tile1 is in the top-left cell, and handles clicks on tiles and on the pause panel's buttons.
 * Each swap is reported to TowerMovesCount on the main camera. The gameover flag is set by a win
 * or by opening the pause panel; it blocks tile moves here and is read by TowerMoveObject2, which
 * handles tile1 in the top-middle cell.
 */
using UnityEngine;
using System.Collections;

public class TowerMoveObject1 : MonoBehaviour {
	
	private RaycastHit hit;
	private bool check;
	
	/// <summary>
	/// tile1 is swapped with a clicked neighbor; tiles 2 to 9 receive the sprites chosen by
	/// SpritesRandom.
	/// </summary>
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp1;
	
	/// <summary>
	/// Cached tile positions; the Vector3-to-Vector2 conversion drops z.
	/// </summary>
	private Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;
	
	/// <summary>
	/// Sprites for cells 2 to 9 of the solved picture, numbered in reading order.
	/// </summary>
	private Sprite s1,s2,s3,s4,s5,s6,s7,s8,s9;
	
	/// <summary>
	/// rand chooses both the sprite deal in SpritesRandom and which solved layout Update tests for.
	/// </summary>
	private int rand,randCheck;
	private int movescount;
	
	/// <summary>
	/// gameover blocks tile moves here and in TowerMoveObject2; completed lets only the first win
	/// frame freeze time.
	/// </summary>
	public bool gameover;
	private bool completed;
	public GameObject fullpic;
	public GameObject resume,restart,home,gamepaused;
	public AudioClip buttonsound,tilesound;
	
	/// <summary>
	/// Holds the Pause button after it is hidden, because GameObject.Find does not return inactive
	/// objects and Resume must reactivate it.
	/// </summary>
	private GameObject pause;
	
	void Start () {
		// Time.timeScale is global and survives a scene reload, so a restart from a frozen win or
		// pause would otherwise stay frozen.
		Time.timeScale=1;
		
		s2 = Resources.Load<Sprite>("Tower/Tower 2");
		s3 = Resources.Load<Sprite>("Tower/Tower 3");
		s4 = Resources.Load<Sprite>("Tower/Tower 4");
		s5 = Resources.Load<Sprite>("Tower/Tower 5");
		s6 = Resources.Load<Sprite>("Tower/Tower 6");
		s7 = Resources.Load<Sprite>("Tower/Tower 7");
		s8 = Resources.Load<Sprite>("Tower/Tower 8");
		s9 = Resources.Load<Sprite>("Tower/Tower 9");
		
		// Random.Range with int arguments excludes the maximum, so rand is 0 to 4, one value per
		// case below.
		rand = Random.Range(0,5);
		SpritesRandom();
	}
	
	void Update () {
		// Read every frame so a win can pass the current total to MaxScore.
		movescount = GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().count;
		print("moves: "+movescount);
		
		// Each win test needs tiles 2 to 9 in the target cells for the current layout, and in
		// every case tile1 is left with the top-left cell. The targets follow the sprites: in case
		// 0 tile2 shows s5 and must sit at (0,0), the fifth cell in reading order, and tile3 shows
		// s9 and must sit at (1.68,-1.68), the ninth. Vector2 == compares within a small
		// tolerance, so float positions still match.
		if(rand == 0 && tile2position == new Vector2(0f,0f) && 
			tile3position == new Vector2(1.68f,-1.68f) && 
			tile4position == new Vector2(1.68f,0f) && 
			tile5position == new Vector2(-1.68f,0f) && 
			tile6position == new Vector2(0f,1.68f) && 
			tile7position == new Vector2(0f,-1.68f) && 
			tile8position == new Vector2(1.68f,1.68f) && 
			tile9position == new Vector2(-1.68f,-1.68f)) {
			print("Random 0 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MaxScore(movescount);
			// This saves the best score as MaxScore left it.
			PlayerPrefs.SetInt("TowerMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().Highscore);
			gameover = true;
			// The block runs on every frame that the solved layout holds, repeating MaxScore and
			// the save, but completed limits the freeze to the first such frame, so after a pause
			// and resume time keeps running.
			if(!completed) Time.timeScale=0;
			completed=true;
		}
		if(rand == 1 && tile2position == new Vector2(1.68f,1.68f) 
			&& tile3position == new Vector2(1.68f,0f) 
			&& tile4position == new Vector2(1.68f,-1.68f) 
			&& tile5position == new Vector2(0f,0f) 
			&& tile6position == new Vector2(-1.68f,-1.68f) 
			&& tile7position == new Vector2(0f,-1.68f) 
			&& tile8position == new Vector2(-1.68f,0f) 
			&& tile9position == new Vector2(0f,1.68f)){
			print("Random 1 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("TowerMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().Highscore);
			gameover = true;
			if(!completed) Time.timeScale=0;
			completed=true;
		}
		if(rand == 2 && tile2position == new Vector2(-1.68f,-1.68f) 
			&& tile3position == new Vector2(0f,1.68f) 
			&& tile4position == new Vector2(1.68f,1.68f) 
			&& tile5position == new Vector2(1.68f,-1.68f) 
			&& tile6position == new Vector2(-1.68f,0f) 
			&& tile7position == new Vector2(0f,-1.68f) 
			&& tile8position == new Vector2(1.68f,0f) 
			&& tile9position == new Vector2(0f,0f)){
			print("Random 2 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("TowerMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().Highscore);
			gameover = true;
			if(!completed) Time.timeScale=0;
			completed=true;
		}
		if(rand == 3 && tile2position == new Vector2(1.68f,-1.68f) 
			&& tile3position == new Vector2(0f,-1.68f) 
			&& tile4position == new Vector2(1.68f,0f) 
			&& tile5position == new Vector2(-1.68f,-1.68f) 
			&& tile6position == new Vector2(0f,0f) 
			&& tile7position == new Vector2(1.68f,1.68f) 
			&& tile8position == new Vector2(-1.68f,0f) 
			&& tile9position == new Vector2(0f,1.68f)){
			print("Random 3 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("TowerMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().Highscore);
			gameover = true;
			if(!completed) Time.timeScale=0;
			completed=true;
		}
		if(rand == 4 && tile2position == new Vector2(0f,1.68f) 
			&& tile3position == new Vector2(-1.68f,0f) 
			&& tile4position == new Vector2(1.68f,0f) 
			&& tile5position == new Vector2(0f,-1.68f) 
			&& tile6position == new Vector2(1.68f,-1.68f) 
			&& tile7position == new Vector2(-1.68f,-1.68f) 
			&& tile8position == new Vector2(0f,0f) 
			&& tile9position == new Vector2(1.68f,1.68f)){
			print("Random 4 Completed...");
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MaxScore(movescount);
			PlayerPrefs.SetInt("TowerMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().Highscore);
			gameover = true;
			if(!completed) Time.timeScale=0;
			completed=true;
		}
		
		// The refresh comes after the win tests, so a winning move is detected on the following
		// frame.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// This script moves tiles only while tile1 is in the top-left cell; TowerMoveObject2
		// covers the top-middle cell.
		if(tile1position == new Vector2(-1.68f,1.68f)) {
			Tile1PositionCheck();
		}
		
		// The ray hits only enabled colliders, so of the tiles only those Tile1PositionCheck
		// enabled can be clicked.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		if(check && Input.GetMouseButtonUp(0)) {
			if(hit.collider.gameObject.name == "Resume") {
				audio.PlayOneShot(buttonsound);
				// Reactivates the Pause button saved when it was hidden.
				pause.SetActive(true);
				TweenMove();
			}
			if(hit.collider.gameObject.name == "Reset") {
				audio.PlayOneShot(buttonsound);
				// TweenMove restores time scale 1, which the scaled-time wait in ResetDelay needs
				// in order to finish and reload the scene.
				TweenMove();
				StartCoroutine(ResetDelay(0.5f));
			}
			if(hit.collider.gameObject.name == "Pause") {
				audio.PlayOneShot(buttonsound);
				
				pause = GameObject.Find("Pause");
				pause.SetActive(false);
				// Tile moves stay blocked while the panel is up, and the three buttons' colliders
				// stay off until PauseDelay has waited out the 1-second slide.
				gameover = true;
				GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Home").GetComponent<BoxCollider>().enabled = false;
				// A win leaves time frozen, so it runs again while the panel slides in.
				Time.timeScale=1;
				iTween.MoveTo(gamepaused,new Vector2(-0.15f,2.9f),1f);
				iTween.MoveTo(fullpic,new Vector2(0f,0f),1f);
				iTween.MoveTo(resume,new Vector2(0f,-3.8f),1f);
				iTween.MoveTo(restart,new Vector2(-1.8f,-3.8f),1f);
				iTween.MoveTo(home,new Vector2(1.8f,-3.8f),1f);
				// PauseDelay waits one second of scaled time, then freezes time and re-enables the
				// three buttons.
				StartCoroutine("PauseDelay",1f);
			}
			if(hit.collider.gameObject.name == "Home") {
				audio.PlayOneShot(buttonsound);
				Application.LoadLevel("MainMenu");
			}
			// The clicked tile takes tile1's cell and tile1 takes the tile's old cell, then one
			// move is reported.
			if(tile1position == new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && gameover == false) {
				audio.PlayOneShot(tilesound);
				temp1 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp1;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
			}
		}
	}
	/// <summary>
	/// Hides the pause panel by tweening its parts off-screen over 1 second; it also sets time
	/// scale 1 and clears gameover, so tiles can be moved again.
	/// </summary>
	void TweenMove() {
		Time.timeScale=1;
		gameover = false;
		iTween.MoveTo(gamepaused,new Vector2(-5f,2.9f),1f);
		iTween.MoveTo(fullpic,new Vector2(0f,8f),1f);
		iTween.MoveTo(resume,new Vector2(0f,-6f),1f);
		iTween.MoveTo(restart,new Vector2(-5f,-3.8f),1f);
		iTween.MoveTo(home,new Vector2(5f,-3.8f),1f);
	}
	/// <summary>
	/// Deals s2 to s9 to tiles 2 to 9 in the arrangement for rand; each tile's target cell in the
	/// win test is the cell whose reading-order number matches its sprite. Case 0 gives tile4 s6,
	/// so tile4 must end at (1.68,0), the sixth cell. A rand outside 0 to 4 changes no sprite.
	/// </summary>
	void SpritesRandom() {
		switch(rand) {
			case 0:{
				tile2.GetComponent<SpriteRenderer>().sprite = s5;
				tile3.GetComponent<SpriteRenderer>().sprite = s9;
				tile4.GetComponent<SpriteRenderer>().sprite = s6;
				tile5.GetComponent<SpriteRenderer>().sprite = s4;
				tile6.GetComponent<SpriteRenderer>().sprite = s2;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s3;
				tile9.GetComponent<SpriteRenderer>().sprite = s7;
				break;
			}
			case 1:{
				tile2.GetComponent<SpriteRenderer>().sprite = s3;
				tile3.GetComponent<SpriteRenderer>().sprite = s6;
				tile4.GetComponent<SpriteRenderer>().sprite = s9;
				tile5.GetComponent<SpriteRenderer>().sprite = s5;
				tile6.GetComponent<SpriteRenderer>().sprite = s7;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s4;
				tile9.GetComponent<SpriteRenderer>().sprite = s2;
				break;
			}
			case 2:{
				tile2.GetComponent<SpriteRenderer>().sprite = s7;
				tile3.GetComponent<SpriteRenderer>().sprite = s2;
				tile4.GetComponent<SpriteRenderer>().sprite = s3;
				tile5.GetComponent<SpriteRenderer>().sprite = s9;
				tile6.GetComponent<SpriteRenderer>().sprite = s4;
				tile7.GetComponent<SpriteRenderer>().sprite = s8;
				tile8.GetComponent<SpriteRenderer>().sprite = s6;
				tile9.GetComponent<SpriteRenderer>().sprite = s5;
				break;
			}
			case 3:{
				tile2.GetComponent<SpriteRenderer>().sprite = s9;
				tile3.GetComponent<SpriteRenderer>().sprite = s8;
				tile4.GetComponent<SpriteRenderer>().sprite = s6;
				tile5.GetComponent<SpriteRenderer>().sprite = s7;
				tile6.GetComponent<SpriteRenderer>().sprite = s5;
				tile7.GetComponent<SpriteRenderer>().sprite = s3;
				tile8.GetComponent<SpriteRenderer>().sprite = s4;
				tile9.GetComponent<SpriteRenderer>().sprite = s2;
				break;
			}
			case 4:{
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
			default:
				break;
		}
	}
	/// <summary>
	/// Places tiles 1 to 9 in reading order, from top-left (-1.68,1.68) to bottom-right
	/// (1.68,-1.68).
	/// </summary>
	void PositionReset() {
		tile1.transform.position = new Vector2(-1.68f,1.68f);
		tile2.transform.position = new Vector2(0f,1.68f);
		tile3.transform.position = new Vector2(1.68f,1.68f);
		tile4.transform.position = new Vector2(-1.68f,0);
		tile5.transform.position = new Vector2(0,0);
		tile6.transform.position = new Vector2(1.68f,0);
		tile7.transform.position = new Vector2(-1.68f,-1.68f);
		tile8.transform.position = new Vector2(0,-1.68f);
		tile9.transform.position = new Vector2(1.68f,-1.68f);
	}
	/// <summary>
	/// Enables the collider only on tiles in the two cells beside the top-left, (0,1.68) and
	/// (-1.68,0), and disables it on all others, so a click can swap tile1 only with an adjacent
	/// tile.
	/// </summary>
	void Tile1PositionCheck() {
		if(tile2position == new Vector2(0,1.68f) || tile2position == new Vector2(-1.68f,0)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(0,1.68f) || tile3position == new Vector2(-1.68f,0)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(0,1.68f) || tile4position == new Vector2(-1.68f,0)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(0,1.68f) || tile5position == new Vector2(-1.68f,0)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(0,1.68f) || tile6position == new Vector2(-1.68f,0)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(0,1.68f) || tile7position == new Vector2(-1.68f,0)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(0,1.68f) || tile8position == new Vector2(-1.68f,0)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(0,1.68f) || tile9position == new Vector2(-1.68f,0)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	/// <summary>
	/// Reloads the current scene after f seconds of scaled time; the reload runs Start again, which
	/// picks a new layout.
	/// </summary>
	IEnumerator ResetDelay(float f) {
		yield return new WaitForSeconds(f);
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Freezes time once the slide-in has had its second, then re-enables the button colliders that
	/// were disabled when Pause was clicked.
	/// </summary>
	IEnumerator PauseDelay(float f) {
		yield return new WaitForSeconds(f);
		Time.timeScale=0;
		GameObject.Find("Resume").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Reset").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Home").GetComponent<BoxCollider>().enabled = true;
	}
}
