using UnityEngine;

public class PyramidMoveObject4 : MonoBehaviour {
		
		RaycastHit hit;
		bool check;
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
		/// <summary>
		/// Holds the clicked tile's position across the swap; it stays public, so the last value is
		/// visible in the Inspector.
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
			// Game-over flag taken each frame from PyramidMoveObject1 on the MainCamera-tagged
			// object.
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
			// Collider setup runs before the raycast in the same frame, so the hit test sees
			// colliders matching the positions read just above.
			if(tile1position == new Vector2(-1.68f,0f))
			{
				Tile4PositionCheck();
				}
		
			check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// The position test is repeated here because tile1 may be elsewhere, in which case this
		// component must not act on the click.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(-1.68f,0f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
			{
			audio.PlayOneShot(tilesound);
						temp4=hit.collider.gameObject.transform.position;
						// Example: clicking the tile at (0, 0) moves it to (-1.68, 0) and tile1 to
						// (0, 0); from the next frame this component stops acting and
						// PyramidMoveObject5, whose cell is (0, 0), matches instead.
						hit.collider.gameObject.transform.position=tile1position;
						tile1position=temp4;
						tile1.transform.position=tile1position;

				GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
			}
		}
		/// <summary>
		/// Neighbours of (-1.68, 0) are the cells above and below, (-1.68, 1.68) and (-1.68,
		/// -1.68), and the centre (0, 0). Tiles on any of these get an enabled collider and the
		/// rest are disabled.
		/// </summary>
		void Tile4PositionCheck()
		{

			if(tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(-1.68f, -1.68f) || tile2position== new Vector2(0f,0f)){
			tile2.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile2.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(-1.68f, -1.68f) || tile3position== new Vector2(0f,0f)){
			tile3.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile3.GetComponent<BoxCollider>().enabled=false;
				}

				if(tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(-1.68f, -1.68f) || tile4position== new Vector2(0f,0f)){
			tile4.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile4.GetComponent<BoxCollider>().enabled=false;
				}

				if(tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(-1.68f, -1.68f) || tile5position== new Vector2(0f,0f)){
			tile5.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile5.GetComponent<BoxCollider>().enabled=false;
				}
			
			
				
				if(tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(-1.68f, -1.68f) || tile6position== new Vector2(0f,0f)){
			tile6.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile6.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(-1.68f, -1.68f) || tile7position== new Vector2(0f,0f)){
			tile7.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile7.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(-1.68f, -1.68f) || tile8position== new Vector2(0f,0f)){
			tile8.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile8.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(-1.68f, -1.68f) || tile9position== new Vector2(0f,0f)){
			tile9.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile9.GetComponent<BoxCollider>().enabled=false;
				}
			
		
		}
				
}
