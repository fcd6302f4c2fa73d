// Stand-in for Android.Widget.EditText (Mono.Android): a text box, its text set by the user (the host's type command).
using Android.Content;

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}
