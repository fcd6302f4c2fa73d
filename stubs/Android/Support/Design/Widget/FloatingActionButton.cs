// Stand-in for Android.Support.Design.Widget.FloatingActionButton (Xamarin.Android.Support.Design): a round image button.
using Android.Content;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : ImageView
    {
        public FloatingActionButton(Context context) : base(context)
        {
        }
    }
}
