// Stand-in for Android.Support.V7.Widget.GridLayoutManager (Xamarin.Android.Support.v7.RecyclerView): rows in a grid of SpanCount columns.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context)
        {
            SpanCount = spanCount;
        }

        public int SpanCount { get; set; }
    }
}
