// Stand-in for Android.Net.Uri (Mono.Android): a parsed URI string (scheme, authority, decoded path).
using Android.OS;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object, IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
            var colon = text.IndexOf(':');
            var slash = text.IndexOf('/');
            var rest = text;
            if (colon > 0 && (slash < 0 || colon < slash))
            {
                Scheme = text.Substring(0, colon);
                rest = text.Substring(colon + 1);
            }
            var end = rest.IndexOfAny(new[] { '?', '#' });
            if (end >= 0)
                rest = rest.Substring(0, end);
            if (rest.StartsWith("//"))
            {
                var pathStart = rest.IndexOf('/', 2);
                Authority = pathStart < 0 ? rest.Substring(2) : rest.Substring(2, pathStart - 2);
                rest = pathStart < 0 ? "" : rest.Substring(pathStart);
            }
            // For an opaque URI such as mailto:a@b, Android's Uri gives a null path and no
            // segments. This stub keeps the part after the scheme, so Scheme is "mailto" and Path
            // is "a@b".
            EncodedPath = rest;
        }

        public string Scheme { get; }

        public string Authority { get; }

        string EncodedPath { get; }

        public string Path => System.Uri.UnescapeDataString(EncodedPath);

        public System.Collections.Generic.IList<string> PathSegments
        {
            get
            {
                var segments = new System.Collections.Generic.List<string>();
                foreach (var segment in EncodedPath.Split('/'))
                    if (segment.Length > 0)
                        segments.Add(System.Uri.UnescapeDataString(segment));
                return segments;
            }
        }

        public string LastPathSegment
        {
            get
            {
                var segments = PathSegments;
                return segments.Count == 0 ? null : segments[segments.Count - 1];
            }
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            var segments = file.AbsolutePath.Split('/');
            for (int i = 0; i < segments.Length; i++)
                segments[i] = System.Uri.EscapeDataString(segments[i]);
            return new Uri("file://" + string.Join("/", segments));
        }

        public override string ToString()
        {
            return text;
        }
    }
}
