/*
 * Runs a nine-tile sliding puzzle on a 3x3 grid whose cells sit at x and y of -1.68, 0 and 1.68,
 * with tile1 as the blank that trades places with a clicked neighbour. Start picks one of five
 * fixed scrambles and paints tiles 2 to 9 to match. Each frame, Update checks for the solved
 * layout, refreshes its cached positions, enables only the colliders next to a top-left blank, and
 * acts on a mouse release. Clicks on named objects slide a pause panel in and out with iTween,
 * reload the scene or open the main menu. Moves and the best score live in a TajMovesCount on the
 * MainCamera-tagged object, and gameover is read by TajMoveObject2 to block moves.
 */
using UnityEngine;
using System.Collections;

public class TajMoveObject1 : MonoBehaviour 
{
	
		/// <summary>
		/// Result of this frame's mouse raycast; the hit collider's name or tag picks the button or
		/// tile that Update acts on.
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
		/// Scratch copy of the clicked tile's position during a swap; Update overwrites it on every
		/// move.
		/// </summary>
		public Vector2 temp1;
		/// <summary>
		/// Per-frame copies of the tile positions with z dropped; Update refreshes them after the
		/// win checks, so those checks see the previous frame's values.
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
		/// Tile images; Start loads s2 to s9 from Resources, and in every win check sprite sN must
		/// end on grid cell N, counting row by row from the top-left.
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
		/// Index of the scramble chosen in Start; SpritesRandom and the five win checks in Update
		/// must describe the same layouts for each value.
		/// </summary>
		private int rand;
		private int randCheck;
		
		/// <summary>
		/// Moves so far, copied from TajMovesCount at the start of every frame.
		/// </summary>
		private int movescount;
		
		/// <summary>
		/// Blocks tile moves while true; set by the pause button and by a solved board, and cleared
		/// by TweenMove.
		/// </summary>
		public bool gameover;
		/// <summary>
		/// Makes a win freeze time only on its first frame.
		/// </summary>
		private bool completed;
	
		public GameObject fullpic;
		public GameObject resume;
		public GameObject restart;
		public GameObject home;
		public GameObject gamepaused;
		/// <summary>
		/// Pause button, kept once pressed because GameObject.Find cannot locate it after it is
		/// deactivated, and Resume needs it to show it again.
		/// </summary>
		GameObject pause;
	
		public AudioClip buttonsound;
		public AudioClip tilesound;

	void Start () 
	{
			// timeScale is global and survives scene loads, so a reload from a frozen pause or win
			// would otherwise start frozen.
			Time.timeScale=1;
		
            s2= Resources.Load<Sprite>("Taj/Taj 2");
            s3= Resources.Load<Sprite>("Taj/Taj 3");
            s4= Resources.Load<Sprite>("Taj/Taj 4");
            s5= Resources.Load<Sprite>("Taj/Taj 5");
            s6= Resources.Load<Sprite>("Taj/Taj 6");
            s7= Resources.Load<Sprite>("Taj/Taj 7");
            s8= Resources.Load<Sprite>("Taj/Taj 8");
            s9= Resources.Load<Sprite>("Taj/Taj 9");
		    // The integer overload excludes the upper bound, so rand is 0 to 4, one value per case
		    // in SpritesRandom and per win check.
		    rand=Random.Range(0,5);
		SpritesRandom();
	}
	
