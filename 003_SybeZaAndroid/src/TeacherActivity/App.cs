/*
 * Holds two sets of static file fields in this namespace, visible to all code in the process: App,
 * which also has a file type, and FileDetails. Both are separate from the App class in the parent
 * namespace, so which App a caller gets depends on its namespace.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Java.IO;
using Environment = Android.OS.Environment;

namespace SybeZa.Android.TeacherActivity
{
    public static class App
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
        public static string _filePath;
        public static string _fileName;
        public static string _fileType;
    }
    public static class FileDetails
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;
        public static string _filePath;
        public static string _fileName;
    }
}
