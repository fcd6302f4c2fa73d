/*
 * Shows a single zoomable page holding the bitmap in AndroidStorage.mediaFile, fitted to the
 * screen. The bitmap is read each time the page is instantiated, so it must be set before the
 * pager builds or rebuilds that page.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using IT.Norlarix.Android.Library.Imagezoom;

namespace SybeZa.Android.AdpterComponant
{
    class ViewpagerAdapter : PagerAdapter
    {
        Context context;
        public ViewpagerAdapter(Context context)
        {
            this.context = context;
        }

        public override int Count
        {
            get
            {
                return 1;
            }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }
        /// <summary>
        /// The ImageViewTouch is both the view added to the pager and the key object returned. That
        /// is why IsViewFromObject compares them for identity, and why DestroyItem can remove it as
        /// a View.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {

            ImageViewTouch img = new ImageViewTouch(context);

            img.SetImageBitmap(AndroidStorage.mediaFile);

            img.SetDisplayType(ImageViewTouchBase.DisplayType.FitToScreen);
            ViewPager vp = container.JavaCast<ViewPager>();
            vp.AddView(img);
            return img;
        }


        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            ViewPager vp = container.JavaCast<ViewPager>();
            vp.RemoveView(view as View);
        }
    }


}
