using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using SybeZa.Android.Download;
using SybeZa.Android.Model;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace SybeZa.Android.AdpterComponant
{
    class HomeworkrecyAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<HomeworkList> list;
        public HomeworkrecyAdapter(Activity _context, List<HomeworkList> _list)
        {
            context = _context;
            list = _list;
        }
        public override int ItemCount => list.Count;
        public override long GetItemId(int position) { return position; }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            PhotoViewHolder vh = holder as PhotoViewHolder;

            vh.Image.SetImageResource(list[position].HomeworkId);
            vh.txthomwork.Text = list[position].Homework;
            HomeworkList item = list[position];
            // ToShortDateString formats with the current culture, so the date pattern shown
            // follows that culture.
            vh.txtdate.Text = item.Date.date.ToShortDateString();
            // A null or empty path means no attachment and falls through to the last branch, which
            // hides both image views.
            if (item.Homework_photos != "" && item.Homework_photos != null)
            {
                // Only these exact spellings count as downloadable; a value such as ".Pdf" is
                // treated as an image and handed to Picasso.
                if (item.FileType == ".PDF" || item.FileType == ".pdf" || item.FileType == ".MP4" || item.FileType == ".mp4")
                {
                    // The icon comes from the URL's own extension. For "host/files/hw12.pdf" the
                    // last segment is "hw12.pdf", the Downloads path ends with it, and the text
                    // from the last dot on is ".pdf"; any other extension gets the play icon.
                    string[] s = item.Homework_photos.Split("/");
                    string file = s[s.Length - 1];
                    string documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, file);
                    string filetype = documentsPath.Substring(documentsPath.LastIndexOf("."));
                    if (filetype == ".pdf" || filetype == ".PDF")
                    {
                        vh.imgDownload.SetImageResource(Resource.Drawable.pdf_icon);
                    }
                    else
                    {
                        vh.imgDownload.SetImageResource(Resource.Drawable.play);
                    }
                    vh.Image.Visibility = ViewStates.Gone;
                    vh.imgDownload.Visibility = ViewStates.Visible;
                    // Holders are recycled, so without this check each rebind would add another
                    // handler and one tap would start several downloads. The handler works out the
                    // position at click time rather than capturing it here.
                    if (!vh.imgDownload.HasOnClickListeners)
                    {
                        vh.imgDownload.Click += Pdfview_event_Click;
                    }
                }
                else
                {
                    vh.imgDownload.Visibility = ViewStates.Gone;
                    vh.Image.Visibility = ViewStates.Visible;
                    // Fit resizes the picture to the ImageView's measured size, and the
                    // placeholder stays visible until the load finishes.
                    Picasso.With(context).Load("http://" + item.Homework_photos).Fit().Placeholder(Resource.Drawable.no_image_placeholder).Into(vh.Image);
                    if (!vh.Image.HasOnClickListeners)
                    {
                        vh.Image.Click += Imageview_event_Click;
                    }
                }
            }
            else
            {
                // Hiding both views matters for recycled holders, which would otherwise keep the
                // previous row's picture or icon.
                vh.Image.Visibility = ViewStates.Gone;
                vh.imgDownload.Visibility = ViewStates.Gone;
            }
            ToastNotification.SetCardViewBackground(vh.cardView, position);
        }
        /// <summary>
        /// Runs as an async void event handler, so everything that can fail sits inside the try and
        /// ends in a toast instead of escaping to the UI thread.
        /// </summary>
        private async void Pdfview_event_Click(object sender, EventArgs e)
        {
            try
            {
                // Relies on Homeworkrow placing the icon inside one layout directly within the
                // card, with the card as the RecyclerView's direct child. A different nesting
                // makes these casts throw, and the user sees the toast.
                RecyclerView recyclerView = (RecyclerView)((ImageView)sender).Parent.Parent.Parent;
                CardView cardView = (CardView)((ImageView)sender).Parent.Parent;
                var itemPosition = recyclerView.GetChildLayoutPosition(cardView);
                string url = list[itemPosition].Homework_photos;
                // The bar is looked up through the holder currently bound at that position, so it
                // belongs to the row that was tapped.
                var progressBar = recyclerView.FindViewHolderForAdapterPosition(itemPosition).ItemView.FindViewById<ProgressBar>(Resource.Id.progressBar1);
                if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == global::Android.Content.PM.Permission.Granted)
                {
                    string[] s = url.Split("/");
                    string file = s[s.Length - 1];
                    string documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, file);
                    string filetype = documentsPath.Substring(documentsPath.LastIndexOf("."));

                    // A file of the same name already in Downloads is opened without fetching it
                    // again; DownloadFile repeats the existence check and takes its open branch.
                    if (File.Exists(documentsPath))
                    {
                        DownloadFile("http://" + url, progressBar);
                    }
                    else
                    {
                        progressBar.Visibility = ViewStates.Visible;
                        progressBar.Progress = 0;
                        var progress = new Progress<DownloadBytesProgress>();
                        // PercentComplete is scaled by 100, so a value of 0.42 sets the bar to 42.
                        progress.ProgressChanged += (s, args) => { progressBar.Progress = (int)(100 * args.PercentComplete); };
                        // Two fetches start together: DownloadFile's WebClient saves and opens the
                        // file, while the awaited DownloadHelper task drives the progress bar and
                        // any exception it throws lands in the catch below.
                        DownloadFile("http://" + url, progressBar);
                        await DownloadHelper.CreateDownloadTask("http://" + url, context, progress);
                    }
                }
                else
                {
                    // Without permission the tap only asks for it, with request code 1; the user
                    // has to tap again once it is granted.
                    ActivityCompat.RequestPermissions(context, new string[] { global::Android.Manifest.Permission.WriteExternalStorage }, 1);
                }
            }
            catch (Exception E)
            {
                ToastNotification.TostMessage("Sorry File Not Available");
            }
        }

        void DownloadFile(string url, ProgressBar progressBar)
        {
            string[] s = url.Split("/");
            string file = s[s.Length - 1];
            string documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, file);
            string filetype = documentsPath.Substring(documentsPath.LastIndexOf("."));

            if (File.Exists(documentsPath))
            {
                if (filetype == ".pdf" || filetype == ".PDF")
                {
                    Intent intent = new Intent(Intent.ActionView);
                    Java.IO.File file1 = new Java.IO.File(documentsPath);
                    // The content URI uses the package name plus ".provider" as its authority.
                    // GrantReadUriPermission lets the chosen viewer read the file, and NoHistory
                    // keeps that viewer off the back stack once the user leaves it.
                    global::Android.Net.Uri uri = global::Android.Support.V4.Content.FileProvider.GetUriForFile(context, context.PackageName + ".provider", file1);
                    intent.SetDataAndType(uri, "application/pdf");
                    intent.SetFlags(ActivityFlags.NoHistory);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    Intent chooser = Intent.CreateChooser(intent, "Open File");
                    context.StartActivity(chooser);
                    progressBar.Visibility = ViewStates.Gone;
                }
                else
                {
                    // The video screen gets its source through the static AndroidStorage.VideoUrl,
                    // so this is set before StartActivity.
                    AndroidStorage.VideoUrl = documentsPath;
                    Intent viewIntent = new Intent(context, typeof(VideoviewActivity));
                    context.StartActivity(viewIntent);
                }
            }
            else
            {
                WebClient client = new WebClient();
                client.DownloadDataCompleted += (s, e) =>
                {
                    // Disposing first releases the client whatever the outcome, since each client
                    // serves this one request only.
                    client.Dispose();
                    // A failed download is reported by the download task that runs beside this
                    // one; here the progress bar is only hidden.
                    if (e.Error != null)
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        return;
                    }
                    var bytes = e.Result;
                    // Writes the whole response into Downloads, replacing any file of the same
                    // name, so a later tap takes the existing-file branch.
                    File.WriteAllBytes(documentsPath, bytes);
                    if (filetype == ".pdf" || filetype == ".PDF")
                    {
                        Intent intent = new Intent(Intent.ActionView);
                        Java.IO.File file1 = new Java.IO.File(documentsPath);
                        global::Android.Net.Uri uri = global::Android.Support.V4.Content.FileProvider.GetUriForFile(context, context.PackageName + ".provider", file1);
                        intent.SetDataAndType(uri, "application/pdf");
                        intent.SetFlags(ActivityFlags.NoHistory);
                        intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                        Intent chooser = Intent.CreateChooser(intent, "Open File");
                        context.StartActivity(chooser);
                    }
                    else
                    {
                        AndroidStorage.VideoUrl = documentsPath;
                        Intent viewIntent = new Intent(context, typeof(VideoviewActivity));
                        context.StartActivity(viewIntent);
                    }
                    progressBar.Visibility = ViewStates.Gone;
                };
                // new Uri throws on a malformed address; when called from the tap handler, that
                // exception reaches its catch and shows the toast.
                var uri = new Uri(url);
                client.DownloadDataAsync(uri);
            }
        }
        private void Imageview_event_Click(object sender, EventArgs e)
        {
            // Reuses the bitmap Picasso already drew instead of loading it again, and hands it
            // over through the static AndroidStorage.mediaFile rather than in the Intent.
            ImageView imageView = (ImageView)sender;
            global::Android.Graphics.Drawables.BitmapDrawable drawable = (global::Android.Graphics.Drawables.BitmapDrawable)imageView.Drawable;
            global::Android.Graphics.Bitmap bitmap = drawable.Bitmap;
            AndroidStorage.mediaFile = bitmap;
            Intent intent = new Intent(context, typeof(ImageviewActivity));
            context.StartActivity(intent);
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row itself.
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Homeworkrow, parent, false);
            PhotoViewHolder vh = new PhotoViewHolder(itemview);
            return vh;
        }
    }

    /// <summary>
    /// Holds the row's views, looked up once when the row is inflated so that each bind works on
    /// cached references.
    /// </summary>
    public class PhotoViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; set; }
        public TextView txthomwork { get; set; }
        public ImageView imgDownload { get; set; }
        public TextView txtdate { get; set; }
        public CardView cardView { get; set; }
        public ProgressBar progressBar1 { get; set; }
        public PhotoViewHolder(View itemview) : base(itemview)
        {
            Image = itemview.FindViewById<ImageView>(Resource.Id.img_homework);
            imgDownload = itemview.FindViewById<ImageView>(Resource.Id.imgDownload);
            cardView = itemview.FindViewById<CardView>(Resource.Id.card_view);
            txthomwork = itemview.FindViewById<TextView>(Resource.Id.txthomwork);
            txtdate = itemview.FindViewById<TextView>(Resource.Id.txtdate);
            progressBar1 = itemview.FindViewById<ProgressBar>(Resource.Id.progressBar1);
        }
    }
}
