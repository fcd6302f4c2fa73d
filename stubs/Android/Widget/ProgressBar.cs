// Stand-in for Android.Widget.ProgressBar (Mono.Android): keeps its progress.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public virtual int Progress { get; set; }
    }
}
