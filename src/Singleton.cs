/// <summary>
/// Creates one shared instance of T the first time Instance is read, and returns that same instance
/// afterwards.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            _instance ??= new T();
            return _instance;
        }
    }
}
