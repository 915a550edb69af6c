/*
 * Runs the opening screen, with start, other and sound buttons. A single instance is made on first
 * access to Instance. Open asks PanelManager to build the panel, and Awake then attaches the click
 * handlers and sets the sound sprite and music from the saved GameData.sound flag. StartClick
 * opens RecordUI and closes this screen. The remaining methods update labels and sprites under
 * "ground" and play AudioTools sounds by name; startSound keeps the id of the one sound that
 * ClearPlaySound can stop.
 */
using UnityEngine;
using System;

public class LoginUI:UILogicBase 
{
	private static LoginUI _instance;
	//单例模式
	public static LoginUI Instance
	{
		get{
			if(_instance == null){
				// Created with new rather than by Unity.
				_instance = new LoginUI();
			}
			return _instance;
		}
	}


	public void Open()
	{
		PanelManager.Instance.CreatePanel(EUILogicType.LoginUI);
	}

	public override void Awake (UIMonoBehaviourBase uibase)
	{
		base.Awake (uibase);		
		mono.AddClick(transform.Find("btngame").gameObject,StartClick);
		mono.AddClick(transform.Find("btnother").gameObject,OptionClick);
		mono.AddClick(transform.Find("sound").gameObject,SoundClick);
		UISprite sound = transform.Find("sound/bg").GetComponent<UISprite>();
	    if(Singleton<GameData>.Instance.sound == true)
		{
			Singleton<ComputeManager>.Instance.BackGroundSound();
			if(sound!=null)
			{
				sound.spriteName = "sound";
			}
		}
		else
	    {
			Singleton<ComputeManager>.Instance.StopAllSound();
			if(sound!=null)
			{
				sound.spriteName = "nosound";
			}
	    }
	}
	
	void SoundClick(GameObject obj)
	{
		// The flag is flipped and saved first, so the branch below reflects the new state.
		Singleton<GameData>.Instance.sound = !Singleton<GameData>.Instance.sound;
		Singleton<GameData>.Instance.Save();
		UISprite sound = transform.Find("sound/bg").GetComponent<UISprite>();
		if (Singleton<GameData>.Instance.sound == true)
		{
			Singleton<ComputeManager>.Instance.BackGroundSound();
			if(sound!=null)
			{
				sound.spriteName = "sound";
			}
			// The click sound plays only when sound has just been turned on.
			Singleton<ComputeManager>.Instance.ClickSound();
		}
		else
		{
			Singleton<ComputeManager>.Instance.StopAllSound();
			if(sound!=null)
			{
				sound.spriteName = "nosound";
			}
		}
	}
	
	
	void StartClick(GameObject obj)
	{
		if (Singleton<GameData>.Instance.sound == true)
		{
			Singleton<ComputeManager>.Instance.ClickSound();
		}
		RecordUI.Instance.Open();
		CloseUI();
	}
	void OptionClick(GameObject obj)
	{
		// Range(1,10) returns 1 to 9, so ads are requested only on 1, 2 or 3, a one-in-three
		// chance.
		if(UnityEngine.Random.Range(1,10)>3)return;
		SDKManager.GetInstance().RequestAds();
	}


	void UpdateLevel(int level,int type)
	{
		UILabel label = transform.Find("ground/level/value").GetComponent<UILabel>();
		if(label == null)return;
		label.text = level.ToString();
	}
	

	void UpdateSpeed(int speed,int type)
	{
		UILabel label = transform.Find("ground/speed/value").GetComponent<UILabel>();
		if(label == null)return;
		label.text = speed.ToString();
	}
	
