// Stand-in for Android.Manifest (Mono.Android): permission names.
namespace Android
{
    public sealed class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
