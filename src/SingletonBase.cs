/// <summary>
/// Lazily created, process-wide instance of T; every caller reaches it as
/// SingletonBase&lt;T&gt;.instance.
/// </summary>
public class SingletonBase<T> where T : class, new()
{
    private static T s_instance;

    public static T instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new T();
            }
            return s_instance;
        }
    }
}
