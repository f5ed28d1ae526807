// Stand-in for the Android host: android.os.Parcelable, an object that can be written to a parcel.
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }
}
