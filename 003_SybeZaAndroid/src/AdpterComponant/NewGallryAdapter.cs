/*
 * Shows event photos in a RecyclerView. Each card gets the event name and a picture loaded by
 * Picasso from the API's UploadGallery folder, and tapping the picture opens
 * ViewGalleryImageActivity with the shown bitmap left in AndroidStorage.mediaFile.
 */
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SybeZa.Android.Model;
using System;
using System.Collections.Generic;

namespace SybeZa.Android.AdpterComponant
{
    class NewGallryAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<EventPhoto> list;
        static int itemPosition;
        public NewGallryAdapter(Activity _context, List<EventPhoto> _list)
        {
            context = _context;
            list = _list;
        }
        public override int ItemCount => list.Count;
        public override long GetItemId(int position) { return position; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            NewGalleryViewHolder vh = holder as NewGalleryViewHolder;

            vh.Image.SetImageResource(list[position].PhotoId);
            vh.txt_category_name.Text = list[position].EventName;
            EventPhoto item = list[position];
            // The URL is ApiUrl followed by "UploadGallery/" and photopath. Tagging with the
            // activity lets Picasso pause or cancel this screen's requests together, and the error
            // drawable replaces the placeholder when a load fails.
            Picasso.With(context).Load(Model.AppComman.AppSession.ApiUrl + "UploadGallery/" + item.photopath).Fit().Tag(context).Placeholder(Resource.Drawable.no_image_placeholder).Error(Resource.Drawable.no_image_icon).Into(vh.Image);
            // The handler is attached only the first time a holder is bound and recycled holders
            // keep it. That is enough because the click reads the image from the sender rather
            // than from a position.
            if (!vh.Image.HasOnClickListeners)
            {
                itemPosition = position;
                vh.Image.Click += Imageview_event_Click;
            }
        }
        private void Imageview_event_Click(object sender, EventArgs e)
        {
            ImageView imageView = (ImageView)sender;
            global::Android.Graphics.Drawables.BitmapDrawable drawable = (global::Android.Graphics.Drawables.BitmapDrawable)imageView.Drawable;
            global::Android.Graphics.Bitmap bitmap = drawable.Bitmap;
            // The bitmap is handed to the next screen through the static AndroidStorage.mediaFile
            // instead of through the Intent.
            AndroidStorage.mediaFile = bitmap;
            Intent intent = new Intent(context, typeof(SybeZa.Android.ParentActivity.ViewGalleryImageActivity));
            context.StartActivity(intent);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.NewGallnewRow, parent, false);
            NewGalleryViewHolder vh = new NewGalleryViewHolder(itemview);
            return vh;
        }
    }

    /// <summary>
    /// Caches the row's views once per inflated row so binds reuse the references; the category
    /// text lives in txt_galcategoryname.
    /// </summary>
    public class NewGalleryViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; set; }
        public TextView txt_news { get; set; }
        public ImageView imgDownload { get; set; }
        public TextView txt_category_name { get; set; }
        public CardView cardView { get; set; }
        public NewGalleryViewHolder(View itemview) : base(itemview)
        {
            Image = itemview.FindViewById<ImageView>(Resource.Id.img_news);
            imgDownload = itemview.FindViewById<ImageView>(Resource.Id.imgDownload);
            cardView = itemview.FindViewById<CardView>(Resource.Id.card_view);
            txt_news = itemview.FindViewById<TextView>(Resource.Id.txt_news);
            txt_category_name = itemview.FindViewById<TextView>(Resource.Id.txt_galcategoryname);

        }
    }
}
