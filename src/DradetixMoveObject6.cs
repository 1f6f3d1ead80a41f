/*
 * Handles tile1 while it sits on the right-middle cell at (1.68, 0), following the same flow as
 * DradetixMoveObject3. Each frame Update copies the nine positions; if tile1 is on that cell,
 * Tile6PositionCheck enables the BoxCollider of each tile among tile2 to tile9 directly above,
 * below or to the left of it and disables every other one. A left-button release over a
 * Puzzle-tagged collider, while game over is not set, trades that tile's position with tile1's,
 * plays tilesound and calls MoveCount on the main camera.
 */
using UnityEngine;

public class DradetixMoveObject6 : MonoBehaviour {//概念同BenMoveObject3
	private RaycastHit hit;
	private bool check;
	public GameObject tile1;//6格
	public GameObject tile2;
	public GameObject tile3; 
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7; 
	public GameObject tile8;
	public GameObject tile9;
	/// <summary>
	/// Scratch copy of the clicked tile's position during the swap; public, so it also shows in the
	/// Inspector.
	/// </summary>
	public Vector2 temp2;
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
		// Refreshed every frame from DradetixMoveObject1 on the main camera, so a game over set
		// there blocks the next click.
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
		// Checking neighbours before the raycast means the ray sees the colliders that match
		// tile1's current cell.
		if(tile1position==new Vector2(1.68f,0)){
			Tile6PositionCheck();
		}
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// The cell test makes this script ignore every release while tile1 is on another cell.
		if(check&&Input.GetMouseButtonUp(0)&&tile1position==new Vector2(1.68f,0)&&hit.collider.gameObject.tag =="Puzzle"&&!gover){
			audio.PlayOneShot(tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			// For example, tile1 at (1.68, 0) and tile4 at (1.68, 1.68) end up with tile4 at
			// (1.68, 0) and tile1 at (1.68, 1.68), the corner DradetixMoveObject3 tests for; both
			// get z 0.
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			// One call per completed swap, on the DradetixMovesCount component of the main camera.
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// The cell (1.68, 0) has three neighbours: (1.68, -1.68) below, (1.68, 1.68) above and the
	/// centre (0, 0); tiles in the left column or on diagonal cells such as (0, -1.68) get their
	/// collider turned off.
	/// </summary>
	private void Tile6PositionCheck(){
		if(tile2position==new Vector2(1.68f,-1.68f)||tile2position==new Vector2(1.68f,1.68f)||tile2position==new Vector2(0,0)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position==new Vector2(1.68f,-1.68f)||tile3position==new Vector2(1.68f,1.68f)||tile3position==new Vector2(0,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position==new Vector2(1.68f,-1.68f)||tile4position==new Vector2(1.68f,1.68f)||tile4position==new Vector2(0,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position==new Vector2(1.68f,-1.68f)||tile5position==new Vector2(1.68f,1.68f)||tile5position==new Vector2(0,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position==new Vector2(1.68f,-1.68f)||tile6position==new Vector2(1.68f,1.68f)||tile6position==new Vector2(0,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position==new Vector2(1.68f,-1.68f)||tile7position==new Vector2(1.68f,1.68f)||tile7position==new Vector2(0,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position==new Vector2(1.68f,-1.68f)||tile8position==new Vector2(1.68f,1.68f)||tile8position==new Vector2(0,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		// Every tile takes exactly one branch, so all eight colliders are set on each frame tile1
		// stays on this cell.
		if(tile9position==new Vector2(1.68f,-1.68f)||tile9position==new Vector2(1.68f,1.68f)||tile9position==new Vector2(0,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
