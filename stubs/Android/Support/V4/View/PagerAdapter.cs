// Stand-in for Android.Support.V4.View.PagerAdapter (Xamarin.Android.Support.Core.UI): makes and drops a ViewPager's pages.
using Android.Views;
using Java.Lang;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object);

        /// <summary>
        /// This is abstract here, but Android's is virtual and its default throws.
        /// </summary>
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);

        public virtual ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }
}
