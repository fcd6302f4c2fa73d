// Stand-in for Android.OS.Build (Mono.Android): the version of the Android the stand-in plays (9, API 28).
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;

            public static string Sdk => ((int)SdkInt).ToString();
        }
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
    }
}
