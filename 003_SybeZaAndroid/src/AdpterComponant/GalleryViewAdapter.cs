/*
 * Pages through EventPhoto images in a ViewPager, one zoomable ImageViewTouch per page, with each
 * picture loaded by Picasso from UploadGallery. Each page's view serves as its own key.
 * InstantiateItem adds the view to the pager and returns it, IsViewFromObject compares by
 * reference, and DestroyItem removes the view again.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using SybeZa.Android.Model;
using Android.Widget;
using Square.Picasso;
using static IT.Norlarix.Android.Library.Imagezoom.ImageViewTouchBase;

namespace SybeZa.Android.AdpterComponant
{
    class GalleryViewAdapter : PagerAdapter
    {
        private Context context;
        private List<EventPhoto> list;

        public GalleryViewAdapter(Context context, List<EventPhoto> _list)
        {
            this.context = context;
            this.list = _list;
        }

        public override int Count
        {
            get
            {
                return list.Count;
            }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            EventPhoto item = list[position];
            IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch image = new IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch(context);
            image.SetDisplayType(DisplayType.FitToScreen);
            image.SetScaleType(ImageView.ScaleType.CenterCrop);

            Picasso.With(context)
            .Load(Model.AppComman.AppSession.ApiUrl + "UploadGallery/" + item.photopath)
            .Fit()
            .Placeholder(Resource.Drawable.logo)
            .Error(Resource.Drawable.appicon)
            .Into(image);
            // JavaCast requires the container to be a ViewPager; any other container fails the
            // cast.
            var viewPager = container.JavaCast<ViewPager>();
            viewPager.AddView(image);
            return image;
        }

        /// <summary>
        /// Views are not cached, so a page gets a new ImageViewTouch and a new Picasso load each
        /// time it comes back into range.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            var viewPager = container.JavaCast<ViewPager>();
            viewPager.RemoveView(view as View);
        }
    }
}
