/// <summary>
/// GM界面
/// </summary>
public class GMUI : UILogicBase
{
	private static GMUI _instance;
	//单例模式
	public static GMUI Instance
	{
		get{
			// Built on the first read of Instance; later reads return that same GMUI.
			if(_instance == null){
				_instance = new GMUI();
			}
			return _instance;
		}
	}
}
