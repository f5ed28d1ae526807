// Stand-in for the Android host: android.os.Build, what the device says it is. The stand-in is a
// generic phone on a recent Android.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Base = 1,
        Honeycomb = 11,
        IceCreamSandwich = 14,
        JellyBean = 16,
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
    }

    public static class Build
    {
        public const string Model = "stand-in";
        public const string Manufacturer = "stand-in";
        public const string Hardware = "stand-in";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.Q; }
            }

            public static string Release
            {
                get { return "10"; }
            }
        }
    }
}
