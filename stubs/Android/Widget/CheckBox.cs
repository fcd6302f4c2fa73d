// Stand-in for Android.Widget.CheckBox (Mono.Android): a compound button.
using Android.Content;

namespace Android.Widget
{
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }
}
