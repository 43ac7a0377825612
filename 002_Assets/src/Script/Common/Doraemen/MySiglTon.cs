/// <summary>
/// Lazily creates one shared T for each closed generic type, on first access to instance.
/// </summary>
public class MySiglTon<T> where T : new( )
{
    public static T instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new T();
            }
            return sInstance;
        }
    }

    private static T sInstance;
}
