// Stand-in for Android.Widget.AbsListView (Mono.Android): builds one row per adapter item through the adapter's GetView.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class AbsListView : AdapterView
    {
        IListAdapter adapter;

        protected AbsListView(Context context) : base(context)
        {
        }

        public virtual IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                RemoveAllViews();
                // Every row is built here at once and never recycled, because convertView is
                // always null; Android builds only the visible rows during layout and reuses them.
                for (int position = 0; adapter != null && position < adapter.Count; position++)
                    AddView(adapter.GetView(position, null, this));
            }
        }

        public int GetPositionForView(View view)
        {
            var child = view;
            while (child != null && child.Parent != this)
                child = child.Parent as View;
            return child == null ? InvalidPosition : IndexOfChild(child);
        }
    }
}
