/*
 * Handles player clicks in a 3x3 sliding puzzle while tile1 sits at the corner (1.68, 1.68). Each
 * frame it caches all nine tile positions and lets only the tiles next to that corner keep an
 * active BoxCollider. It then casts a ray from the mouse, and on release over a "Puzzle" tile it
 * swaps that tile with tile1. When the game is not over it also plays a sound and advances the
 * move counter on the main camera.
 */
using UnityEngine;

public class PyramidMoveObject3 : MonoBehaviour {
		
		RaycastHit hit;
		bool check;
		
		public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
		public Vector2 temp3;
		/// <summary>
		/// Per-frame copies of the tile positions; assigning a Vector3 to a Vector2 drops z, so
		/// every comparison below uses only x and y.
		/// </summary>
		Vector2 tile1position,tile2position,tile3position ,tile4position ,tile5position ,
				tile6position ,tile7position ,tile8position,tile9position;
		bool gover;
	
	public AudioClip tilesound;

		
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			// Read every frame from PyramidMoveObject1 on the MainCamera-tagged object; when true
			// the swap is blocked, but colliders are still updated.
			gover = GameObject.FindWithTag ("MainCamera").GetComponent<PyramidMoveObject1>().gameover;
			tile1position = tile1.transform.position;
			tile2position = tile2.transform.position;
			tile3position = tile3.transform.position;
			tile4position = tile4.transform.position;
			tile5position = tile5.transform.position;
			tile6position = tile6.transform.position;
			tile7position = tile7.transform.position;
			tile8position = tile8.transform.position;
			tile9position = tile9.transform.position;
			// Colliders are only rewritten while tile1 is at this corner; at any other position
			// this component leaves them as they are.
			if(tile1position == new Vector2(1.68f,1.68f))
			{
				Tile3PositionCheck();
			}

		
			// Raycasts skip disabled colliders, so with the setup above only a tile beside tile1
			// can be the "Puzzle" hit.
			check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
			if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(1.68f,1.68f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
			{
			audio.PlayOneShot(tilesound);
						temp3=hit.collider.gameObject.transform.position;
						// The clicked tile takes tile1's cell and tile1 takes the clicked tile's
						// old cell; both Vector2 values are widened back to Vector3 with z set to
						// 0.
						hit.collider.gameObject.transform.position=tile1position;
						tile1position=temp3;
						tile1.transform.position=tile1position;

				GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
			}
		}
			/// <summary>
			/// Enables tiles at (0, 1.68) or (1.68, 0), the two cells adjoining the corner, and
			/// disables all others; tile1 is never changed here.
			/// </summary>
			void Tile3PositionCheck()
			{
				if(tile2position == new Vector2(0f,1.68f) || tile2position == new Vector2(1.68f,0f)){
			tile2.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile2.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile3position == new Vector2(0f,1.68f) || tile3position == new Vector2(1.68f,0f)){
			tile3.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile3.GetComponent<BoxCollider>().enabled=false;
				}
				
				if(tile4position == new Vector2(0f,1.68f) || tile4position == new Vector2(1.68f,0f)){
			tile4.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile4.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile5position == new Vector2(0f,1.68f) || tile5position == new Vector2(1.68f,0f)){
			tile5.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile5.GetComponent<BoxCollider>().enabled=false;
				}
			
				if(tile6position == new Vector2(0f,1.68f) || tile6position == new Vector2(1.68f,0f)){
			tile6.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile6.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile7position == new Vector2(0f,1.68f) || tile7position == new Vector2(1.68f,0f)){
			tile7.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile7.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile8position == new Vector2(0f,1.68f) || tile8position == new Vector2(1.68f,0f)){
			tile8.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile8.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile9position == new Vector2(0f,1.68f) || tile9position == new Vector2(1.68f,0f)){
			tile9.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile9.GetComponent<BoxCollider>().enabled=false;
				}
			}

}
