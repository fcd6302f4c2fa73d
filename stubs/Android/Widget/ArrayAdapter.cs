// Stand-in for Android.Widget.ArrayAdapter<T> (Mono.Android): shows each object's text in a TextView inflated from the given layout.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly IList<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count => objects.Count;

        public override T this[int position] => objects[position];

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false));
            // A null item gives an empty text here, because `?.ToString()` yields null and the
            // TextView setter turns null into an empty string; Android's ArrayAdapter calls
            // toString on a null item and throws.
            view.Text = objects[position]?.ToString();
            return view;
        }
    }
}
