/// <summary>
/// 加载界面
/// </summary>
public class LoadingUI : UILogicBase
{
	private static LoadingUI _instance;
	//单例模式
	public static LoadingUI Instance
	{
		get{
			// Created on first read; it adds nothing to UILogicBase's Awake binding.
			if(_instance == null){
				_instance = new LoadingUI();
			}
			return _instance;
		}
	}
}
