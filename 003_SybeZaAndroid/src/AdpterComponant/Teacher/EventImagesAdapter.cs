/*
 * Shows a grid of photos for an event. It uses Android's BaseAdapter over a fixed list of
 * EventPhoto items: Count and the indexer read straight from that list, and GetView turns one item
 * into a row. GetView reuses a recycled row when one is given and inflates a new one only when
 * none is, then has Picasso fetch the photo from the server's gallery folder.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using SybeZa.Android.TeacherActivity;
using static Android.Support.V7.Widget.RecyclerView;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class EventImagesAdapter : BaseAdapter<EventPhoto>
    {
        Context context;
        List<EventPhoto> list;
        ServiceHelper serviceHelper = new ServiceHelper();
        public static int imgaeposition;
        public EventImagesAdapter(global::Android.App.Activity _context, List<EventPhoto> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// Backed by List indexing, so an index outside 0..Count-1 throws rather than returning
        /// null.
        /// </summary>
        public override EventPhoto this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // A null convertView means no recycled row is available, so a new one is inflated;
            // otherwise the old row's views are reused and simply refilled below.
            if (row == null)
            {
                row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.EventImageGridViewer, parent, false);

            }

            EventPhoto item = this[position];

            ImageView imageView_event = row.FindViewById<ImageView>(Resource.Id.imageView_event);
            ImageView img_ViewBtn = row.FindViewById<ImageView>(Resource.Id.img_ViewBtn);
            // The URL is ApiUrl followed by "UploadGallery/" and the photo path, so "a.jpg"
            // becomes ApiUrl + "UploadGallery/a.jpg" with no separator added before
            // "UploadGallery". Fit scales the image to the view, the placeholder shows while
            // loading and brokenimage shows if the load fails.
            Picasso.With(context).Load(AppSession.ApiUrl + "UploadGallery/" + item.photopath).Fit().Placeholder(Resource.Drawable.procees).Error(Resource.Drawable.brokenimage).Into(imageView_event);


            return row;
        }

        private void Imageview_event_Click(object sender, EventArgs e)
        {
        }
    }
}
