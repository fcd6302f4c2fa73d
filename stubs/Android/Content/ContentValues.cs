// Stand-in for Android.Content.ContentValues (Mono.Android): column values for a content provider insert.
using System.Collections.Generic;

namespace Android.Content
{
    public sealed class ContentValues : Java.Lang.Object
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void Put(string key, string value)
        {
            values[key] = value;
        }

        public string GetAsString(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }
    }
}
