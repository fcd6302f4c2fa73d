// Stand-in for MikePhil.Charting.Animation.Easing (MPAndroidChart binding): the named easing curves of chart animations.
namespace MikePhil.Charting.Animation
{
    public class Easing : Java.Lang.Object
    {
        public enum EasingOption
        {
            EaseInOutCubic
        }
    }
}
