/*
 * Lists circulars in a RecyclerView, each with its text, its date and an optional attached
 * document. Binding shows a PDF icon or a video icon based on the document's extension and wires
 * one click handler per icon view. A click finds its row through the view hierarchy and checks
 * storage write permission. It then either opens the file already in the public Downloads folder
 * or starts fetching it from AppSession.ApiUrl plus the document path. DownloadFile does the fetch
 * with a WebClient and saves the bytes under the URL's last path segment. It then opens PDFs in an
 * outside viewer and other files in VideoviewActivity through AndroidStorage.VideoUrl.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Download;
using SybeZa.Android.Model;
using System.IO;
using Android.Net;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.AdpterComponant
{
    class CircularAdapter : RecyclerView.Adapter
    {
        private readonly Activity context;
        private List<CircularList> list;
        private static float totalabytes = 0;

        public CircularAdapter(Activity _context, List<CircularList> _list)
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

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CircularHolder view = holder as CircularHolder;
            view.txt_Circular.Text = list[position].ACircular;
            var model = list[position];

            view.txtdate.Text = model.ACirCularDate.date.ToShortDateString();

            // Rows with a null or empty ADoc hide the icon, and Gone also removes the icon's space
            // from the layout.
            if (model.ADoc != "" && model.ADoc != null)
            {
                // The local name is the last segment after '/': a document path of Docs/notice.pdf
                // maps to notice.pdf in Downloads, the same name DownloadFile later saves under.
                string[] pathString1 = list[position].ADoc.Split("/");
                string fileName = pathString1[pathString1.Length - 1];
                var documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, fileName);

                // A name with no dot has an empty type.
                var filetype1 = Path.GetExtension(documentsPath);
                // Only .pdf and .PDF count as PDF. Any other extension, a mixed case such as .Pdf,
                // or no extension at all gets the video icon and later the video player.
                if (filetype1 == ".pdf" || filetype1 == ".PDF")
                {
                    view.imgDownload.SetImageResource(Resource.Drawable.pdf1);
                }
                else
                {
                    view.imgDownload.SetImageResource(Resource.Drawable.youtube);
                }
                view.imgDownload.Visibility = ViewStates.Visible;
                // Holders are recycled, so this guard keeps one handler per icon; the handler
                // works out its row at click time instead of capturing position.
                if (!view.imgDownload.HasOnClickListeners)
                {
                    view.imgDownload.Click += Imageview_event_Click;
                }
            }
            else
            {
                view.imgDownload.Visibility = ViewStates.Gone;
            }
            ToastNotification.SetCardViewBackground(view.cardView, position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_listview, parent, false);
            CircularHolder view = new CircularHolder(itemview);

            return view;
        }
        private async void Imageview_event_Click(object sender, EventArgs e)
        {
            try
            {
                // Relies on the icon sitting two levels below the CardView and on the CardView
                // being a direct child of the RecyclerView. Any other nesting throws
                // InvalidCastException, which the catch turns into the toast.
                var mrecycleview = (RecyclerView)((ImageView)sender).Parent.Parent.Parent;
                var cardview = (CardView)((ImageView)sender).Parent.Parent;
                int row = mrecycleview.GetChildLayoutPosition(cardview);
                var ADoc = list[row].ADoc;
                // Reads the bar of the clicked row's current holder by id, not through
                // CircularHolder.progressBar1.
                ProgressBar progressBar = mrecycleview.FindViewHolderForAdapterPosition(row).ItemView.FindViewById<ProgressBar>(Resource.Id.progressBar1);
                if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                {
                    string[] pathString1 = list[row].ADoc.Split("/");
                    string fileName = pathString1[pathString1.Length - 1];
                    var documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, fileName);

                    // An existing file is opened straight away; DownloadFile finds it too and
                    // makes no network request.
                    if (File.Exists(documentsPath))
                    {
                        DownloadFile(AppSession.ApiUrl + ADoc, progressBar);
                        return;
                    }
                    else
                    {
                        // The bar starts at 0 and is driven by the progress reports below, so a
                        // PercentComplete of 0.42 shows as 42.
                        progressBar.Visibility = ViewStates.Visible;
                        progressBar.Progress = 0;

                        var progress = new Progress<DownloadBytesProgress>();
                        progress.ProgressChanged += (s, args) =>
                        {
                            progressBar.Progress = (int)(100 * args.PercentComplete);

                        };
                        // DownloadFile and DownloadHelper.CreateDownloadTask both start on the
                        // same URL. The first saves the file, opens it and hides the bar; the
                        // second is handed the progress reporter that moves the bar.
                        DownloadFile(AppSession.ApiUrl + ADoc, progressBar);
                        await DownloadHelper.CreateDownloadTask(AppSession.ApiUrl + ADoc, context, progress);
                    }
                }
                else
                {
                    // Without permission, only the request is made, with request code 1; this
                    // handler does not go on to open or download the file.
                    ActivityCompat.RequestPermissions(context, new string[] { global::Android.Manifest.Permission.WriteExternalStorage }, 1);
                }
            }
            catch(Exception ex)
            {
                // Any failure in the steps above, including one raised after the await, ends here
                // with the same toast.
                ToastNotification.TostMessage("Sorry File Not Available");
            }
        }

        /// <summary>
        /// Derives the local path from the URL's last segment, so ApiUrl plus Docs/notice.pdf again
        /// gives Downloads/notice.pdf with extension .pdf, matching the click handler's check.
        /// </summary>
        private void DownloadFile(string url, ProgressBar progressBar)
        {
            var documentsPath = "";
            string filetype = "";
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
            {
                string[] pathString1 = url.Split("/");
                string fileName = pathString1[pathString1.Length - 1];
                documentsPath = Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, fileName);
                filetype = Path.GetExtension(documentsPath);
                if (File.Exists(documentsPath))
                {
                    if (filetype == ".pdf" || filetype == ".PDF")
                    {
                        Intent intent = new Intent(Intent.ActionView);
                        Java.IO.File file = new Java.IO.File(documentsPath);
                        // The authority is the package name plus .provider, so the app must
                        // declare a FileProvider with that authority for this call to succeed.
                        var Uri = FileProvider.GetUriForFile(context, context.PackageName + ".provider", file);
                        intent.SetDataAndType(Uri, "application/pdf");
                        // NoHistory keeps the viewer out of the back stack once the user leaves
                        // it.
                        intent.SetFlags(ActivityFlags.NoHistory);
                        // AddFlags keeps NoHistory; the receiving app needs GrantReadUriPermission
                        // to read the content URI.
                        intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                        Intent chooser = Intent.CreateChooser(intent, "Open File");
                        context.StartActivity(chooser);
                        progressBar.Visibility = ViewStates.Gone;
                        return;
                    }
                    else
                    {
                        // VideoviewActivity gets the path through this shared static, so the
                        // static must be set before the activity starts.
                        AndroidStorage.VideoUrl = documentsPath;
                        Intent intent = new Intent(context, typeof(VideoviewActivity));
                        context.StartActivity(intent);
                        return;
                    }

                }
                else
                {
                    // Used for one request only: the completion handler disposes of it before
                    // reading the result.
                    System.Net.WebClient webClient = new System.Net.WebClient();
                    webClient.DownloadDataCompleted += (s, e) =>
                    {
                        webClient.Dispose();
                        // A failed download is reported by the download task that runs beside
                        // this one; here the progress bar is only hidden.
                        if (e.Error != null)
                        {
                            progressBar.Visibility = ViewStates.Gone;
                            return;
                        }
                        var bytes = e.Result; // get the downloaded data

                        // Overwrites any file of the same name, then opens it the same way as the
                        // existing-file branch.
                        File.WriteAllBytes(documentsPath, bytes);
                        if (filetype == ".pdf" || filetype == ".PDF")
                        {
                            Intent intent = new Intent(Intent.ActionView);
                            Java.IO.File file = new Java.IO.File(documentsPath);
                            var Uri = FileProvider.GetUriForFile(context, context.PackageName + ".provider", file);
                            intent.SetDataAndType(Uri, "application/pdf");
                            intent.SetFlags(ActivityFlags.NoHistory);
                            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                            Intent chooser = Intent.CreateChooser(intent, "Open File");
                            context.StartActivity(chooser);
                        }
                        else
                        {
                            AndroidStorage.VideoUrl = documentsPath;
                            Intent intent = new Intent(context, typeof(VideoviewActivity));
                            context.StartActivity(intent);
                        }

                        progressBar.Visibility = ViewStates.Gone;
                    };
                    // A URL that is not absolute throws UriFormatException here, inside the click
                    // handler's try, so the user sees the toast.
                    System.Uri uri = new System.Uri(url);
                    webClient.DownloadDataAsync(uri);
                }
            }
            else
            {
                ActivityCompat.RequestPermissions(context, new string[] { global::Android.Manifest.Permission.WriteExternalStorage }, 1);
            }

        }
    }
}
