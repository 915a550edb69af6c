/*
 * Gives translated text for the language chosen by Type: the default Zhcn column, Zhhk when Type
 * is 2, En when Type is 3. GetLanguage(int) looks one entry up in DataManager's config.
 * ChangLanguage walks a transform tree and passes each node to CheckLabel, which builds a cached
 * list of config entries on first use and swaps any UILabel whose text matches an entry's Zhcn
 * text. The class also holds fixed Chinese strings for menus and achievements.
 */
using UnityEngine;
using System.Collections.Generic;

public class Language {
	public static string LanguageTag = "Language";
	public static int Type = 1;
	public static int[] HouseTipLabel = new int[]{960,961,962,963,964,965};
	/// <summary>
	/// Filled lazily by CheckLabel with entries whose Id is 400 or more; if none qualify it stays
	/// empty and the table is scanned again on every call.
	/// </summary>
	static List<LanguageConfig> changList = new List<LanguageConfig>();
	public static void Init()
	{
	}
	public static string GetLanguage(int iID)
	{

		// Id 0 means no text and gives an empty string without a lookup.
		if (iID == 0)
			return string.Empty;
		LanguageConfig config = Singleton<DataManager>.Instance.GetLanguageConfig(iID);
		if (config == null)
		{
			Debug.LogError("GetLanguage config=null id="+iID);
			return string.Empty;
		}
		string tag = config.Zhcn_language;
		if(Type == 2)
		{
			tag = config.Zhhk_language;
		}
		else if(Type == 3)
		{
			tag = config.En_language;
		}
		// Turns literal backslash-n pairs in the config text into real line breaks.
		tag = tag.Replace("\\n","\n");
		return tag;
	}

	public static int youxishezhi = 308;
	public static void ChangLanguage(Transform trans)
	{
		if (trans == null)return ; 
		// Labels already hold Zhcn text, so Type 1 leaves the tree unchanged.
		if(Type==1)return;
		CheckLabel(trans);
		for(int index=0;index<trans.childCount;index++)
		{
			CheckLabel(trans.GetChild(index));
			if(trans.GetChild(index).childCount>0)
			{
				ChangLanguage(trans.GetChild(index));
			}

		}
	}
	public static void CheckLabel(Transform trans)
	{
		if (trans == null)return ; 
		UILabel label = trans.gameObject.GetComponent<UILabel>();
		// Labels with no text are skipped before the cache is built.
		if (label == null || string.IsNullOrEmpty(label.text) == true)
			return;
		if(changList.Count == 0)
		{
			LanguageConfigTable config = Singleton<DataManager>.Instance.GetLanguageTable();
			for(int index=0;index<config.Data.Count;index++)
			{
				if(config.Data[index].Id>=400)
				{
					changList.Add(config.Data[index]);
				}
			}
		}
		for(int index=0;index<changList.Count;index++)
		{
			if(label.text.Equals(changList[index].Zhcn_language))
			{
				if(Type==2)
				{
					label.text = changList[index].Zhhk_language;
				}
				else if(Type==3)
				{
					label.text = changList[index].En_language;			
				}
			}
		}
	}
	
	public static string GetLanguage(string sid)
	{
		return sid;
	}

	public static string GetLanguageName()
	{
		string[] str = new string[]{"简体中文","简体中文","繁体中文","English"};
		// Type is used directly as the index, so 0 and 1 both give the first name; values above 3
		// throw.
		return str[Type];
	}

	public static string guangbi = "关闭";
	public static string kaiqi = "开启";
	public static string yinyue = "音乐";
	public static string yinxiao = "音效";

	public static string BackTip = "返回主菜单？";

	public static string xuanze = "选择";
	public static string yixuanze = "已选择";
	public static string choiceskilltip = "最多只能选择3个技能";
	public static string shengjichenggong = "升级成功";
	static string[] chengjiu = new string[]{
		"击杀5000只怪物",
		"解锁5个关卡",
		"在一局游戏中创造30个红宝石",
		"解锁全部角色",
		"连续攻击6只蝙蝠",
		"打开5000个幸运宝箱",
		"解锁全部技能",
		"拥有30000金币",
		"在一局游戏中得到9000分",
	};
	/// <summary>
	/// Valid ids run from 0 to 8; any other id throws IndexOutOfRangeException.
	/// </summary>
	public static string GetChengjiuTip(int id)
	{
		return chengjiu[id];
	}

	public static string liliang = "力量";
	public static string nengliang = "能量";

	public static string SkillTip = "这些是您的技能，可以再技能菜单中选择之多三种不同的技能。\n每个技能都有一个充能倒计时，倒计时达到0时可以发动该技能。";
}
