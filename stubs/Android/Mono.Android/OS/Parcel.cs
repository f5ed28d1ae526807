// Stand-in for the Android host: a parcel (a container of values written for another process).
namespace Android.OS
{
    public sealed class Parcel : Java.Lang.Object
    {
        Parcel()
        {
        }

        public static Parcel Obtain()
        {
            return new Parcel();
        }

        public void Recycle()
        {
        }
    }
}
