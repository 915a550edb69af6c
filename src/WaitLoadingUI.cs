/// <summary>
/// 等待界面
/// </summary>
public class WaitLoadingUI : UILogicBase
{
	private static WaitLoadingUI _instance;
	//单例模式
	public static WaitLoadingUI Instance
	{
		get{
			// One shared instance, made when Instance is first read and never replaced.
			if(_instance == null){
				_instance = new WaitLoadingUI();
			}
			return _instance;
		}
	}
}
