// Stand-in for Android.Graphics.Drawables.Drawable (Mono.Android): the base of what an ImageView shows.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }
}
