// Stand-in for Android.OS.Bundle (Mono.Android): a map of keys to values.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Unlike Android's Bundle, this class does not implement IParcelable.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            foreach (var pair in b.values)
                values[pair.Key] = pair.Value;
        }

        public object Get(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        internal void Put(string key, object value)
        {
            values[key] = value;
        }

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public string GetString(string key)
        {
            return Get(key) as string;
        }
    }
}
