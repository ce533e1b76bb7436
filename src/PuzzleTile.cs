/*
 * Stores a tile's grid index, its current position (whose setter also moves the transform) and its
 * correct board slot; hiding switches off rendering and collision together.
 */
using UnityEngine;

public class PuzzleTile : MonoBehaviour
{
	public int rowIndex;//节点在棋盘中的行列索引
	public int columnIndex;//节点在棋盘中的列索引
	public int index;//节点的索引
	public bool completeFlag = true;//移动完成标记，防止方块移动速度慢时玩家同时正好点击两个方块并进行了移动，导致点击的两个方块发生错乱
	private bool hideFlag;//节点是否隐藏
	public GameObject tile;

	//节点现有的位置，移动前实时更新的位置
	private Vector2 currentPos;
	//节点对应棋盘上正确的位置
	private Vector2 rightPos;

	public bool HideFlag {
		get {
			return hideFlag;
		}
		set {
			hideFlag = value;//隐藏方块的显示
			// The renderer and the collider are switched together with the flag.
			GetComponent<MeshRenderer>().enabled = !hideFlag;
			GetComponent<BoxCollider>().enabled = !hideFlag;
		}
	}
	public Vector2 CurrentPos {
		get {
			return currentPos;
		}
		set {
			currentPos = value;
			transform.position = currentPos;
		}
	}
	public Vector2 RightPos {
		get {
			return rightPos;
		}
		set {
			rightPos = value;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void SetTileCurrentIndex(int i, int j)//设置节点的索引
	{
		// Row-major index: with size 3, i=1 and j=2 give 5; j becomes rowIndex.
		index = MyClass.chessboardSize * i + j;
		rowIndex = j;
		columnIndex = i;
	}

	public void RefreshTileCurrentPos()//刷新节点当前的位置信息
    {
		// Index 0 sits at y 0.3, each further index 0.4 lower; x follows the screen aspect ratio.
		CurrentPos = new Vector2((1f * Screen.width) / Screen.height - 0.5f, (-index) * 0.4f + 0.3f);
	}

	public void RecordTileRightPos(int i, int j)//记录节点正确的位置信息
	{
		RightPos = new Vector2(i * (2f / MyClass.chessboardSize) - 1.3f, j * MyClass.highWideFactor * (2f / MyClass.chessboardSize) - 0.85f - MyClass.downOffset);
	}

	public void SetTileRightPos()//节点回到正确的位置
	{
		// Snapping back also marks the move as complete again.
		CurrentPos = RightPos;
		completeFlag = true;
	}

	public void SetTileStartPos()
	{
		CurrentPos = RightPos;
	}
}