	int startSound = 0;
	void ClearPlaySound()
	{
		// Zero means no tracked sound; the id is cleared after stopping so it is never stopped
		// twice.
		if(startSound>0)
		{
			AudioTools.StopSound(startSound);
			Debug.LogError("clear sound id="+startSound);
			startSound = 0;
		}
	}
	void PlayStartSound(moldType type)
	{
		ClearPlaySound();
		if(Singleton<GameData>.Instance.sound == true)
		{
			// Stores the returned id so a later ClearPlaySound can stop this sound.
			startSound = AudioTools.PlaySound("startplay_soundpkg",1,1);
			Debug.LogError("play sound id="+startSound);
		}
	}
	void PlayClickSound(moldType type)
	{
		if(Singleton<GameData>.Instance.sound == true)
		{
			AudioTools.PlaySound("turn_soundpkg",1,1);
			UISprite sound = transform.Find("ground/sound").gameObject.GetComponent<UISprite>();
			// The sound sprite is faded to 0.3 alpha while sound is on and made opaque while it is
			// off.
			sound.color = new Color(0,0,0,0.3f);
		}
		else
		{
			UISprite sound = transform.Find("ground/sound").gameObject.GetComponent<UISprite>();
			sound.color = new Color(0,0,0,1);
		}
	}
	void PlayGameOverSound(moldType type)
	{
		// Any tracked start sound is stopped even when sound is off.
		ClearPlaySound();
		if(Singleton<GameData>.Instance.sound == true)
		{
			AudioTools.PlaySound("gameover_soundpkg",1,1);
		}
	}
	void GameLoadSound()
	{
		ClearPlaySound();
		if(Singleton<GameData>.Instance.sound == true)
		{
			startSound = AudioTools.PlaySound("start_soundpkg",1,1);
			UISprite sound = transform.Find("ground/sound").gameObject.GetComponent<UISprite>();
			sound.color = new Color(0,0,0,0.3f);
			Debug.LogError("play sound id="+startSound);
		}
		else
		{
			UISprite sound = transform.Find("ground/sound").gameObject.GetComponent<UISprite>();
			sound.color = new Color(0,0,0,1f);
		}
	}
	void PlayActionSound(moldType type)
	{
		if(Singleton<GameData>.Instance.sound == false)return;
		// Only tetris and max play a sound; empty and any other value stay silent.
		switch(type)
		{
		case moldType.empty:
			break;
		case moldType.tetris:
			AudioTools.PlaySound("fullline_soundpkg",1,1);
			break;
		case moldType.max:
			AudioTools.PlaySound("move_soundpkg",1,1);
			break;
		}
	}
	
	void ShowHearten(int index,Color col)
	{
		UISprite heart = transform.Find("ground/action").gameObject.GetComponent<UISprite>();
		if(heart == null)return;
		// Even indexes show "01" and odd ones "02", so 4 shows "01" and 5 shows "02".
		if(index%2 == 0)
		{
			heart.spriteName = "01";
		}
		else
		{
			heart.spriteName = "02";
		}
	}
	void UpdateGameOver(int index,Color col)
	{
		UILabel label = transform.Find("ground/gameover/value").gameObject.GetComponent<UILabel>();
		if(label)
		{
			label.color = col;
		}
	}
	
	void UpdateStopStatus(int status,int type)
	{
		// Status 1 makes the stop sprite opaque, 0 fades it to 0.3 alpha, and any other value
		// leaves it unchanged.
		if(status ==1)
		{
			UISprite btn = transform.Find("ground/stop").gameObject.GetComponent<UISprite>();
			btn.color = new Color(0,0,0,1);
		}
		else if(status ==0)
		{
			UISprite btn = transform.Find("ground/stop").gameObject.GetComponent<UISprite>();
			btn.color = new Color(0,0,0,0.3f);
		}
	}

	void CreateGroup()
	{
		CloseUI();
	}

	void startGame()
	{

		
		ChangeDayEffectUI.Instance.Open(0.6f);

		// After 0.2 seconds the callback passes its own tick handler to Dispose.
		Singleton<TimerManager>.Instance.Schedule(0.2f, delegate(Timer timer) {
			Singleton<TimerManager>.Instance.Dispose(timer.onTimerTick);
		}, true);
	}
	
	protected float now_timestamp = 1;
	protected float now_timepoint;
	void updateDateTime()
	{
		// A zero or negative period would make the modulo below meaningless, so nothing is
		// updated.
		if (now_timestamp <= 0)
			return;
		if(now_timepoint > now_timestamp){
			// Wraps the elapsed time back into the period, e.g. 1.3 with a period of 1 becomes
			// 0.3.
			now_timepoint = now_timepoint % now_timestamp;
		}	
		now_timepoint += Time.deltaTime;
		UILabel label = transform.Find("ground/time/value").gameObject.GetComponent<UILabel>();
		if(label)
		{
			// The label shows the current wall-clock time in short format, not the accumulated
			// timepoint.
			label.text = DateTime.Now.ToShortTimeString();
		}
	}
	void Update()
	{
		// Hands the per-frame update to ComputeManager.
		Singleton<ComputeManager>.Instance.Update();
	}
}
