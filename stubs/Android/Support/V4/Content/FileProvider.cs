// Stand-in for Android.Support.V4.Content.FileProvider (Xamarin.Android.Support.Core.Utils): a content URI for
// a file, as a provider with <root-path name="root" path="."/> gives (content://AUTHORITY/root/ABSOLUTE/PATH).
using System;
using Android.Content;

namespace Android.Support.V4.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public const string RootPath = "/root";

        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var segments = file.AbsolutePath.Split('/');
            for (int i = 0; i < segments.Length; i++)
                segments[i] = Uri.EscapeDataString(segments[i]);
            return Android.Net.Uri.Parse(ContentResolver.SchemeContent + "://" + authority + RootPath + string.Join("/", segments));
        }

        // The file a URI from GetUriForFile stands for.
        public static string GetPathForUri(Android.Net.Uri uri)
        {
            return uri.Path.StartsWith(RootPath + "/") ? uri.Path.Substring(RootPath.Length) : null;
        }
    }
}
