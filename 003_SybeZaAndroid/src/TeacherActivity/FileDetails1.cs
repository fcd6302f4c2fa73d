using Android.Content;
using Android.Provider;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// The file path behind a picked image's Uri: a file Uri's own path, else the media store's _data column.
    /// </summary>
    public class FileDetails1
    {
        public string getRealPath(Context context, global::Android.Net.Uri uri)
        {
            if (uri.Scheme == "file")
            {
                return uri.Path;
            }
            string[] projection = { MediaStore.Images.Media.InterfaceConsts.Data };
            using (var cursor = context.ContentResolver.Query(uri, projection, null, null, null))
            {
                if (cursor == null || !cursor.MoveToFirst())
                {
                    return uri.Path;
                }
                return cursor.GetString(cursor.GetColumnIndexOrThrow(projection[0]));
            }
        }
    }
}
