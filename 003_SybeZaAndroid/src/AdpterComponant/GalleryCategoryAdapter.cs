/*
 * Shows one tile per EventPhoto in a RecyclerView, with the event name and an image that Picasso
 * loads from the server's UploadGallery folder. Tapping an image opens Base_media_viewer_Activity
 * for that event, passing the event's name under Constant.CATEGORY_NAME.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using SybeZa.Android.ParentActivity;
using SybeZa.Android.Model;
using Android.Widget;
using Android.App;

namespace SybeZa.Android.AdpterComponant
{
    class GalleryCategoryAdapter : RecyclerView.Adapter
    {
        private readonly Activity context;
        private List<EventPhoto> list;
        public GalleryCategoryAdapter(Activity _context, List<EventPhoto> _list)
        {
            context = _context;
            list = _list;
        }

        public override int ItemCount
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// Ids equal positions, so they are not stable if the list is reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            GalleryPhotoViewHolder view = holder as GalleryPhotoViewHolder;
            view.Image.SetImageResource(list[position].PhotoId);

            view.txtCategoryName.Text = list[position].EventName;
            var model = list[position];
            view.Image.Visibility = ViewStates.Visible;
            // Fit sizes the request to the view's measured size; logo shows while the image loads
            // and appicon shows if the load fails.
            Square.Picasso.Picasso.With(context)
                .Load(Model.AppComman.AppSession.ApiUrl + "UploadGallery/" + model.photopath)
                .Fit()
                .Placeholder(Resource.Drawable.logo)
                .Error(Resource.Drawable.appicon)
                .Into(view.Image);
            // Recycled holders keep their listener, so this guard attaches the handler only once
            // per image view.
            if (!view.Image.HasOnClickListeners)
            {
                view.Image.Click += Imageview_event_Click;
            }
        }

        private void Imageview_event_Click(object sender, EventArgs e)
        {
            // The row is found from the view tree at click time. The image must sit two levels
            // under the CardView, and the CardView must be a direct child of the RecyclerView, or
            // the casts throw.
            var mrecycleview = (RecyclerView)((ImageView)sender).Parent.Parent.Parent;
            var cardview = (CardView)((ImageView)sender).Parent.Parent;
            int row = mrecycleview.GetChildLayoutPosition(cardview);
            var categoryName = list[row].EventName;

            Intent intent = new Intent(context, typeof(Base_media_viewer_Activity));
            intent.PutExtra(Model.AppComman.Constant.CATEGORY_NAME, categoryName);
            context.StartActivity(intent);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_gallery_photo, parent, false);
            GalleryPhotoViewHolder view = new GalleryPhotoViewHolder(itemview);

            return view;
        }
    }
}
