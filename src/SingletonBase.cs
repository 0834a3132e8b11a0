/// <summary>
/// Lazily created, process-wide instance of T; every caller reaches it as
/// SingletonBase&lt;T&gt;.instance. Init runs once, when the instance is made.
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
                SingletonBase<T> created = s_instance as SingletonBase<T>;
                if (created != null)
                {
                    created.Init();
                }
            }
            return s_instance;
        }
    }

    public virtual void Init()
    {
    }
}