			void Update () 
			{
				// TajMovesCount must sit on the MainCamera-tagged object; GetComponent would
				// return null otherwise and reading count would throw.
				movescount=GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().count;
				
				print("moves: "+movescount);
				
				// To complete puzzle;
				if(rand==0 && tile2position== new Vector2(0,0) && tile3position==new Vector2(1.68f,-1.68f) && tile4position==new Vector2(1.68f,0) && tile5position==new Vector2(-1.68f,0) && tile6position==new Vector2(0,1.68f) && tile7position==new Vector2(0,-1.68f) && tile8position==new Vector2(1.68f,1.68f) && tile9position==new Vector2(-1.68f,-1.68f))
                {
                     // Scramble 0 is solved when each tile stands on the cell numbered like its
                     // sprite: tile2 holds s5 and must be at (0,0), cell 5, and tile3 holds s9 at
                     // (1.68,-1.68), cell 9. tile1 is not checked because it takes the one cell
                     // left.
                     print("Random 0 Completed...");
					 // This block repeats on every frame while the board stays solved, so MaxScore
					 // and the save run each frame.
					 GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MaxScore(movescount);

					 // This key gets the best count as MaxScore keeps it.
					 PlayerPrefs.SetInt("TajMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().Highscore);
					
					 // Set again on every solved frame, so clearing it in TweenMove on Resume
					 // cannot reopen moves after a win.
					 gameover=true;
					 
					 // Freezing time, on the win's first frame only, stops scaled timers and tweens
					 // until Pause, TweenMove or a scene reload sets the scale back to 1.
					 if(!completed) Time.timeScale=0;
					 completed=true;
                }
				
				// Scramble 1 check, same pattern: tile2 holds s3 and must reach (1.68,1.68), cell
				// 3.
				if(rand==1 && tile2position== new Vector2(1.68f,1.68f) && tile3position==new Vector2(1.68f,0) && tile4position==new Vector2(1.68f,-1.68f) && tile5position==new Vector2(0,0) && tile6position==new Vector2(-1.68f,-1.68f) && tile7position==new Vector2(0,-1.68f) && tile8position==new Vector2(-1.68f,0) && tile9position==new Vector2(0,1.68f))
                {
                     print("Random 1 Completed...");
					 GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MaxScore(movescount);

					 PlayerPrefs.SetInt("TajMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().Highscore);
					 
					 gameover=true;
					 
					 if(!completed) Time.timeScale=0;
					 completed=true;
                }
				
				// Scramble 2 check: tile2 holds s7 and must reach (-1.68,-1.68), cell 7.
				if(rand==2 && tile2position== new Vector2(-1.68f,-1.68f) && tile3position==new Vector2(0,1.68f) && tile4position==new Vector2(1.68f,1.68f) && tile5position==new Vector2(1.68f,-1.68f) && tile6position==new Vector2(-1.68f,0) && tile7position==new Vector2(0,-1.68f) && tile8position==new Vector2(1.68f,0) && tile9position==new Vector2(0,0))
                {
                     print("Random 2 Completed...");
					 GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MaxScore(movescount);

					 PlayerPrefs.SetInt("TajMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().Highscore);
					 
					 gameover=true;
					 
					 if(!completed) Time.timeScale=0;
					 completed=true;
                }
				// Scramble 3 check: tile2 holds s9 and must reach (1.68,-1.68), cell 9.
				if(rand==3 && tile2position== new Vector2(1.68f,-1.68f) && tile3position==new Vector2(0,-1.68f) && tile4position==new Vector2(1.68f,0) && tile5position==new Vector2(-1.68f,-1.68f) && tile6position==new Vector2(0,0) && tile7position==new Vector2(1.68f,1.68f) && tile8position==new Vector2(-1.68f,0) && tile9position==new Vector2(0,1.68f))
                {
                     print("Random 3 Completed...");
					 GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MaxScore(movescount);

					 PlayerPrefs.SetInt("TajMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().Highscore);
					 
					 gameover=true;
					 
					 if(!completed) Time.timeScale=0;
					 completed=true;
                }
				// Scramble 4 check: tile2 holds s2 and must reach (0,1.68), cell 2.
				if(rand==4 && tile2position== new Vector2(0,1.68f) && tile3position==new Vector2(-1.68f,0) && tile4position==new Vector2(1.68f,0) && tile5position==new Vector2(0,-1.68f) && tile6position==new Vector2(1.68f,-1.68f) && tile7position==new Vector2(-1.68f,-1.68f) && tile8position==new Vector2(0,0) && tile9position==new Vector2(1.68f,1.68f))
                {
						print("Random 4 Completed...");
						GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MaxScore(movescount);

					    PlayerPrefs.SetInt("TajMaxScore",GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().Highscore);
					 
						gameover=true;
						
						if(!completed) Time.timeScale=0;
						completed=true;
                }
		
				// Refreshed after the win checks but before the collider gate and the swap, so a
				// finishing move is noticed only on a later frame.
				tile1position=tile1.transform.position;
				tile2position=tile2.transform.position;
				tile3position=tile3.transform.position;
				tile4position=tile4.transform.position;
				tile5position=tile5.transform.position;
				tile6position=tile6.transform.position;
				tile7position=tile7.transform.position;
				tile8position=tile8.transform.position;
				tile9position=tile9.transform.position;
		
			// To check which tile to move on tile1 position
				if(tile1position== new Vector2(-1.68f,1.68f))
				{
					// Runs before the raycast, so this frame's click can only reach tiles that
					// this call left enabled.
					Tile1PositionCheck();
				}
		
			// Checks the object in which raycast is hitted;
				check=Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);	
				if(check && Input.GetMouseButtonUp(0))
				{
					// Shows the pause button hidden by the Pause branch again and slides the panel
					// away.
					if(hit.collider.gameObject.name=="Resume")
					{
						audio.PlayOneShot(buttonsound);
						
						pause.SetActive(true);
						
						TweenMove();
					}
					
					if(hit.collider.gameObject.name=="Reset")
					{
						audio.PlayOneShot(buttonsound);
						
						// TweenMove sets timeScale back to 1 first, so the scaled 0.5 second wait
						// in ResetDelay actually elapses before the reload.
						TweenMove();
						
						StartCoroutine(ResetDelay(0.5f));
					}
					
					if(hit.collider.gameObject.name=="Pause")
					{
						audio.PlayOneShot(buttonsound);
						
						// Found while still active and then hidden; Resume relies on this stored
						// reference.
						pause=GameObject.Find("Pause");
						pause.SetActive(false);
						
						// Reuses the game-over flag so tiles cannot be moved behind the pause
						// panel.
						gameover=true;
						
						// The panel buttons stay unclickable during the slide-in until PauseDelay
						// turns them back on.
						GameObject.Find("Resume").GetComponent<BoxCollider>().enabled=false;
						GameObject.Find("Reset").GetComponent<BoxCollider>().enabled=false;
						GameObject.Find("Home").GetComponent<BoxCollider>().enabled=false;
						
						// A win leaves time frozen, so it runs again while the panel slides in.
						Time.timeScale=1;
						iTween.MoveTo(gamepaused,new Vector2(-0.15f,2.9f),1f);
						iTween.MoveTo(fullpic,new Vector2(0,0),1);	
						iTween.MoveTo(resume,new Vector2(0f,-3.8f),1f);
						iTween.MoveTo(restart,new Vector2(-1.8f,-3.8f),1);	
						iTween.MoveTo(home,new Vector2(1.8f,-3.8f),1);
						
						// After the one-second tween, PauseDelay freezes time and turns the panel
						// buttons back on.
						StartCoroutine("PauseDelay",1f);
					}
					
					if(hit.collider.gameObject.name=="Home")
					{
						audio.PlayOneShot(buttonsound);
						
						// Time.timeScale is not reset by this load, so after a pause or win the
						// next scene starts with whatever scale was set.
						Application.LoadLevel("MainMenu");
					}
					
				// Movement for each sprite;
					if(tile1position== new Vector2(-1.68f,1.68f) && hit.collider.gameObject.tag=="Puzzle" && !gameover)
					{
						audio.PlayOneShot(tilesound);
						
						// Swap: the clicked tile takes the blank's cell and tile1 takes the tile's
						// old cell. For example, clicking the tile at (0,1.68) leaves tile1 there
						// and puts that tile at (-1.68,1.68).
						temp1=hit.collider.gameObject.transform.position;		
						hit.collider.gameObject.transform.position=tile1position;
						tile1position=temp1;
						tile1.transform.position=tile1position;
						
						// Each swap counts one move.
						GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MoveCount();
					}
				}
			}
	
				/// <summary>
				/// Unfreezes time, reopens tile moves and slides the pause panel off-screen; Resume
				/// and Reset both use it.
				/// </summary>
				void TweenMove()
				{
						Time.timeScale=1;
	
						gameover=false;

						iTween.MoveTo(gamepaused,new Vector2(-5,2.9f),1);
						iTween.MoveTo(fullpic,new Vector2(0,8),1);	
						iTween.MoveTo(resume,new Vector2(0,-6),1);
						iTween.MoveTo(restart,new Vector2(-5,-3.8f),1);	
						iTween.MoveTo(home,new Vector2(5,-3.8f),1);	
				}
	
				/// <summary>
				/// Paints tiles 2 to 9 for the chosen scramble and leaves tile1 untouched; each
				/// case is the layout its matching win check in Update expects to be undone.
				/// </summary>
				void SpritesRandom()
				{
					switch (rand)
					{
						case 0:
							tile2.GetComponent<SpriteRenderer>().sprite=s5;
							tile3.GetComponent<SpriteRenderer>().sprite=s9;
							tile4.GetComponent<SpriteRenderer>().sprite=s6;
							tile5.GetComponent<SpriteRenderer>().sprite=s4;
							tile6.GetComponent<SpriteRenderer>().sprite=s2;
							tile7.GetComponent<SpriteRenderer>().sprite=s8;
							tile8.GetComponent<SpriteRenderer>().sprite=s3;
							tile9.GetComponent<SpriteRenderer>().sprite=s7;
						break;
						
						case 1:
							tile2.GetComponent<SpriteRenderer>().sprite=s3;
							tile3.GetComponent<SpriteRenderer>().sprite=s6;
							tile4.GetComponent<SpriteRenderer>().sprite=s9;
							tile5.GetComponent<SpriteRenderer>().sprite=s5;
							tile6.GetComponent<SpriteRenderer>().sprite=s7;
							tile7.GetComponent<SpriteRenderer>().sprite=s8;
							tile8.GetComponent<SpriteRenderer>().sprite=s4;
							tile9.GetComponent<SpriteRenderer>().sprite=s2;
						break;
						
						case 2:
							tile2.GetComponent<SpriteRenderer>().sprite=s7;
							tile3.GetComponent<SpriteRenderer>().sprite=s2;
							tile4.GetComponent<SpriteRenderer>().sprite=s3;
							tile5.GetComponent<SpriteRenderer>().sprite=s9;
							tile6.GetComponent<SpriteRenderer>().sprite=s4;
							tile7.GetComponent<SpriteRenderer>().sprite=s8;
							tile8.GetComponent<SpriteRenderer>().sprite=s6;
							tile9.GetComponent<SpriteRenderer>().sprite=s5;
						break;
						
						
						case 3:
							tile2.GetComponent<SpriteRenderer>().sprite=s9;
							tile3.GetComponent<SpriteRenderer>().sprite=s8;
							tile4.GetComponent<SpriteRenderer>().sprite=s6;
							tile5.GetComponent<SpriteRenderer>().sprite=s7;
							tile6.GetComponent<SpriteRenderer>().sprite=s5;
							tile7.GetComponent<SpriteRenderer>().sprite=s3;
							tile8.GetComponent<SpriteRenderer>().sprite=s4;
							tile9.GetComponent<SpriteRenderer>().sprite=s2;
						break;
						
						case 4:
							tile2.GetComponent<SpriteRenderer>().sprite=s2;
							tile3.GetComponent<SpriteRenderer>().sprite=s4;
							tile4.GetComponent<SpriteRenderer>().sprite=s6;
							tile5.GetComponent<SpriteRenderer>().sprite=s8;
							tile6.GetComponent<SpriteRenderer>().sprite=s9;
							tile7.GetComponent<SpriteRenderer>().sprite=s7;
							tile8.GetComponent<SpriteRenderer>().sprite=s5;
							tile9.GetComponent<SpriteRenderer>().sprite=s3;
						break;
					}	
				}

				/// <summary>
				/// Lays the tiles out in row order, tile1 at the top-left through tile9 at the
				/// bottom-right.
				/// </summary>
				void PositionReset()
				{
						tile1.transform.position=new Vector2(-1.68f,1.68f);
						tile2.transform.position=new Vector2(0,1.68f);
						tile3.transform.position=new Vector2(1.68f,1.68f);
						tile4.transform.position=new Vector2(-1.68f,0);
						tile5.transform.position=new Vector2(0,0);
						tile6.transform.position=new Vector2(1.68f,0);
						tile7.transform.position=new Vector2(-1.68f,-1.68f);
						tile8.transform.position=new Vector2(0,-1.68f);
						tile9.transform.position=new Vector2(1.68f,-1.68f);
				}
	
				/// <summary>
				/// Enables the colliders of tiles at (0,1.68) and (-1.68,0), the two cells next to
				/// a top-left blank, and disables the rest; tile1's own collider is left as it is.
				/// </summary>
				void Tile1PositionCheck()
				{
					
					if(tile2position==new Vector2(0,1.68f) || tile2position==new Vector2(-1.68f,0))
					{
						tile2.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile2.GetComponent<BoxCollider>().enabled=false;
					}
					
					if(tile3position==new Vector2(0,1.68f) || tile3position==new Vector2(-1.68f,0))
					{
						tile3.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile3.GetComponent<BoxCollider>().enabled=false;
					}
						
					if(tile4position==new Vector2(0,1.68f) || tile4position==new Vector2(-1.68f,0))
					{
						tile4.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile4.GetComponent<BoxCollider>().enabled=false;
					}
						
					if(tile5position==new Vector2(0,1.68f) || tile5position==new Vector2(-1.68f,0))
					{
						tile5.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile5.GetComponent<BoxCollider>().enabled=false;
					}
					
					if(tile6position==new Vector2(0,1.68f) || tile6position==new Vector2(-1.68f,0))
					{
						tile6.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile6.GetComponent<BoxCollider>().enabled=false;
					}
					
					if(tile7position==new Vector2(0,1.68f) || tile7position==new Vector2(-1.68f,0))
					{
						tile7.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile7.GetComponent<BoxCollider>().enabled=false;
					}
					
					if(tile8position==new Vector2(0,1.68f) || tile8position==new Vector2(-1.68f,0))
					{
						tile8.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile8.GetComponent<BoxCollider>().enabled=false;
					}
					
					if(tile9position==new Vector2(0,1.68f) || tile9position==new Vector2(-1.68f,0))
					{
						tile9.GetComponent<BoxCollider>().enabled=true;
					}
					else
					{
						tile9.GetComponent<BoxCollider>().enabled=false;
					}
						
				}
		
				/// <summary>
				/// Waits in scaled time, so it needs a non-zero timeScale, then reloads the current
				/// scene, which runs Start again with a new scramble.
				/// </summary>
				IEnumerator ResetDelay(float f)
				{
						yield return new WaitForSeconds(f);
						Application.LoadLevel(Application.loadedLevel);			
				}

				/// <summary>
				/// Runs after the one-second slide-in: it freezes the game and makes the panel
				/// buttons clickable. Clicks still work while frozen, because Update keeps running
				/// at timeScale 0.
				/// </summary>
				IEnumerator PauseDelay(float f)
				{
						yield return new WaitForSeconds(f);
						Time.timeScale=0;
	
						GameObject.Find("Resume").GetComponent<BoxCollider>().enabled=true;
						GameObject.Find("Reset").GetComponent<BoxCollider>().enabled=true;
						GameObject.Find("Home").GetComponent<BoxCollider>().enabled=true;
				}
}
