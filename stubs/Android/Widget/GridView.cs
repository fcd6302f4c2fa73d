// Stand-in for Android.Widget.GridView (Mono.Android): a grid of adapter rows.
using Android.Content;

namespace Android.Widget
{
    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }
    }
}
