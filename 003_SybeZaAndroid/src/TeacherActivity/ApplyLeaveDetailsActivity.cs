/*
 * Shows the details of one leave application fetched by id from the service and lets the user open
 * its attachment. OnCreate binds the layout's text views, awaits GetEMPLeaveDetails for
 * AndroidStorage.LeaveAppId, and copies the first returned record into them. It also stores the
 * attachment's type and path in the static FileType and FilePath fields, which ImgPreview_Click
 * reads later. A PDF is downloaded by DownloadFile and offered to a viewer chooser, while an
 * image's displayed bitmap is handed to ImageviewActivity through AndroidStorage.mediaFile.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Android.OS;
using Square.Picasso;
using Refractored.Controls;
using Android.Views;
using Android.Database;
using Android.Provider;
using Java.IO;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using Xamarin.Essentials;
using Android;
using Android.Graphics;
using Android.Graphics.Drawables;
using XamarinBindings.MaterialProgressBar;
using System.Net;
using Android.Net;
using SybeZa.Android.Model.LeaveModel;
using SybeZa.Android.Service;
using Android.Content.PM;
using Android.Util;

namespace SybeZa.Android.TeacherActivity
{
    [Activity(Label = "ApplyLeaveDetailsActivity")]
    public class ApplyLeaveDetailsActivity : Activity
    {
        private AndroidStorage andrstore = new AndroidStorage();
        ServiceHelper serObj = new ServiceHelper();
        private CircleImageView profileImage;
        private TextView txtImageUrl, txtImageCancel;
        private TextView txt_datepicker, txt_LeaveType, txt_FromDate, txt_ToDate, txt_totalDays;
        private TextView txt_PaidUnpaid, txt_remark, txt_PrincStatus, txt_PrincComment, txt_AdminStatus, txt_CEOComment;
        private MaterialProgressBar progressbar;
        private Button btn_submit_leave;
        private View view;
        private CircleImageView imgPreview;
        private LinearLayout linLayoutImage;

        /// <summary>
        /// These fields are static, so they outlive this instance and are overwritten by each
        /// OnCreate that gets past the service call; the click handler uses whatever the latest
        /// load stored.
        /// </summary>
        public static string FileType = "";
        public static string FilePath = "";

        /// <summary>
        /// Because this is async void, the await returns control to Android, so the layout stays on
        /// screen with the progress bar visible until the details arrive. Any exception, including
        /// an empty EMPLeave list indexed at [0], is caught below and shown as a toast, and the
        /// progress bar then stays visible because it is hidden only inside the try.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.apply_leave_details_activity);
            try
            {
                TextView empname;
                empname = FindViewById<TextView>(Resource.Id.emptxt_profileName);
                empname.Text = AppSession.NameDisplayLabel;
                profileImage = FindViewById<CircleImageView>(Resource.Id.emp_imageProfile);
                andrstore.SetProfilePic(this, profileImage);

                ImageView Back_event = FindViewById<ImageView>(Resource.Id.break_back);
                Back_event.Click += Back_event_Click;

                progressbar = FindViewById<MaterialProgressBar>(Resource.Id.progressBar);
                progressbar.Visibility = ViewStates.Visible;

                txt_datepicker = FindViewById<TextView>(Resource.Id.txtdatepicker);

                txt_LeaveType = FindViewById<TextView>(Resource.Id.txt_LeaveType);

                txt_FromDate = FindViewById<TextView>(Resource.Id.txt_FromDate);

                txt_ToDate = FindViewById<TextView>(Resource.Id.txt_ToDate);

                txt_totalDays = FindViewById<TextView>(Resource.Id.txt_TotalDays);

                txt_PaidUnpaid = FindViewById<TextView>(Resource.Id.txt_PaidUnpaid);

                txt_remark = FindViewById<TextView>(Resource.Id.txt_remark);

                txt_PrincStatus = FindViewById<TextView>(Resource.Id.txt_PrincStatus);

                txt_PrincComment = FindViewById<TextView>(Resource.Id.txt_PrincComment);

                txt_AdminStatus = FindViewById<TextView>(Resource.Id.txt_AdminStatus);

                txt_CEOComment = FindViewById<TextView>(Resource.Id.txt_CEOComment);

                // The picker layout is inflated without a parent so it can be added to
                // linLayoutImage only when there is an attachment; its preview and caption views
                // are looked up on this inflated view, not on the activity.
                view = LayoutInflater.Inflate(Resource.Layout.picker, null, false);
                imgPreview = view.FindViewById<CircleImageView>(Resource.Id.imgPreview);
                txtImageUrl = view.FindViewById<TextView>(Resource.Id.txtImageUrl);
                txtImageCancel = view.FindViewById<TextView>(Resource.Id.txtImageCancel);

                linLayoutImage = FindViewById<LinearLayout>(Resource.Id.imgLayout);


                btn_submit_leave = FindViewById<Button>(Resource.Id.btn_details_Approv);
                btn_submit_leave.Click += Btn_submit_leave_Click;

                var details = await serObj.GetEMPLeaveDetails(AppSession.ApiUrl, AndroidStorage.LeaveAppId);

                // Each date arrives as an object with a date member and is shown as a two-digit
                // day, two-digit month and four-digit year.
                txt_datepicker.Text = details.EMPLeave[0].ApplicationDate.date.ToString("dd/MM/yyyy");
                txt_LeaveType.Text = details.EMPLeave[0].LeaveType;
                txt_FromDate.Text = details.EMPLeave[0].LeaveFrom.date.ToString("dd/MM/yyyy");
                txt_ToDate.Text = details.EMPLeave[0].LeaveTo.date.ToString("dd/MM/yyyy");
                txt_totalDays.Text = details.EMPLeave[0].TotalDays.ToString();
                txt_PaidUnpaid.Text = details.EMPLeave[0].PaidUnpaidStatus;
                txt_remark.Text = details.EMPLeave[0].Description;
                txt_PrincStatus.Text = details.EMPLeave[0].PrincipalStatus;
                txt_PrincComment.Text = details.EMPLeave[0].PrincipalComment;
                txt_AdminStatus.Text = details.EMPLeave[0].CEOStatus;
                txt_CEOComment.Text = details.EMPLeave[0].CEOComment;

                FileType = details.EMPLeave[0].FileType;
                FilePath = details.EMPLeave[0].AttachmentPath;

                // A FileType of "NO" marks a leave without an attachment, so the preview view is
                // never added. The PDF test below is case-sensitive and matches only ".PDF" or
                // ".pdf"; any other type, such as ".Pdf" or ".jpg", takes the image branch.
                if (details.EMPLeave[0].FileType != "NO")
                {
                    if (details.EMPLeave[0].FileType == ".PDF" || details.EMPLeave[0].FileType == ".pdf")
                    {
                        imgPreview.SetImageResource(Resource.Drawable.the_pdf_icon);
                        // Android throws if a view that already has a parent is added again, so
                        // AddView runs only while the inflated view is detached.
                        if (view.Parent == null)
                        {
                            linLayoutImage.AddView(view);
                        }
                    }
                    else
                    {
                        // Picasso loads the attachment from the API base URL joined with the
                        // relative path, scales it to the preview's size and shows the placeholder
                        // icon until the image arrives.
                        Picasso.With(this).Load(AppSession.ApiUrl + details.EMPLeave[0].AttachmentPath).Fit().Placeholder(Resource.Drawable.outlineimageicon).Into(imgPreview);
                        if (view.Parent == null)
                        {
                            linLayoutImage.AddView(view);
                        }
                    }
                }
                // The cancel caption comes from the shared picker layout and is hidden because
                // this screen only views the attachment.
                txtImageCancel.Visibility = ViewStates.Gone;
                progressbar.Visibility = ViewStates.Gone;
                // The handler is attached even without an attachment, but in that case the preview
                // is never added to the layout and cannot be tapped.
                imgPreview.Click += ImgPreview_Click;

                // Status colours use exact, case-sensitive matches: "Pending" is orange,
                // "Sanction" is dark green, and any other text, including an empty one, is red.
                if (txt_PrincStatus.Text == "Pending")
                {
                    txt_PrincStatus.SetTextColor(Color.Orange);
                }
                else if (txt_PrincStatus.Text == "Sanction")
                {
                    txt_PrincStatus.SetTextColor(Color.DarkGreen);
                }
                else
                {
                    txt_PrincStatus.SetTextColor(Color.Red);
                }

                if (txt_AdminStatus.Text == "Pending")
                {
                    txt_AdminStatus.SetTextColor(Color.Orange);
                }
                else if (txt_AdminStatus.Text == "Sanction")
                {
                    txt_AdminStatus.SetTextColor(Color.DarkGreen);
                }
                else
                {
                    txt_AdminStatus.SetTextColor(Color.Red);
                }

                if (txt_AdminStatus.Text == "Pending" && txt_PrincStatus.Text == "Pending")
                {
                    btn_submit_leave.Visibility = ViewStates.Gone;
                }
                else
                {
                    btn_submit_leave.Visibility = ViewStates.Gone;
                }

            }
            catch (Exception e1)
            {
                ToastNotification.TostMessage("Error " + e1.Message);
            }
        }

        private void Btn_submit_leave_Click(object sender, EventArgs e)
        {

        }

       

        private void ImgPreview_Click(object sender, EventArgs e)
        {
            // FileType is the static value stored by the most recent OnCreate, not read from the
            // tapped view.
            if (FileType == ".PDF" || FileType == ".pdf")
            {
                // The PDF is written to the public Downloads folder, so write permission is
                // checked first. If it is missing, the request is made with code 1 and nothing is
                // downloaded on this tap; a later tap after granting takes the download path.
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                {
                    DownloadFile(AppSession.ApiUrl + FilePath);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.WriteExternalStorage }, 1);
                }
            }
            else
            {
                // The sender is the preview image, and its current drawable's bitmap is placed in
                // the static AndroidStorage.mediaFile before ImageviewActivity starts, rather than
                // being passed as an intent extra.
                ImageView button = (ImageView)sender;
                BitmapDrawable drawable = (BitmapDrawable)button.Drawable;
                Bitmap bitmap = drawable.Bitmap;
                AndroidStorage.mediaFile = bitmap;

                Intent intent = new Intent(this, typeof(ImageviewActivity));
                StartActivity(intent);
            }
        }

        /// <summary>
        /// DownloadDataAsync returns at once, so this method ends before the file exists; saving
        /// and opening happen in the completion handler, which also disposes the WebClient because
        /// the client must stay alive until then.
        /// </summary>
        private void DownloadFile(string url)
        {
            WebClient webClient = new WebClient();
            webClient.DownloadDataCompleted += (s, e) =>
            {
                webClient.Dispose();
                // The completion handler runs after the download finishes, so it reports a failed
                // download, or reads the bytes from the event result and writes them before
                // building the view intent.
                if (e.Error != null)
                {
                    ToastNotification.TostMessage("Error " + e.Error.Message);
                    return;
                }
                var bytes = e.Result;
                // The file name is the last '/'-separated segment of the URL; for example, a path
                // ending "a/b/leave1.pdf" gives "leave1.pdf".
                string[] strlist = url.Split('/');
                string fileName = strlist[strlist.Length - 1];

                // The file is saved under the public Downloads directory, and WriteAllBytes
                // replaces any existing file with the same name.
                string path = System.IO.Path.Combine(global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDownloads).Path, fileName);
                System.IO.File.WriteAllBytes(path, bytes);
                Intent intent = new Intent(Intent.ActionView);
                Java.IO.File file = new Java.IO.File(path);
                // The authority is the package name plus ".provider" and must match a FileProvider
                // declared for the app; a content URI is used because newer Android versions
                // forbid sharing plain file URIs with other apps.
                var fileUri = FileProvider.GetUriForFile(this, this.PackageName + ".provider", file);
                intent.SetDataAndType(fileUri, "application/pdf");
                // NoHistory keeps the viewer out of the task history, and GrantReadUriPermission
                // lets the chosen app read the content URI.
                intent.SetFlags(ActivityFlags.NoHistory);
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                Intent chooser = Intent.CreateChooser(intent, "Open File");
                StartActivity(chooser);
            };
            // The URL is the API base joined with the stored attachment path, parsed into an
            // absolute Uri for the download.
            var uri = new System.Uri(url);
            webClient.DownloadDataAsync(uri);
        }
        

        /// <summary>
        /// Goes back by starting EMPLeaveActivity with a plain intent instead of finishing this
        /// activity.
        /// </summary>
        protected virtual void Back_event_Click(object sender, EventArgs e)
        {
            Intent myIntent = new Intent(this, typeof(EMPLeaveActivity));
            StartActivity(myIntent);
        }
    }
}
