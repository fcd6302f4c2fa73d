// Stand-in for Android.Graphics.Bitmap (Mono.Android): a decoded image, keeping where it came from; no pixels.
namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap()
        {
        }

        public string Source { get; internal set; }
    }
}
