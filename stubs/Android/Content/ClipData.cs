// Stand-in for Android.Content.ClipData (Mono.Android): a list of items (URIs or text) an Intent carries.
using System.Collections.Generic;

namespace Android.Content
{
    public class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();

        ClipData(string label, Item item)
        {
            Label = label;
            items.Add(item);
        }

        public string Label { get; }

        public int ItemCount => items.Count;

        public Item GetItemAt(int index)
        {
            // An index out of range throws .NET's ArgumentOutOfRangeException, not Java's
            // IndexOutOfBoundsException.
            return items[index];
        }

        public void AddItem(Item item)
        {
            items.Add(item);
        }

        public static ClipData NewRawUri(string label, Android.Net.Uri uri)
        {
            return new ClipData(label, new Item(uri));
        }

        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri)
            {
                Uri = uri;
            }

            public Android.Net.Uri Uri { get; }
        }
    }
}
