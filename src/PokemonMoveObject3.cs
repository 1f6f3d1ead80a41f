/*
 * Lets the player swap tile1 with a neighbouring tile while tile1 sits at (1.68, 1.68) on a grid
 * spaced 1.68 apart. Each frame Update copies the nine tile positions. While tile1 is in that
 * cell, it calls Tile3PositionCheck so that only tiles at (0, 1.68) or (1.68, 0) keep an enabled
 * box collider for the mouse raycast to hit. Releasing the left button over a hit "Puzzle" tile,
 * outside game over, plays a sound, swaps the two positions and calls MoveCount on the
 * PokemonMovesCount of the MainCamera-tagged object.
 */
using UnityEngine;

public class PokemonMoveObject3 : MonoBehaviour {

	RaycastHit hit;
	bool check = false;

	public GameObject tile1;
	public GameObject tile2;
	public GameObject tile3;
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7;
	public GameObject tile8;
	public GameObject tile9;

	public Vector2 temp3 = new Vector2 ();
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
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Re-read every frame from PokemonMoveObject1 on the MainCamera-tagged object, so clicks
		// are ignored as soon as its gameover turns true.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMoveObject1>().gameover;

		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		if(tile1position == new Vector2(1.68f , 1.68f))
		{
			// Runs before the raycast, so in the same frame the colliders already match tile1's
			// cell when the click is tested.
			Tile3PositionCheck();
		}

		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);

		// check comes first so hit.collider is read only after a real hit; GetMouseButtonUp is
		// true only in the release frame, so one click gives at most one swap.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(1.68f , 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover)
		{
			audio.PlayOneShot(tilesound);
			
			temp3 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp3;
			tile1.transform.position = tile1position;

			GameObject.FindWithTag("MainCamera").GetComponent<PokemonMovesCount>().MoveCount();
		}
	}

	/// <summary>
	/// Enables the collider of each of tile2 to tile9 that sits one step left of or below (1.68,
	/// 1.68) and disables every other one; tile1's own collider is left as it is.
	/// </summary>
	void Tile3PositionCheck()
	{	
		if(tile2position == new Vector2(0 , 1.68f) ||
		   tile2position == new Vector2(1.68f , 0)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile3position == new Vector2(0 , 1.68f) ||
		   tile3position == new Vector2(1.68f , 0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile4position == new Vector2(0 , 1.68f) ||
		   tile4position == new Vector2(1.68f , 0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile5position == new Vector2(0 , 1.68f) ||
		   tile5position == new Vector2(1.68f , 0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile6position == new Vector2(0 , 1.68f) ||
		   tile6position == new Vector2(1.68f , 0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile7position == new Vector2(0 , 1.68f) ||
		   tile7position == new Vector2(1.68f , 0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile8position == new Vector2(0 , 1.68f) ||
		   tile8position == new Vector2(1.68f , 0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}

		if(tile9position == new Vector2(0 , 1.68f) ||
		   tile9position == new Vector2(1.68f , 0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
