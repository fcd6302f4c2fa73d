// Stand-in for Android.OS.Environment (Mono.Android): external storage is a folder on this machine
// (ExternalStorageRoot, set by the host; a folder under the temp dir until then).
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryDownloads = "Download";

        public static string ExternalStorageRoot { get; set; } = Path.Combine(Path.GetTempPath(), "android-sdcard");

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Directory.CreateDirectory(Path.Combine(ExternalStorageRoot, type)).FullName);
        }
    }
}
