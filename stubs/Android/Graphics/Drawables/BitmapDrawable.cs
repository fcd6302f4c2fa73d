// Stand-in for Android.Graphics.Drawables.BitmapDrawable (Mono.Android): a drawable holding a Bitmap.
namespace Android.Graphics.Drawables
{
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }
}
