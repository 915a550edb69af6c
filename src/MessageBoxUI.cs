/// <summary>
/// 消息框
/// </summary>
public class MessageBoxUI : UILogicBase
{
	private static MessageBoxUI _instance;
	//单例模式
	public static MessageBoxUI Instance
	{
		get{
			// Created once, on first read; only UILogicBase's fields get bound when a panel
			// starts.
			if(_instance == null){
				_instance = new MessageBoxUI();
			}
			return _instance;
		}
	}
}
