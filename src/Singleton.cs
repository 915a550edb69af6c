/// <summary>
/// 单例基类: Instance is created on first use, and reached both as Singleton&lt;X&gt;.Instance and as
/// X.Instance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}
