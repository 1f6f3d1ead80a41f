using UnityEngine;

public class PyramidMoveObject6 : MonoBehaviour {
		
		RaycastHit hit;
		bool check;
		public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
		/// <summary>
		/// Clicked tile's position kept during the swap; public, so it is visible in the Inspector.
		/// </summary>
		public Vector2 temp2;
		Vector2 tile1position,tile2position,tile3position ,tile4position ,tile5position ,
				tile6position ,tile7position,tile8position,tile9position;
		/// <summary>
		/// Copy of PyramidMoveObject1.gameover, refreshed at the start of each Update.
		/// </summary>
		bool gover;
	
	public AudioClip tilesound;


		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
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
		
			
			// Colliders are only rewritten while tile1 is on this cell, so they must already be
			// correct for other positions by the time it arrives.
			if(tile1position == new Vector2(1.68f,0f))
			{Tile6PositionCheck();}
				
			check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
			
			// All five conditions must hold in the same frame; a release while tile1 is elsewhere
			// is ignored by this component.
			if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(1.68f,0f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
			{
			audio.PlayOneShot(tilesound);
						temp2=hit.collider.gameObject.transform.position;
						// After this swap tile1 sits where the clicked tile was, so the position
						// test above stops matching until tile1 returns to (1.68, 0).
						hit.collider.gameObject.transform.position=tile1position;
						tile1position=temp2;
						tile1.transform.position=tile1position;

				// The counter is only advanced after a completed swap, never for rejected clicks.
				GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
			}
		}
		/// <summary>
		/// Neighbours of (1.68, 0) are (1.68, 1.68) above, (1.68, -1.68) below and the centre (0,
		/// 0). Tiles on these cells get enabled colliders and every other listed tile is disabled.
		/// For example, a tile at (-1.68, 0) cannot be clicked.
		/// </summary>
		void Tile6PositionCheck()
		{

			if(tile2position == new Vector2(1.68f,-1.68f) || tile2position == new Vector2(1.68f, 1.68f)   || tile2position== new Vector2(0f,0f)){
			tile2.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile2.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile3position == new Vector2(1.68f,-1.68f) || tile3position == new Vector2(1.68f, 1.68f) || tile3position== new Vector2(0f,0f)){
			tile3.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile3.GetComponent<BoxCollider>().enabled=false;
				}

				if(tile4position == new Vector2(1.68f,-1.68f) || tile4position == new Vector2(1.68f, 1.68f) || tile4position== new Vector2(0f,0f)){
			tile4.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile4.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile5position == new Vector2(1.68f,-1.68f) || tile5position == new Vector2(1.68f, 1.68f) || tile5position== new Vector2(0f,0f)){
			tile5.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile5.GetComponent<BoxCollider>().enabled=false;
				}				
				if(tile6position == new Vector2(1.68f,-1.68f) || tile6position == new Vector2(1.68f, 1.68f) || tile6position== new Vector2(0f,0f)){
			tile6.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile6.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile7position == new Vector2(1.68f,-1.68f) || tile7position == new Vector2(1.68f, 1.68f) || tile7position== new Vector2(0f,0f)){
			tile7.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile7.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile8position == new Vector2(1.68f,-1.68f) || tile8position == new Vector2(1.68f, 1.68f) || tile8position== new Vector2(0f,0f)){
			tile8.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile8.GetComponent<BoxCollider>().enabled=false;
				}
				if(tile9position == new Vector2(1.68f,-1.68f) || tile9position == new Vector2(1.68f, 1.68f) || tile9position== new Vector2(0f,0f)){
			tile9.GetComponent<BoxCollider>().enabled=true;
				}
				else
				{
			tile9.GetComponent<BoxCollider>().enabled=false;
				}
			
		
		}
}
