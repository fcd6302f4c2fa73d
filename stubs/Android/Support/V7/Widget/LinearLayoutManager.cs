// Stand-in for Android.Support.V7.Widget.LinearLayoutManager (Xamarin.Android.Support.v7.RecyclerView): rows in a list.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}
