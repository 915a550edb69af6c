using System.IO;

/// <summary>
/// 文件工具
/// </summary>
public class FileUtils
{
    /// <summary>
    /// Makes the folder that holds path.
    /// </summary>
    public static void ensureFolder(string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
    }

    public static bool FileExists(string path)
    {
        return File.Exists(path);
    }
}
