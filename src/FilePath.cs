using System.IO;
using UnityEngine;

/// <summary>
/// 文件路径
/// </summary>
public class FilePath
{
    /// <summary>
    /// The data file name in Application.persistentDataPath, the one folder that the game writes.
    /// </summary>
    public static string GetDataFilePath(string name, bool streaming)
    {
        return Path.Combine(Application.persistentDataPath, name);
    }
}
