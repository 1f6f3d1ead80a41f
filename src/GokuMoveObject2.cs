/*
 * Handles the tile moves made while tile1 sits in the top-middle cell. Each Update copies the tile
 * positions, enables colliders only on the three neighbours of that cell, and on mouse release
 * swaps tile1 with a clicked Puzzle tile unless GokuMoveObject1's gameover flag is set. Each move
 * is counted through GokuMovesCount on the MainCamera-tagged object.
 */
using UnityEngine;


public class GokuMoveObject2 : MonoBehaviour 
{
	public GameObject tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9;
	private RaycastHit hit;
	private bool check;

	private Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	/// <summary>
	/// Copied every frame from GokuMoveObject1 on the MainCamera-tagged object, so opening the
	/// pause menu there also stops moves here.
	/// </summary>
	private bool gover; 
	public Vector2 temp2; 
	public AudioClip tilesound;	
	
	void Start () 
	{

		
	}
		
	void Update () 
	{
		gover = GameObject.FindWithTag("MainCamera").GetComponent<GokuMoveObject1>().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Colliders are set here only while tile1 is top-middle; when tile1 is in another cell
		// this component leaves them alone.
		if(tile1position == new Vector2(0f, 1.68f)) 
		{	
			Tile2PositionCheck();        
		}
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// Menu buttons are not handled here. The tile1 cell test keeps this component idle
		// whenever tile1 is in any other cell.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0f, 1.68f) && (hit.collider.gameObject.tag == "Puzzle") && !gover) 
		{
			audio.PlayOneShot(tilesound);
			// Swap example: tile1 at (0,1.68) and a clicked tile at (0,0) trade places, which puts
			// tile1 in the centre and the clicked tile top-middle.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MoveCount();
		}
	}
	
	/// <summary>
	/// Enables the colliders of tiles in the three cells beside top-middle, (-1.68,1.68),
	/// (1.68,1.68) and (0,0), and disables all others. For example, a tile at (-1.68,0) touches
	/// top-middle only diagonally, so it stays disabled.
	/// </summary>
	void Tile2PositionCheck()
	{
		if(tile2position == new Vector2(-1.68f, 1.68f) || tile2position == new Vector2(1.68f, 1.68f) || tile2position == new Vector2(0f, 0f))
		{	tile2.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile2.GetComponent<BoxCollider>().enabled = false; }
		if(tile3position == new Vector2(-1.68f, 1.68f) || tile3position == new Vector2(1.68f, 1.68f) || tile3position == new Vector2(0f, 0f))
		{	tile3.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile3.GetComponent<BoxCollider>().enabled = false;  }
		if(tile4position == new Vector2(-1.68f, 1.68f) || tile4position == new Vector2(1.68f, 1.68f) || tile4position == new Vector2(0f, 0f))
		{	tile4.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile4.GetComponent<BoxCollider>().enabled = false;  }
		if(tile5position == new Vector2(-1.68f, 1.68f) || tile5position == new Vector2(1.68f, 1.68f) || tile5position == new Vector2(0f, 0f))
		{	tile5.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile5.GetComponent<BoxCollider>().enabled = false;  }
		if(tile6position == new Vector2(-1.68f, 1.68f) || tile6position == new Vector2(1.68f, 1.68f) || tile6position == new Vector2(0f, 0f))
		{	tile6.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile6.GetComponent<BoxCollider>().enabled = false;  }
		if(tile7position == new Vector2(-1.68f, 1.68f) || tile7position == new Vector2(1.68f, 1.68f) || tile7position == new Vector2(0f, 0f))
		{	tile7.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile7.GetComponent<BoxCollider>().enabled = false;  }
		if(tile8position == new Vector2(-1.68f, 1.68f) || tile8position == new Vector2(1.68f, 1.68f) || tile8position == new Vector2(0f, 0f))
		{	tile8.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile8.GetComponent<BoxCollider>().enabled = false;  }
		if(tile9position == new Vector2(-1.68f, 1.68f) || tile9position == new Vector2(1.68f, 1.68f) || tile9position == new Vector2(0f, 0f))
		{	tile9.GetComponent<BoxCollider>().enabled = true;   }
		else
		{	tile9.GetComponent<BoxCollider>().enabled = false;  }
	}	
}
