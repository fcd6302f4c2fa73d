// Stand-in for the Android.Views.Animations namespace (Mono.Android): the app imports it; no animation runs here.
namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
    }
}
