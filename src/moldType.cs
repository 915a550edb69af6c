/// <summary>
/// 模式类型
/// </summary>
public enum moldType
{
    diamonds,
    empty,
    tetris,
    max,
}
