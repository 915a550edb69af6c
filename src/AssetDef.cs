using System;
using System.Reflection.Emit;
using UnityEngine;
using Version = System.Version;

/// <summary>
/// 资源加载状态表
/// </summary>
public enum ELoadStatus
{
	/// <summary>
	/// Max equals the number of real states and is not itself a state.
	/// </summary>
	Start = 0,
	Finish = 1,
	Delete = 2,
	Error = 3,
	Max = 4
}

/// <summary>
/// 资源加载返回值
/// </summary>
public delegate void AssetLoadFinish(int resid, System.Object param);

/// <summary>
/// 资源进度回调
/// </summary>
public delegate void AssetLoadProgress(int resid, System.Object param, float progress);

/// <summary>
/// 资源加载报错代码
/// </summary>
public enum EAssetCode
{
	Scuess = 0,
	Error = 1,
	
}

/// <summary>
/// 资源类型
/// </summary>
public enum EAssetType
{
	/// <summary>
	/// Values are implicit, so inserting a member renumbers every later one, and Max is the count,
	/// 17.
	/// </summary>
	Txt = 0,
	Lua,
	UI,
	Music,
	Sound,
	Effect,
	Model,
	Animation,
	Scene,
	Icon,
	AssetDataEnd,	// 资源描述表
	Version,
	Texture,
	Movie,
	Font,
	Other,
	Atlas,		// 图集类
	Max
}
