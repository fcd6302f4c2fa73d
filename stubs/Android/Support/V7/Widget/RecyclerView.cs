// Stand-in for Android.Support.V7.Widget.RecyclerView (Xamarin.Android.Support.v7.RecyclerView): once it has both a layout
// manager and an adapter it builds one row per item through OnCreateViewHolder and OnBindViewHolder, and again on
// NotifyDataSetChanged.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        readonly List<ViewHolder> holders = new List<ViewHolder>();
        Adapter adapter;
        LayoutManager layout;

        public RecyclerView(Context context) : base(context)
        {
        }

        public bool HasFixedSize { get; set; }

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            Rebuild();
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter?.Attached.Remove(this);
            this.adapter = adapter;
            adapter?.Attached.Add(this);
            Rebuild();
        }

        public int GetChildLayoutPosition(View child)
        {
            var holder = holders.Find(h => h.ItemView == child);
            return holder == null ? NoPosition : holder.LayoutPosition;
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            return holders.Find(h => h.LayoutPosition == position);
        }

        public void SmoothScrollToPosition(int position)
        {
            // Jumps through ScrollToPosition with no animation, where Android calls the layout
            // manager's SmoothScrollToPosition.
            layout?.ScrollToPosition(position);
        }

        void Rebuild()
        {
            RemoveAllViews();
            holders.Clear();
            if (adapter == null || layout == null)
                return;
            // Every item gets a new holder, created and bound at once, with none reused, while
            // Android binds only the rows the layout shows.
            for (int position = 0; position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, 0);
                holder.LayoutPosition = position;
                adapter.OnBindViewHolder(holder, position);
                holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Attached = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public virtual long GetItemId(int position)
            {
                return NoPosition;
            }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged()
            {
                // Rows are rebuilt before this returns, where Android only asks for a new layout
                // pass.
                foreach (var view in Attached)
                    view.Rebuild();
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int LayoutPosition { get; internal set; } = NoPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal int ScrolledTo = NoPosition;

            public virtual void ScrollToPosition(int position)
            {
                ScrolledTo = position;
            }
        }
    }
}
