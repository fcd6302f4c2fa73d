/*
 * Holds one file, its folder, a bitmap and a path and name in static fields, so any screen in the
 * process can read what another screen stored until it is overwritten.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Java.IO;
using Environment = Android.OS.Environment;

namespace SybeZa.Android
{
    public static class App
    {
        public static File _file;


        public static File _dir;


        public static Bitmap bitmap;

        public static string _filePath;
        public static string _fileName;
    }
}
