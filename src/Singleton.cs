/// <summary>
/// One shared instance per class, made on first use.
/// </summary>
public class Singleton<T> where T : new()
{
    public static T Instance { get; } = new T();
}
