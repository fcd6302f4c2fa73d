// Stand-in for Android.Widget.Button (Mono.Android): a text view that is clicked.
using Android.Content;

namespace Android.Widget
{
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}
