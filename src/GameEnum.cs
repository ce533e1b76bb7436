//游戏状态
public enum GameState
{
	/// <summary>
	/// Load is zero, so an unassigned GameState field reads as Load.
	/// </summary>
	Load = 0,//读取游戏素材
	Playing = 1,
	Pause = 2,
	Win = 3
}
//拼图游戏样式
public enum PuzzleStyle
{
	custom = 0,
	dongwu = 1,
	jiaotonggongju = 2,
	zimu = 3,
	haiyangdongwu = 4,
	shuiguoshucai = 5
}
