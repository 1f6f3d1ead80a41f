/*
 * Lets the player swap tile1 with a clicked neighbouring tile while tile1 sits at (1.68, 1.68),
 * one corner of a 3x3 grid whose cells are 1.68 units apart. Each frame Update copies all nine
 * positions and reads the game-over flag from the MoveObject1 component on the MainCamera-tagged
 * object. While tile1 is on that corner, Tile3PositionCheck leaves a BoxCollider enabled only on
 * tiles one step away, so the mouse raycast can hit only those. Releasing the left button over a
 * Puzzle-tagged hit swaps the two positions, plays tilesound and calls MoveCount on the camera's
 * MovesCount component.
 */
using UnityEngine;

public class MoveObject3 : MonoBehaviour
{
	RaycastHit hit;
	bool check ;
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
	/// Holds the clicked tile's position during the swap; it is public, so it also appears in the
	/// Inspector.
	/// </summary>
	public Vector2 temp3;
	/// <summary>
	/// Refreshed every frame from the transforms; storing a Vector3 position in a Vector2 drops z.
	/// </summary>
	Vector2 tile1position;
	Vector2 tile2position;
	Vector2 tile3position;
	Vector2 tile4position;
	Vector2 tile5position;
	Vector2 tile6position;
	Vector2 tile7position;
	Vector2 tile8position;
	Vector2 tile9position;
	/// <summary>
	/// Copied from MoveObject1 each frame; while true, clicks are ignored.
	/// </summary>
	bool gover;

	public AudioClip tilesound;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		gover = GameObject.FindWithTag ("MainCamera").GetComponent <MoveObject1> ().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Unity's Vector2 == allows a tiny tolerance, so small float drift still matches.
		// Colliders are set before the raycast so the ray only sees this frame's neighbours.
		if (tile1position == new Vector2 (1.68f, 1.68f)) {
			Tile3PositionCheck ();		
		}

		// hit is read only when check is true, because && stops at the first false operand.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			temp3 = hit.collider.gameObject.transform.position;
			// Assigning a Vector2 to transform.position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			// For example, clicking the tile at (0, 1.68) moves it to (1.68, 1.68) and tile1 to
			// (0, 1.68); on the next frame the position test fails and this script stops acting.
			tile1position = temp3;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent <MovesCount> ().MoveCount ();
		}
	}
	
	/// <summary>
	/// For tile2 through tile9, enables the BoxCollider when the tile is at (0, 1.68) or (1.68, 0),
	/// the only cells next to this corner, and disables it otherwise. tile1's collider is not
	/// changed.
	/// </summary>
	void Tile3PositionCheck ()
	{
		if (tile2position == new Vector2 (0, 1.68f) || tile2position == new Vector2 (1.68f, 0)) {
			tile2.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (0, 1.68f) || tile3position == new Vector2 (1.68f, 0)) {
			tile3.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (0, 1.68f) || tile4position == new Vector2 (1.68f, 0)) {
			tile4.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile5position == new Vector2 (0, 1.68f) || tile5position == new Vector2 (1.68f, 0)) {
			tile5.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile6position == new Vector2 (0, 1.68f) || tile6position == new Vector2 (1.68f, 0)) {
			tile6.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile7position == new Vector2 (0, 1.68f) || tile7position == new Vector2 (1.68f, 0)) {
			tile7.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile8position == new Vector2 (0, 1.68f) || tile8position == new Vector2 (1.68f, 0)) {
			tile8.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (0, 1.68f) || tile9position == new Vector2 (1.68f, 0)) {
			tile9.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
