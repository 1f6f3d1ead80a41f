/*
 * Handles clicks for the bottom-right cell of the 3x3 puzzle grid and acts only while tile1 is at
 * (1.68,-1.68). Update reads the game-over flag and the nine tile positions each frame.
 * Tile9PositionCheck then keeps colliders on only for the two tiles next to that cell. A released
 * click on a "Puzzle"-tagged tile, before game over, swaps it with tile1, plays the tile sound and
 * adds one to the move count.
 */
using UnityEngine;

public class BirdMoveObject9 : MonoBehaviour {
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
		
		// Taken fresh every frame from the BirdMoveObject1 component on the MainCamera object.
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
		
		// The corner cell is matched with Unity's approximate Vector2 equality, so tiles must stay
		// on exact grid values.
		if(tile1position == new Vector2(1.68f,-1.68f)){
			Tile9PositionCheck();
		}
		
		// Colliders turned off by Tile9PositionCheck cannot be hit, so only the two neighbours of
		// tile1 are clickable.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		//IF THE CURSOR IS ON THE OBJECT WITH THE TAGE "PUZZLE"			
		if(check && Input.GetMouseButtonUp(0) 
		   && (tile1position == new Vector2(1.68f,-1.68f))
		   && hit.collider.gameObject.tag == "Puzzle"
			&& !gover
			){
			audio.PlayOneShot(tilesound);

			// Exchanges the two cells. The Vector2 writes reset z to 0 on both objects.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			
			tile1.transform.position = tile1position;

			GameObject.FindWithTag ("MainCamera").GetComponent<BirdMovesCount>().MoveCount();
		}	}
	
	/// <summary>
	/// The corner at (1.68,-1.68) has only two neighbours, (1.68,0) above and (0,-1.68) to the
	/// left. Every other tile has its collider switched off.
	/// </summary>
	void Tile9PositionCheck(){
		if(tile2position == new Vector2(1.68f,0)||tile2position == new Vector2(0,-1.68f)){
			tile2.GetComponent<BoxCollider>().enabled = true;}
		else{tile2.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile3position == new Vector2(1.68f,0)||tile3position == new Vector2(0,-1.68f)){
			tile3.GetComponent<BoxCollider>().enabled = true;}
		else{tile3.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile4position == new Vector2(1.68f,0)||tile4position == new Vector2(0,-1.68f)){
			tile4.GetComponent<BoxCollider>().enabled = true;}
		else{tile4.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile5position == new Vector2(1.68f,0)||tile5position == new Vector2(0,-1.68f)){
			tile5.GetComponent<BoxCollider>().enabled = true;}
		else{tile5.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile6position == new Vector2(1.68f,0)||tile6position == new Vector2(0,-1.68f)){
			tile6.GetComponent<BoxCollider>().enabled = true;}
		else{tile6.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile7position == new Vector2(1.68f,0)||tile7position == new Vector2(0,-1.68f)){
			tile7.GetComponent<BoxCollider>().enabled = true;}
		else{tile7.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile8position == new Vector2(1.68f,0)||tile8position == new Vector2(0,-1.68f)){
			tile8.GetComponent<BoxCollider>().enabled = true;}
		else{tile8.GetComponent<BoxCollider>().enabled = false;}
		
		if(tile9position == new Vector2(1.68f,0)||tile9position == new Vector2(0,-1.68f)){
			tile9.GetComponent<BoxCollider>().enabled = true;}
		else{tile9.GetComponent<BoxCollider>().enabled = false;}
	}
}
