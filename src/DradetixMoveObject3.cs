/*
 * Lets the player swap tile1 with a neighbouring tile while tile1 sits on the grid cell at (1.68,
 * 1.68). Each frame Update copies the nine tile positions. When tile1 is on that cell,
 * Tile3PositionCheck turns on the BoxCollider of just those tiles among tile2 to tile9 that lie
 * next to it, so the mouse ray can reach them. A left-button release over a Puzzle-tagged collider
 * then trades that tile's position with tile1's, plays tilesound and adds a move on the main
 * camera's counter, unless the game-over flag is set.
 */
using UnityEngine;

public class DradetixMoveObject3 : MonoBehaviour {//只選取tag為Puzzle的方格
	private RaycastHit hit;
	private bool check;
	public GameObject tile1;//3格
	public GameObject tile2;
	public GameObject tile3; 
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7; 
	public GameObject tile8;
	public GameObject tile9;
	/// <summary>
	/// Holds the clicked tile's position during the swap; being public it also shows in the
	/// Inspector.
	/// </summary>
	public Vector2 temp3;//暫時的座標 用來交換
	/// <summary>
	/// Refreshed from transform.position every frame; converting the Vector3 to Vector2 drops z, so
	/// every cell test below ignores depth.
	/// </summary>
	private Vector2 tile1position;//我在那格座標上面才可以交換，讀取它的座標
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
		// Read every frame, so a game over set on the main camera's DradetixMoveObject1 blocks the
		// next click at once.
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
		// Cells are 1.68 units apart on a 3x3 grid whose rows and columns sit at -1.68, 0 and
		// 1.68; Unity's Vector2 == allows a tiny tolerance, so small float drift does not break
		// the match.
		if(tile1position==new Vector2(1.68f,1.68f)){
			Tile3PositionCheck();//呼叫方格限制檢查方法
		}
		// The ray can hit only enabled colliders, and the neighbour check just above decides which
		// tiles have theirs enabled.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);//用Physics.Raycast取得hit碰到的物件
		// Fires on the frame the left button is released; the position test keeps this script
		// inert whenever tile1 is on any other cell.
		if(check&&Input.GetMouseButtonUp(0)&&tile1position==new Vector2(1.68f,1.68f)/*角色移動方格限制*/&&hit.collider.gameObject.tag =="Puzzle"&&!gover){
			audio.PlayOneShot(tilesound);//移動方格音效
			temp3 = hit.collider.gameObject.transform.position;//用hit碰到的取得座標回傳值給temp3暫時記憶
			// Assigning a Vector2 sets z to 0 on both tiles; for example, tile1 at (1.68, 1.68)
			// and tile5 at (0, 1.68) end up with tile5 at (1.68, 1.68) and tile1 at (0, 1.68).
			hit.collider.gameObject.transform.position = tile1position;//那格方塊的座標移到tile上
			tile1position = temp3;//tile1的座標指派為temp記憶來的座標
			tile1.transform.position = tile1position;//tile1移動後被指派的座標
			// Runs once per completed swap and needs a DradetixMovesCount component on the object
			// tagged MainCamera.
			GameObject.FindWithTag("MainCamera").GetComponent<DradetixMovesCount>().MoveCount();//呼叫BenMovesCount的MoveCount方法累加每移動一次1
		}
	}
	/// <summary>
	/// From the corner cell (1.68, 1.68) the only neighbours are (0, 1.68) and (1.68, 0); a tile
	/// anywhere else has its collider switched off, so a click on it misses. tile1's own collider
	/// is never changed here.
	/// </summary>
	private void Tile3PositionCheck(){//tile3的方法主要移動方格限制
		if(tile2position==new Vector2(0,1.68f)||tile2position==new Vector2(1.68f,0)){
			tile2.GetComponent<BoxCollider>().enabled = true;//在tile3這格所附近才能移動
		}else{
			tile2.GetComponent<BoxCollider>().enabled = false;//除此之外不能移動
		}
		if(tile3position==new Vector2(0,1.68f)||tile3position==new Vector2(1.68f,0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position==new Vector2(0,1.68f)||tile4position==new Vector2(1.68f,0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position==new Vector2(0,1.68f)||tile5position==new Vector2(1.68f,0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position==new Vector2(0,1.68f)||tile6position==new Vector2(1.68f,0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position==new Vector2(0,1.68f)||tile7position==new Vector2(1.68f,0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position==new Vector2(0,1.68f)||tile8position==new Vector2(1.68f,0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		// Once tile1 leaves this cell the method stops running, so these enabled states stay as
		// last set until some other code changes them.
		if(tile9position==new Vector2(0,1.68f)||tile9position==new Vector2(1.68f,0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
