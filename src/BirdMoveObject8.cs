/*
 * Handles clicks for the bottom-middle cell of the 3x3 puzzle grid and acts only while tile1 is at
 * (0,-1.68). Each frame Update refreshes the game-over flag and the nine tile positions.
 * Tile8PositionCheck then lets only tiles in the three neighbouring cells keep an active box
 * collider. A mouse release over a "Puzzle"-tagged collider, while the game is not over, swaps
 * that tile with tile1, plays tilesound and calls MoveCount on the BirdMovesCount component of the
 * MainCamera object.
 */
using UnityEngine;

public class BirdMoveObject8 : MonoBehaviour {
	RaycastHit hit;
	bool check;
	
	public GameObject tile1;
	public GameObject tile2;
	public GameObject tile3;
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7;
	public GameObject tile8;
	public GameObject tile9;
	
	public Vector2 temp2;
	
	Vector2 tile1position;
	Vector2 tile2position;
	Vector2 tile3position;
	Vector2 tile4position;
	Vector2 tile5position;
	Vector2 tile6position;
	Vector2 tile7position;
	Vector2 tile8position;
	Vector2 tile9position;

	bool gover;

	public AudioClip tilesound;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {	
		
		// The flag is re-read each frame from BirdMoveObject1 on the MainCamera object, so no
		// stale value can let a click through after the game ends.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<BirdMoveObject1>().gameover;
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// The positions must be read first so this check sees where the tiles stand in the current
		// frame. The equality is Unity's approximate Vector2 compare.
		if(tile1position == new Vector2(0,-1.68f)){
			Tile8PositionCheck();		}
		
		// The raycast only reaches enabled colliders, so the gating above limits which tiles a
		// click can hit.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		//IF THE CURSOR IS ON THE OBJECT WITH THE TAGE "PUZZLE"			
		if(check && Input.GetMouseButtonUp(0) 
		   && (tile1position == new Vector2(0,-1.68f))
		   && hit.collider.gameObject.tag == "Puzzle"
			&& !gover
			){
						
			audio.PlayOneShot(tilesound);

			// The clicked tile moves into tile1's cell and tile1 moves into the clicked tile's
			// cell. Assigning a Vector2 to a position sets z to 0.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			
			tile1.transform.position = tile1position;

			GameObject.FindWithTag ("MainCamera").GetComponent<BirdMovesCount>().MoveCount();
		}	}
	
	/// <summary>
	/// The middle-bottom cell has three neighbours: (-1.68,-1.68) to the left, (1.68,-1.68) to the
	/// right and (0,0) above. Each of tile2 to tile9 gets its collider enabled only when it stands
	/// on one of these cells, and disabled otherwise.
	/// </summary>
	void Tile8PositionCheck(){
		if(tile2position == new Vector2(-1.68f,-1.68f)||tile2position == new Vector2(1.68f,-1.68f)||tile2position == new Vector2(0,0)){
			tile2.GetComponent<BoxCollider>().enabled = true;}
		else{tile2.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile3position == new Vector2(-1.68f,-1.68f)||tile3position == new Vector2(1.68f,-1.68f)||tile3position == new Vector2(0,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;}
		else{tile3.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile4position == new Vector2(-1.68f,-1.68f)||tile4position == new Vector2(1.68f,-1.68f)||tile4position == new Vector2(0,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;}
		else{tile4.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile5position == new Vector2(-1.68f,-1.68f)||tile5position == new Vector2(1.68f,-1.68f)||tile5position == new Vector2(0,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;}
		else{tile5.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile6position == new Vector2(-1.68f,-1.68f)||tile6position == new Vector2(1.68f,-1.68f)||tile6position == new Vector2(0,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;}
		else{tile6.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile7position == new Vector2(-1.68f,-1.68f)||tile7position == new Vector2(1.68f,-1.68f)||tile7position == new Vector2(0,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;}
		else{tile7.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile8position == new Vector2(-1.68f,-1.68f)||tile8position == new Vector2(1.68f,-1.68f)||tile8position == new Vector2(0,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;}
		else{tile8.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile9position == new Vector2(-1.68f,-1.68f)||tile9position == new Vector2(1.68f,-1.68f)||tile9position == new Vector2(0,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;}
		else{tile9.GetComponent<BoxCollider>().enabled = false;}
	}
}
