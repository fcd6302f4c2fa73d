// Stand-in for Android.Support.V7.Widget.LinearLayoutManager (Xamarin.Android.Support.v7.RecyclerView): rows in a list;
// with no screen to fill, the last visible row is the one last scrolled to, else the last row.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }

        public int FindLastVisibleItemPosition()
        {
            return ScrolledTo != RecyclerView.NoPosition ? ScrolledTo : ItemCount - 1;
        }
    }
}
