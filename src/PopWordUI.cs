/// <summary>
/// 飘字界面
/// </summary>
public class PopWordUI : UILogicBase
{
	private static PopWordUI _instance;
	//单例模式
	public static PopWordUI Instance
	{
		get{
			// The first read makes the instance; each later read returns it unchanged.
			if(_instance == null){
				_instance = new PopWordUI();
			}
			return _instance;
		}
	}
}
