using UnityEngine;

public class PyramidMoveObject5 : MonoBehaviour {
		
		RaycastHit hit;
		bool check;
		public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
		/// <summary>
		/// Scratch storage for the clicked tile's position during the swap; public, so it also
		/// shows in the Inspector.
		/// </summary>
		public Vector2 temp4;
		Vector2 tile1position,tile2position,tile3position ,tile4position ,tile5position ,
				tile6position ,tile7position ,tile8position,tile9position;
		bool gover;
	
	public AudioClip tilesound;


		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			// Looked up by tag and component every frame; this needs an object tagged MainCamera
			// carrying PyramidMoveObject1.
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
			// Only the centre position triggers the collider pass; at any other tile1 position the
			// colliders keep their current state.
			if(tile1position == new Vector2(0f,0f))
			{

				Tile5PositionCheck();
		
			}
			check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// The click counts on button release, not press, and only if the ray's first hit carries
		// the "Puzzle" tag.
		if(check && Input.GetMouseButtonUp(0)  && tile1position == new Vector2(0f,0f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
			{
			audio.PlayOneShot(tilesound);
						// The clicked tile's position is saved first because the next line
						// overwrites it with tile1's cell.
						temp4=hit.collider.gameObject.transform.position;
						hit.collider.gameObject.transform.position=tile1position;
						tile1position=temp4;
						tile1.transform.position=tile1position;
				// Called once per accepted swap, after both tiles have moved.
				GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
			}
		}
		/// <summary>
		/// Tiles on any of the four cells (0, 1.68), (0, -1.68), (-1.68, 0) and (1.68, 0) get an
		/// enabled collider and all others are disabled. For example, a tile at (0, 1.68) becomes
		/// clickable, while one at the corner (1.68, 1.68) does not. tile1 is left untouched.
		/// </summary>
		void Tile5PositionCheck()
		{

			if(tile2position == new Vector2(0f,1.68f) || tile2position == new Vector2(0f, -1.68f)  || tile2position == new Vector2(-1.68f, 0f) || tile2position== new Vector2(1.68f,0f)){
			tile2.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile2.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile3position == new Vector2(0f,1.68f) || tile3position == new Vector2(0f, -1.68f) || tile3position == new Vector2(-1.68f, 0f) || tile3position== new Vector2(1.68f,0f)){
			tile3.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile3.GetComponent<BoxCollider>().enabled=false;
				}

				if(tile4position == new Vector2(0f,1.68f) || tile4position == new Vector2(0f, -1.68f) || tile4position == new Vector2(-1.68f, 0f) || tile4position== new Vector2(1.68f,0f)){
			tile4.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile4.GetComponent<BoxCollider>().enabled=false;
				}

				if(tile5position == new Vector2(0f,1.68f) || tile5position == new Vector2(0f, -1.68f) || tile5position == new Vector2(-1.68f, 0f) || tile5position== new Vector2(1.68f,0f)){
			tile5.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile5.GetComponent<BoxCollider>().enabled=false;
				}
			
			
				
				if(tile6position == new Vector2(0f,1.68f) || tile6position == new Vector2(0f, -1.68f) || tile6position == new Vector2(-1.68f, 0f) || tile6position== new Vector2(1.68f,0f)){
			tile6.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile6.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile7position == new Vector2(0f,1.68f) || tile7position == new Vector2(0f, -1.68f) || tile7position == new Vector2(-1.68f, 0f) || tile7position== new Vector2(1.68f,0f)){
			tile7.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile7.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile8position == new Vector2(0f,1.68f) || tile8position == new Vector2(0f, -1.68f) || tile8position == new Vector2(-1.68f, 0f) || tile8position== new Vector2(1.68f,0f)){
			tile8.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile8.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile9position == new Vector2(0f,1.68f) || tile9position == new Vector2(0f, -1.68f) || tile9position == new Vector2(-1.68f, 0f) || tile9position== new Vector2(1.68f,0f)){
			tile9.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile9.GetComponent<BoxCollider>().enabled=false;
				}
			
		
		}
				
}
