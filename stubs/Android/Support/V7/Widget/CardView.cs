// Stand-in for Android.Support.V7.Widget.CardView (Xamarin.Android.Support.v7.CardView): a frame holding a row's views,
// keeping its background colour.
using Android.Content;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context)
        {
        }

        public int CardBackgroundColor { get; private set; }

        public void SetCardBackgroundColor(int color)
        {
            CardBackgroundColor = color;
        }
    }
}
