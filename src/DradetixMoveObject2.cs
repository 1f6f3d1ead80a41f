/*
 * Lets the player slide a tile into the gap while tile1 is at the top-middle cell. Each frame it
 * copies the pause flag from DradetixMoveObject1 and reads all tile positions. It enables
 * colliders only on the gap's neighbours, and on a left-button release over a Puzzle tile swaps
 * that tile with tile1 and reports the move to DradetixMovesCount.
 */
using UnityEngine;

/// <summary>
/// Same as DradetixMoveObject1, but it acts while the gap tile (tile1) is at the top-middle cell
/// (0,1.68).
/// </summary>
public class DradetixMoveObject2 : MonoBehaviour {

	RaycastHit hit;
	bool check;
	public GameObject tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9;
	/// <summary>
	/// Holds the clicked tile's position during a swap, because that tile's transform is
	/// overwritten before tile1 moves.
	/// </summary>
	public Vector2 temp2;
	Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	/// <summary>
	/// Copy of DradetixMoveObject1.gameover, refreshed at the start of every Update; while true,
	/// swaps are blocked.
	/// </summary>
	bool gover;
	public AudioClip tilesound;
	
	void Start()
	{
	}
	
	void Update(){
		
		//getting gameover value
		gover = GameObject.FindWithTag("MainCamera").GetComponent<DradetixMoveObject1>().gameover;
		
		//getting vectors
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		//tile1 position check
		if(tile1position == new Vector2(0,1.68f)){
			Tile2PositionCheck();
		}
		
		///movements
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// Needs the gap at this cell; the position is checked again here because DradetixMoveObject1
		// may have moved tile1 earlier in the same frame.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover){
			// For example, a tile clicked at (0,0) ends at (0,1.68) and the gap ends at (0,0).
			audio.PlayOneShot(tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			// Each swap is reported once to DradetixMovesCount, the same counter
			// DradetixMoveObject1 uses.
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MoveCount();
		}	
	}
	
	//tile2
	void Tile2PositionCheck(){
		//tile2
		if(tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(1.68f,1.68f) || tile2position == new Vector2(0,0)){
			// The three cells beside the top-middle are the top-left (-1.68,1.68), the top-right
			// (1.68,1.68) and the centre (0,0). Tiles there get an enabled collider, and every
			// other tile from tile2 to tile9 is disabled so the raycast cannot reach it.
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile2.GetComponent<BoxCollider>().enabled = false;
		}
		//tile3
		if(tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(1.68f,1.68f) || tile3position == new Vector2(0,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile3.GetComponent<BoxCollider>().enabled = false;
		}
		//tile4
		if(tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(1.68f,1.68f) || tile4position == new Vector2(0,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile4.GetComponent<BoxCollider>().enabled = false;
		}
		//tile5
		if(tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(1.68f,1.68f) || tile5position == new Vector2(0,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile5.GetComponent<BoxCollider>().enabled = false;
		}
		//tile6
		if(tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(1.68f,1.68f) || tile6position == new Vector2(0,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile6.GetComponent<BoxCollider>().enabled = false;
		}
		//tile7
		if(tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(1.68f,1.68f) || tile7position == new Vector2(0,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile7.GetComponent<BoxCollider>().enabled = false;
		}
		//tile8
		if(tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(1.68f,1.68f) || tile8position == new Vector2(0,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile8.GetComponent<BoxCollider>().enabled = false;
		}
		//tile9
		if(tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(1.68f,1.68f) || tile9position == new Vector2(0,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
		 	tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}// tile2
}
