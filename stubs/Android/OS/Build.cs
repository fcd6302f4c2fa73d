// Stand-in for Android.OS.Build (Mono.Android): the version of the Android the stand-in plays (9, API 28).
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static string Sdk => "28";
        }
    }
}
