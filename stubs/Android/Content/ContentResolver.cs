// Stand-in for Android.Content.ContentResolver (Mono.Android): the media provider over files inserted into it
// (the host inserts the files a user picks), queried by collection URI, row URI or media document URI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Database;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        public const string SchemeContent = "content";
        public const string SchemeFile = "file";
        const string MediaAuthority = "media";
        const string MediaDocumentsAuthority = "com.android.providers.media.documents";
        static readonly string[] Columns = { "_id", "_data", "_display_name", "mime_type", "_size" };
        static readonly List<object[]> media = new List<object[]>();

        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            var path = values.GetAsString("_data");
            lock (media)
            {
                var id = media.Count + 1L;
                media.Add(new object[] { id, path, values.GetAsString("_display_name") ?? Path.GetFileName(path),
                    values.GetAsString("mime_type") ?? MimeTypeOf(path), new FileInfo(path).Length });
                return Android.Net.Uri.Parse(url.ToString().TrimEnd('/') + "/" + id);
            }
        }

        /// <summary>
        /// sortOrder is ignored, so rows come back in insertion order. Selection takes only
        /// column=? terms joined by AND and throws on anything else, where Android's media provider
        /// accepts any SQL WHERE clause.
        /// </summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var segments = uri.PathSegments;
            IEnumerable<object[]> rows;
            lock (media)
                rows = media.ToList();
            if (uri.Authority == MediaDocumentsAuthority && segments.Count == 2 && segments[0] == "document")
            {
                var id = long.Parse(segments[1].Substring(segments[1].IndexOf(':') + 1));
                rows = rows.Where(r => (long)r[0] == id);
            }
            else if (uri.Authority == MediaAuthority && segments.Count >= 2)
            {
                // content://media/external/file[/ID] or content://media/external/images|video|audio/media[/ID]
                var kind = segments[1] == "images" ? "image/" : segments[1] == "video" ? "video/" : segments[1] == "audio" ? "audio/" : "";
                rows = rows.Where(r => ((string)r[3]).StartsWith(kind));
                var idIndex = kind == "" ? 2 : 3;
                if (segments.Count > idIndex)
                    rows = rows.Where(r => r[0].ToString() == segments[idIndex]);
            }
            else
                return null;
            if (!string.IsNullOrEmpty(selection))
            {
                var terms = selection.Split(new[] { " AND ", " and " }, StringSplitOptions.None);
                for (int i = 0; i < terms.Length; i++)
                {
                    var column = Array.IndexOf(Columns, terms[i].Replace("=?", "").Trim());
                    if (column < 0)
                        throw new ArgumentException("unsupported selection: " + selection);
                    var value = selectionArgs[i];
                    rows = rows.Where(r => r[column]?.ToString() == value);
                }
            }
            var names = projection ?? Columns;
            var indexes = names.Select(n => Array.IndexOf(Columns, n)).ToArray();
            if (indexes.Contains(-1))
                throw new ArgumentException("no such column: " + string.Join(", ", names));
            var cursor = new MatrixCursor(names);
            foreach (var row in rows)
                cursor.AddRow(indexes.Select(c => row[c]).ToArray());
            return cursor;
        }

        public static string MimeTypeOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".gif":
                    return "image/gif";
                case ".mp4":
                    return "video/mp4";
                case ".pdf":
                    return "application/pdf";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
