/*
 * Handles moves while tile1 is at (0, -1.68), the middle cell of its row, which has three
 * neighbours instead of two. Each frame, tiles 2 to 9 have their colliders switched so that only
 * tiles at (-1.68, -1.68), (1.68, -1.68) or (0, 0) can be hit by the mouse raycast. Releasing the
 * left button over such a "Puzzle"-tagged tile swaps it with tile1, plays tilesound and counts one
 * move through GokuMovesCount. Nothing moves once GokuMoveObject1 reports game over.
 */
using UnityEngine;

public class GokuMoveObject8 : MonoBehaviour
{
	private RaycastHit hit;
	bool check;
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp2;

	Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;

	bool gover;
	public AudioClip tilesound;
	
	void Start(){}

	void Update () {
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<GokuMoveObject1> ().gameover;

		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// When tile1 is elsewhere, this script neither changes colliders nor moves anything.
		if (tile1position == new Vector2(0.0f, -1.68f))
		{ Tile8PositionCheck();}		
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		// Requiring tile1 at (0, -1.68) again keeps this script idle after a swap. On the next
		// frame tile1 holds the clicked tile's old cell, for example (0, 0), and this test fails.
		if (check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0.0f, -1.68f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
		{
			audio.PlayOneShot(tilesound);
			// temp2 keeps the clicked tile's position because its transform is overwritten on the
			// next line.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MoveCount();
		}
	}

	void Tile8PositionCheck(){
		// A neighbour differs from (0, -1.68) by 1.68 on one axis only. Unity's Vector2 == allows
		// a tiny tolerance, so small float drift still matches.
		if(tile2position==new Vector2(-1.68f, -1.68f) || tile2position==new Vector2(1.68f, -1.68f) || tile2position==new Vector2(0.0f, 0.0f)) {tile2.GetComponent<BoxCollider>().enabled=true;}
		else{tile2.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile3position==new Vector2(-1.68f, -1.68f) || tile3position==new Vector2(1.68f, -1.68f) || tile3position==new Vector2(0.0f, 0.0f)) {tile3.GetComponent<BoxCollider>().enabled=true;}
		else{tile3.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile4position==new Vector2(-1.68f, -1.68f) || tile4position==new Vector2(1.68f, -1.68f) || tile4position==new Vector2(0.0f, 0.0f)) {tile4.GetComponent<BoxCollider>().enabled=true;}
		else{tile4.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile5position==new Vector2(-1.68f, -1.68f) || tile5position==new Vector2(1.68f, -1.68f) || tile5position==new Vector2(0.0f, 0.0f)) {tile5.GetComponent<BoxCollider>().enabled=true;}
		else{tile5.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile6position==new Vector2(-1.68f, -1.68f) || tile6position==new Vector2(1.68f, -1.68f) || tile6position==new Vector2(0.0f, 0.0f)) {tile6.GetComponent<BoxCollider>().enabled=true;}
		else{tile6.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile7position==new Vector2(-1.68f, -1.68f) || tile7position==new Vector2(1.68f, -1.68f) || tile7position==new Vector2(0.0f, 0.0f)) {tile7.GetComponent<BoxCollider>().enabled=true;}
		else{tile7.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile8position==new Vector2(-1.68f, -1.68f) || tile8position==new Vector2(1.68f, -1.68f) || tile8position==new Vector2(0.0f, 0.0f)) {tile8.GetComponent<BoxCollider>().enabled=true;}
		else{tile8.GetComponent<BoxCollider>().enabled=false;}
		
		if(tile9position==new Vector2(-1.68f, -1.68f) || tile9position==new Vector2(1.68f, -1.68f) || tile9position==new Vector2(0.0f, 0.0f)) {tile9.GetComponent<BoxCollider>().enabled=true;}
		else{tile9.GetComponent<BoxCollider>().enabled=false;}
	}
}
