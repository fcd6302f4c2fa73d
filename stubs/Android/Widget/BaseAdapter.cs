// Stand-in for Android.Widget.BaseAdapter and BaseAdapter<T> (Mono.Android): the app's list and spinner adapters derive from these.
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = this[position];
            return item as Java.Lang.Object ?? new Peer(item);
        }

        // The Java peer of a managed item, as Xamarin wraps a non-Java value.
        sealed class Peer : Java.Lang.Object
        {
            readonly object value;

            public Peer(object value)
            {
                this.value = value;
            }

            public override string ToString()
            {
                return value?.ToString();
            }
        }
    }
}
