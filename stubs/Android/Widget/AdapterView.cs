// Stand-in for Android.Widget.AdapterView (Mono.Android): a view group whose children come from an adapter; item clicks and selections.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        protected AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public virtual bool PerformItemClick(View view, int position)
        {
            if (ItemClick == null)
                return false;
            ItemClick(this, new ItemClickEventArgs(view, position));
            return true;
        }

        protected void OnItemSelected(View view, int position)
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(view, position));
        }

        /// <summary>
        /// These args give only View and Position, whereas the Mono.Android item click and
        /// selection args also carry Parent and Id.
        /// </summary>
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view, int position)
            {
                View = view;
                Position = position;
            }

            public View View { get; }

            public int Position { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(View view, int position) : base(view, position)
            {
            }
        }
    }
}
