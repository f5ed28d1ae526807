// Stand-in for the Android host: android.os.Parcelable.Creator as the IM SDK binding (part 012)
// names it, the CREATOR field of its group notice classes. Members that 012 calls only; the JNIEnv
// calls that read it answer with nothing.
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelableCreator : IJavaObject
    {
    }
}
