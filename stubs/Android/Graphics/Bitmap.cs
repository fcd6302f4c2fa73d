// Stand-in for Android.Graphics.Bitmap (Mono.Android): keeps the encoded image bytes, its size and where it came from; no pixels.
namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(byte[] bytes, int width, int height, string source)
        {
            Bytes = bytes;
            Width = width;
            Height = height;
            Source = source;
        }

        public byte[] Bytes { get; }

        public int Width { get; }

        public int Height { get; }

        public string Source { get; internal set; }
    }
}
