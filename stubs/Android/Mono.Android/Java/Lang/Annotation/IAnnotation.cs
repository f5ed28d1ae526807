// Stand-in for the Android host: java.lang.annotation.Annotation.
using Android.Runtime;

namespace Java.Lang.Annotation
{
    public interface IAnnotation : IJavaObject
    {
        Class AnnotationType();

        bool Equals(Object obj);

        int GetHashCode();

        string ToString();
    }
}
