using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SybeZa.Android.Download;
using SybeZa.Android.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace SybeZa.Android.AdpterComponant
{
    class NoticeListRecAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<NoticeSMS> list;
        public NoticeListRecAdapter(Activity _context, List<NoticeSMS> _list)
        {
            context = _context;
            list = _list;
        }
        public override int ItemCount => list.Count;
        public override long GetItemId(int position) { return position; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            NoticeListViewHolder vh = holder as NoticeListViewHolder;

            vh.Image.SetImageResource(list[position].CircularId);
            vh.txt_news.Text = list[position].Circular;
            NoticeSMS item = list[position];
            vh.txt_date.Text = item.CirCularDate.date.ToShortDateString();
            // Null and empty paths both mean no attachment and lead to the last branch, which
            // hides both views so a recycled holder shows nothing stale.
            if (item.Notice_photos != "" && item.Notice_photos != null)
            {
                // Only ".PDF" and ".pdf" take the icon path; every other file type, including
                // other casings, goes to Picasso as an image.
                if (item.FileType == ".PDF" || item.FileType == ".pdf")
                {
                    vh.Image.Visibility = ViewStates.Gone;
                    vh.imgDownload.Visibility = ViewStates.Visible;
                    // Recycled holders keep their handlers, so this check stops repeated binds
                    // from stacking handlers; the position is worked out at click time instead.
                    if (!vh.imgDownload.HasOnClickListeners)
                    {
                        vh.imgDownload.Click += pdfview_event_Click;
                    }
                }
                else
                {
                    vh.imgDownload.Visibility = ViewStates.Gone;
                    vh.Image.Visibility = ViewStates.Visible;
                    Picasso.With(context).Load("http://" + item.Notice_photos).Fit().Placeholder(Resource.Drawable.no_image_placeholder).Into(vh.Image);
                    if (!vh.Image.HasOnClickListeners)
                    {
                        vh.Image.Click += Imageview_event_Click;
                    }
                }
            }
            else
            {
                vh.Image.Visibility = ViewStates.Gone;
                vh.imgDownload.Visibility = ViewStates.Gone;
            }
            ToastNotification.SetCardViewBackground(vh.cardView, position);
        }
        private async void pdfview_event_Click(object sender, EventArgs e)
        {
            // Depends on the icon sitting inside one layout within the CardView, with the card as
            // the RecyclerView's direct child; the row position comes from the card.
            RecyclerView recyclerView = (RecyclerView)((ImageView)sender).Parent.Parent.Parent;
            CardView cardView = (CardView)((ImageView)sender).Parent.Parent;
            var itemPosition = recyclerView.GetChildLayoutPosition(cardView);
            string url = list[itemPosition].Notice_photos;
            // The bar is found through the holder now bound at that position, which is the tapped
            // row.
            var progressBar = recyclerView.FindViewHolderForAdapterPosition(itemPosition).ItemView.FindViewById<ProgressBar>(Resource.Id.progressBar1);
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == global::Android.Content.PM.Permission.Granted)
            {
                // Every tap fetches the file again; there is no check for a copy already in
                // Downloads.
                progressBar.Visibility = ViewStates.Visible;
                progressBar.Progress = 0;
                var progress = new Progress<DownloadBytesProgress>();
                // PercentComplete is multiplied by 100, so 0.75 shows as 75.
                progress.ProgressChanged += (s, args) => { progressBar.Progress = (int)(100 * args.PercentComplete); };
                // DownloadFile is not awaited: its WebClient runs beside the awaited
                // DownloadHelper task, and only that task's exceptions reach the catch below.
                DownloadFile("http://" + url, progressBar);
                try
                {
                    await DownloadHelper.CreateDownloadTask("http://" + url, context, progress);
                }
                catch (Exception)
                {
                    ToastNotification.TostMessage("Sorry File Not Available");
                }
            }
            else
            {
                // Without permission the tap only requests it with code 1; nothing is fetched
                // until the user taps again.
                ActivityCompat.RequestPermissions(context, new string[] { global::Android.Manifest.Permission.WriteExternalStorage }, 1);
            }
        }

        /// <summary>
        /// Fetches the URL into memory, writes it to Downloads under the URL's last segment, then
        /// opens it. The MIME type is always application/pdf, matching the only file type whose
        /// icon leads here.
        /// </summary>
        void DownloadFile(string url, ProgressBar progressBar)
        {
            WebClient client = new WebClient();
            client.DownloadDataCompleted += (s, e) =>
            {
                client.Dispose();
                // A failed download is reported by the download task that runs beside this one;
                // here the progress bar is only hidden.
                if (e.Error != null)
                {
                    progressBar.Visibility = ViewStates.Gone;
                    return;
                }
                var bytes = e.Result;
                string[] parts = url.Split("/");
                string name = parts[parts.Length - 1];
                string documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, name);
                File.WriteAllBytes(documentsPath, bytes);
                Intent intent = new Intent(Intent.ActionView);
                Java.IO.File file = new Java.IO.File(documentsPath);
                // The authority is the package name plus ".provider". The read grant lets the
                // chosen app open the file, and NoHistory drops that app from the back stack.
                global::Android.Net.Uri uri = global::Android.Support.V4.Content.FileProvider.GetUriForFile(context, context.PackageName + ".provider", file);
                intent.SetDataAndType(uri, "application/pdf");
                intent.SetFlags(ActivityFlags.NoHistory);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                Intent chooser = Intent.CreateChooser(intent, "Open File");
                context.StartActivity(chooser);
                progressBar.Visibility = ViewStates.Gone;
            };
            var uri = new Uri(url);
            client.DownloadDataAsync(uri);
        }
        /// <summary>
        /// Passes the bitmap already drawn to ImageviewActivity through the static
        /// AndroidStorage.mediaFile instead of reloading it.
        /// </summary>
        private void Imageview_event_Click(object sender, EventArgs e)
        {
            ImageView imageView = (ImageView)sender;
            global::Android.Graphics.Drawables.BitmapDrawable drawable = (global::Android.Graphics.Drawables.BitmapDrawable)imageView.Drawable;
            global::Android.Graphics.Bitmap bitmap = drawable.Bitmap;
            AndroidStorage.mediaFile = bitmap;
            Intent intent = new Intent(context, typeof(ImageviewActivity));
            context.StartActivity(intent);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView attaches the row itself.
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.NotificatioListRow, parent, false);
            NoticeListViewHolder vh = new NoticeListViewHolder(itemview);
            return vh;
        }
    }

    /// <summary>
    /// Caches the row's views once at inflation so every bind reuses the same references.
    /// </summary>
    public class NoticeListViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; set; }
        public TextView txt_news { get; set; }
        public ImageView imgDownload { get; set; }
        public TextView txt_date { get; set; }
        public CardView cardView { get; set; }
        public ProgressBar progressBar1 { get; set; }
        public NoticeListViewHolder(View itemview) : base(itemview)
        {
            Image = itemview.FindViewById<ImageView>(Resource.Id.img_notice_list);
            imgDownload = itemview.FindViewById<ImageView>(Resource.Id.imgDownload);
            cardView = itemview.FindViewById<CardView>(Resource.Id.card_view);
            txt_news = itemview.FindViewById<TextView>(Resource.Id.txt_notice_list);
            txt_date = itemview.FindViewById<TextView>(Resource.Id.txt_date);
            progressBar1 = itemview.FindViewById<ProgressBar>(Resource.Id.progressBar1);
        }
    }
}
