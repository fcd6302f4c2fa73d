// Stand-in for Android.Widget.ListView (Mono.Android): a vertical list of adapter rows.
using Android.Content;

namespace Android.Widget
{
    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context)
        {
        }
    }
}
