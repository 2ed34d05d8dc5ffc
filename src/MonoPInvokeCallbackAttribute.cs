/// <summary>
/// Attribute whose constructor accepts a type and discards it; it stores no state.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}
