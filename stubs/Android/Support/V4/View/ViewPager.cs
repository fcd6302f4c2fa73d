// Stand-in for Android.Support.V4.View.ViewPager (Xamarin.Android.Support.Core.UI): keeps the current page and the pages
// beside it made through the adapter's InstantiateItem, dropping the others through DestroyItem; the pages are made
// once the current work is done, as Android does at layout. Each page's LayoutParams tell its position.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();
        PagerAdapter adapter;
        int currentItem;
        bool populated;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null)
                {
                    foreach (var page in pages)
                        adapter.DestroyItem(this, page.Key, page.Value);
                }
                pages.Clear();
                adapter = value;
                currentItem = 0;
                populated = false;
                if (adapter != null)
                    Post(Populate);
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set
            {
                if (adapter == null || adapter.Count == 0)
                    return;
                // Unlike Android, this fires no page-change listener and does no scroll; it only
                // clamps and repopulates.
                currentItem = Math.Clamp(value, 0, adapter.Count - 1);
                if (populated)
                    Populate();
            }
        }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams();
        }

        void Populate()
        {
            populated = true;
            if (adapter == null)
                return;
            foreach (var position in pages.Keys.Where(p => Math.Abs(p - currentItem) > 1).ToList())
            {
                adapter.DestroyItem(this, position, pages[position]);
                pages.Remove(position);
            }
            // Android brackets this with the adapter's StartUpdate, SetPrimaryItem and
            // FinishUpdate, and lets the offscreen limit change; this stub calls none of them and
            // keeps one page each side.
            for (int position = Math.Max(currentItem - 1, 0); position <= Math.Min(currentItem + 1, adapter.Count - 1); position++)
            {
                if (pages.ContainsKey(position))
                    continue;
                var page = adapter.InstantiateItem(this, position);
                pages[position] = page;
                for (int i = 0; i < ChildCount; i++)
                {
                    if (adapter.IsViewFromObject(GetChildAt(i), page) && GetChildAt(i).LayoutParameters is LayoutParams lp)
                        lp.Position = position;
                }
            }
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams() : base(MatchParent, MatchParent)
            {
            }

            public int Position { get; internal set; }
        }
    }
}
