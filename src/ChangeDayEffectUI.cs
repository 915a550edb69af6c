using UnityEngine;

/// <summary>
/// 切换效果界面
/// </summary>
public class ChangeDayEffectUI : UILogicBase
{
	private static ChangeDayEffectUI _instance;
	//单例模式
	public static ChangeDayEffectUI Instance
	{
		get{
			if(_instance == null){
				_instance = new ChangeDayEffectUI();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Shows the effect and closes it after seconds of game time.
	/// </summary>
	public void Open(float seconds)
	{
		GameObject panel = PanelManager.Instance.CreatePanel(EUILogicType.ChangeDayEffectUI);
		Singleton<TimerManager>.Instance.Schedule(seconds, delegate(Timer timer) {
			Singleton<TimerManager>.Instance.Dispose(timer.onTimerTick);
			Object.Destroy(panel);
		}, true);
	}
}
