/*
 * Binds notices into ListView rows: circular text, date, and an optional attachment shown either
 * as a PDF icon or as a loaded image. Tapping the PDF icon downloads the file into the public
 * Downloads folder and opens a chooser of apps that can view it. Tapping the image hands its
 * bitmap over through a static field and opens ImageviewActivity. Both click handlers find their
 * row by walking up the view tree, so they depend on how the noticelistview layout is nested.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Refractored.Controls;
using SybeZa.Android.Model;
using SybeZa.Android.ParentActivity;
using SybeZa.Android.Service;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Xamarin.Essentials;

namespace SybeZa.Android.AdpterComponant
{
    class NoticeListAdapter : BaseAdapter<NoticeSMS>
    {
        Activity context;
        List<NoticeSMS> list;
        public NoticeListAdapter(Activity _context, List<NoticeSMS> _list)
        {
            context = _context;
            list = _list;
        }

        /// <summary>
        /// Returns the position itself (boxed), not the notice; callers that need the notice use
        /// the indexer.
        /// </summary>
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
            get { return list.Count; }
        }
        public override NoticeSMS this[int index]
        {
            get { return list[index]; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused when one is given, so every field below is set again on
            // each bind to replace the previous notice's values.
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.noticelistview, parent, false);
            }
            NoticeSMS item = this[position];

            ToastNotification.SetCardViewBackground(view.FindViewById<CardView>(Resource.Id.cardView), position);

            view.FindViewById<TextView>(Resource.Id.txt_circular).Text = item.Circular;
            view.FindViewById<TextView>(Resource.Id.txt_date).Text = item.CirCularDate.date.ToShortDateString();
            ImageView imgview = view.FindViewById<ImageView>(Resource.Id.imageView);
            ImageView pdfview = view.FindViewById<ImageView>(Resource.Id.pdfview);

            // An empty or null photo path hides both attachment views.
            if (item.Notice_photos != "" && item.Notice_photos != null)
            {
                // Only the exact strings ".PDF" and ".pdf" count as PDF; a value such as ".Pdf"
                // falls through to the image branch.
                if (item.FileType == ".PDF" || item.FileType == ".pdf")
                {
                    imgview.Visibility = ViewStates.Gone;
                    pdfview.Visibility = ViewStates.Visible;
                    // Recycled rows keep their handler, so this check stops the same handler from
                    // being added again on every bind.
                    if (!pdfview.HasOnClickListeners)
                    {
                        pdfview.Click += pdfview_event_Click;
                    }
                }
                else
                {
                    pdfview.Visibility = ViewStates.Gone;
                    imgview.Visibility = ViewStates.Visible;
                    Picasso.With(context).Load("http://" + item.Notice_photos).Fit().Placeholder(Resource.Drawable.loader_new).Into(imgview);

                    if (!imgview.HasOnClickListeners)
                    {
                        imgview.Click += Imageview_event_Click;
                    }
                }

            }
            else
            {
                imgview.Visibility = ViewStates.Gone;
                pdfview.Visibility = ViewStates.Gone;
            }
            return view;
        }
        private void pdfview_event_Click(object sender, EventArgs e)
        {
            // Assumes the icon sits two levels below the CardView and three below the ListView; a
            // different nesting makes these casts throw.
            var lv = (ListView)((ImageView)sender).Parent.Parent.Parent;
            var view = (CardView)((ImageView)sender).Parent.Parent;

            int position = lv.GetPositionForView(view);
            string filename = list[position].Notice_photos;

            // When write permission is already granted the download starts at once. Otherwise
            // permission is requested with request code 1 and this tap does nothing more, so the
            // user has to tap again after granting.
            if (ContextCompat.CheckSelfPermission(context, global::Android.Manifest.Permission.WriteExternalStorage) == global::Android.Content.PM.Permission.Granted)
            {
                DownloadFile("http://" + filename);
                return;
            }

            ActivityCompat.RequestPermissions(context, new System.String[] { global::Android.Manifest.Permission.WriteExternalStorage }, 1);
        }

        private void DownloadFile(string url)
        {
            var webClient = new WebClient();
            webClient.DownloadDataCompleted += (s, e) =>
            {
                // The client is disposed first so that it is released on both the error and the
                // success path.
                webClient.Dispose();
                if (e.Error != null)
                {
                    ToastNotification.TostMessage("Sorry File Not Available");
                    return;
                }
                var bytes = e.Result;
                // The saved name is the last segment after "/", so "host/files/notice.pdf" is
                // written as "notice.pdf" in Downloads, replacing any file with that name.
                string[] array = url.Split("/");
                var name = array[array.Length - 1];
                var filename = System.IO.Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, name);
                System.IO.File.WriteAllBytes(filename, bytes);

                Intent intent = new Intent(Intent.ActionView);
                Java.IO.File file = new Java.IO.File(filename);
                // The authority must match a FileProvider declared as the package name plus
                // ".provider"; the read grant below lets the chosen viewer open the content URI.
                global::Android.Net.Uri photoURI = FileProvider.GetUriForFile(context, context.PackageName + ".provider", file);
                intent.SetDataAndType(photoURI, "application/pdf");
                intent.SetFlags(ActivityFlags.NoHistory);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                Intent chooser = Intent.CreateChooser(intent, "Open File");
                context.StartActivity(chooser);
            };
            var uri = new Uri(url);
            webClient.DownloadDataAsync(uri);
        }
        private void Imageview_event_Click(object sender, EventArgs e)
        {
            var imageview = (ImageView)sender;
            var drawable = imageview.Drawable;

            var bitmapDrawable = (BitmapDrawable)drawable;
            var bitmap = bitmapDrawable.Bitmap;

            // The bitmap is passed to the next screen through the static AndroidStorage.mediaFile
            // rather than through intent extras.
            AndroidStorage.mediaFile = bitmap;

            Intent intent = new Intent(context, typeof(ImageviewActivity));
            context.StartActivity(intent);
        }
    }
}
