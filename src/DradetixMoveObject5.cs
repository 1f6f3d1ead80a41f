/*
 * Handles tile1 while it sits on the centre cell (0, 0), the only cell here with four neighbours,
 * using the same flow as DradetixMoveObject3. Update copies the nine tile positions each frame
 * and, if tile1 is on the centre, Tile5PositionCheck enables the BoxCollider of each tile among
 * tile2 to tile9 on a side-adjacent cell and disables every other one. The raycast then can reach
 * just those tiles; releasing the left button over one tagged Puzzle, while the game-over flag is
 * clear, swaps it with tile1, plays tilesound and calls MoveCount on the main camera.
 */
using UnityEngine;

public class DradetixMoveObject5 : MonoBehaviour {//概念同BenMoveObject3
	private RaycastHit hit;
	private bool check;
	public GameObject tile1;//5格
	public GameObject tile2;
	public GameObject tile3; 
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7; 
	public GameObject tile8;
	public GameObject tile9;
	/// <summary>
	/// Scratch copy of the clicked tile's position; public, so it also appears in the Inspector.
	/// </summary>
	public Vector2 temp4;
	private Vector2 tile1position;
	private Vector2 tile2position;
	private Vector2 tile3position;
	private Vector2 tile4position;
	private Vector2 tile5position;
	private Vector2 tile6position;
	private Vector2 tile7position;
	private Vector2 tile8position;
	private Vector2 tile9position;
	private bool gover;
	public AudioClip tilesound;
	// Use this for initialization
	void Start () {}	
	// Update is called once per frame
	void Update () {
		// Read every frame from DradetixMoveObject1 on the main camera, so that component must
		// exist there.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<DradetixMoveObject1>().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// The centre test comes before the raycast so the ray sees colliders already set for tile1
		// being on (0, 0).
		if(tile1position==new Vector2(0,0)){
			Tile5PositionCheck();
		}
		// Uses Camera.main, so a camera tagged MainCamera must exist; the hit is kept in the hit
		// field for the test below.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// Because the cell test repeats here, a release while tile1 is on any other cell does
		// nothing in this script.
		if(check&&Input.GetMouseButtonUp(0)&&tile1position==new Vector2(0,0)&&hit.collider.gameObject.tag =="Puzzle"&&!gover){
			audio.PlayOneShot(tilesound);
			temp4 = hit.collider.gameObject.transform.position;
			// For example, tile1 at (0, 0) and tile3 at (0, -1.68) end up with tile3 at (0, 0) and
			// tile1 at (0, -1.68); z becomes 0 for both since a Vector2 is assigned.
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp4;
			tile1.transform.position = tile1position;
			// Adds one move per swap through DradetixMovesCount on the main camera.
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// From (0, 0) the four neighbours are (0, 1.68), (0, -1.68), (-1.68, 0) and (1.68, 0); corner
	/// cells such as (1.68, 1.68) are diagonal and count as blocked, so tiles there get their
	/// collider turned off.
	/// </summary>
	private void Tile5PositionCheck(){
		if(tile2position==new Vector2(0,1.68f)||tile2position==new Vector2(0,-1.68f)||tile2position==new Vector2(-1.68f,0)||tile2position==new Vector2(1.68f,0)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position==new Vector2(0,1.68f)||tile3position==new Vector2(0,-1.68f)||tile3position==new Vector2(-1.68f,0)||tile3position==new Vector2(1.68f,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position==new Vector2(0,1.68f)||tile4position==new Vector2(0,-1.68f)||tile4position==new Vector2(-1.68f,0)||tile4position==new Vector2(1.68f,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position==new Vector2(0,1.68f)||tile5position==new Vector2(0,-1.68f)||tile5position==new Vector2(-1.68f,0)||tile5position==new Vector2(1.68f,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position==new Vector2(0,1.68f)||tile6position==new Vector2(0,-1.68f)||tile6position==new Vector2(-1.68f,0)||tile6position==new Vector2(1.68f,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position==new Vector2(0,1.68f)||tile7position==new Vector2(0,-1.68f)||tile7position==new Vector2(-1.68f,0)||tile7position==new Vector2(1.68f,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position==new Vector2(0,1.68f)||tile8position==new Vector2(0,-1.68f)||tile8position==new Vector2(-1.68f,0)||tile8position==new Vector2(1.68f,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		// When tile1 moves off the centre this method stops running, leaving these collider states
		// as last set until other code changes them.
		if(tile9position==new Vector2(0,1.68f)||tile9position==new Vector2(0,-1.68f)||tile9position==new Vector2(-1.68f,0)||tile9position==new Vector2(1.68f,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
