/// <summary>
/// 游戏设置界面
/// </summary>
public class GameSetUI : UILogicBase
{
	private static GameSetUI _instance;
	//单例模式
	public static GameSetUI Instance
	{
		get{
			// Made on first use and kept, so every caller shares one logic object.
			if(_instance == null){
				_instance = new GameSetUI();
			}
			return _instance;
		}
	}
}
