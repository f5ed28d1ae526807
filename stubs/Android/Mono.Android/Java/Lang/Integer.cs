// Stand-in for the Android host: java.lang.Integer, a boxed int.
namespace Java.Lang
{
    public sealed class Integer : Object
    {
    }
}
