// Stand-in for the Android host: java.lang.StringBuilder.
namespace Java.Lang
{
    public sealed class StringBuilder : Object
    {
    }
}
