/*
 * Lets a teacher add photos to the event held in AppSession and review or delete the photos
 * already uploaded for it, class by class. OnCreate loads the teacher's classes into a spinner;
 * selecting one sets the static ClassSection_Id and fills a grid with that class's photos for the
 * event. The floating button offers the camera or the gallery. OnActivityResult turns each result
 * into one call to UploadEventPhoto, passing the file through the shared App._file and
 * App._fileName. Each upload and each delete reloads the grid, and tapping a photo asks before
 * deleting it.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Java.IO;
using Refractored.Controls;
using SybeZa.Android.AdpterComponant.Teacher;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using Square.OkHttp3;
using XamarinBindings.MaterialProgressBar;
using System.Collections.Generic;
using Android.Net;
using Android.Provider;

namespace SybeZa.Android.TeacherActivity
{
    using Android = global::Android;
    [Activity(Label = "UploadEventPhotoActivity")]
    public class UploadEventPhotoActivity : Activity
    {
        private CircleImageView profileImage;
        private Spinner spinnerClass;
        private AndroidStorage andrstore = new AndroidStorage();
        System.Collections.Generic.List<string> ClassSectionIds;
        System.Collections.Generic.List<string> DisplayLabels;
        /// <summary>
        /// ClassSection_Id, EventName and EventId are static and read by UploadEventPhoto to build
        /// the upload URL, so a class must have been selected before an upload can succeed.
        /// </summary>
        public static string ClassSection_Id;
        public static string EventName;
        public static string EventId;
        FileDetails1 fileDetails = new FileDetails1();
        TextView txtEventTitle;
        FloatingActionButton fabCreateEvent;
        ServiceHelper serObj = new ServiceHelper();
        /// <summary>
        /// Holds the photos shown in the grid, in grid order, so a clicked position maps to its
        /// PhotoId.
        /// </summary>
        List<EventPhoto> mediaFiles = new List<EventPhoto>();
        EventImagesAdapter mAdapter;
        GridView gridViewSelectedImages;
        MaterialProgressBar progressbar;
        /// <summary>
        /// Static guard that keeps a second delete dialog from opening while one is showing.
        /// </summary>
        public static bool isAlert;
        /// <summary>
        /// Request codes passed to StartActivityForResult; OnActivityResult compares against them
        /// to tell a camera result from a gallery pick.
        /// </summary>
        static readonly int REQUEST_CAMERA = 0;
        static readonly int SELECT_FILE = 1;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Teacher_UploadEventPhoto);
            TextView textView = FindViewById<TextView>(Resource.Id.txtParent);
            textView.Text = AppSession.NameDisplayLabel;
            profileImage = this.FindViewById<CircleImageView>(Resource.Id.profile_image);
            andrstore.SetProfilePic(this, profileImage);
            var btnback = FindViewById<ImageView>(Resource.Id.backbtn);
            btnback.Click += Back_event_Click;
            progressbar = FindViewById<MaterialProgressBar>(Resource.Id.progress_bar);
            progressbar.Visibility = Android.Views.ViewStates.Gone;
            // Cleared on each creation, so a flag left by an earlier instance cannot block the
            // delete dialog.
            isAlert = false;
            txtEventTitle = FindViewById<TextView>(Resource.Id.txtEventTitle);

            fabCreateEvent = FindViewById<FloatingActionButton>(Resource.Id.fabCreateEvent);
            fabCreateEvent.Click += FabCreateEvent_Click;
            // Event name and id are copied from AppSession at creation. Uploads use EventId, while
            // the grid filter reads AppSession.EventName directly.
            EventName = AppSession.EventName;
            EventId = AppSession.EventId;
            txtEventTitle.Text = EventName;
            gridViewSelectedImages = FindViewById<GridView>(Resource.Id.gridview);
            DisplayLabels = new System.Collections.Generic.List<string>();
            ClassSectionIds = new System.Collections.Generic.List<string>();
            spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerclass);
            try
            {
                TeacherClassModel classList = await serObj.GetTeacherClassList(AppSession.ApiUrl, AppSession.UserId.ToString());

                // DisplayLabels and ClassSectionIds are filled in step, so one spinner position
                // indexes both lists. If the call fails, both keep what was added so far and the
                // error shows as a toast.
                foreach (var dataitem in classList.GET_TEACHER_CLASS)
                {
                    DisplayLabels.Add(dataitem.DisplayLabel);
                    ClassSectionIds.Add(dataitem.ClassSectionId.ToString());
                }
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }

            var adapterSpinner = new Android.Widget.ArrayAdapter<String>(this, Resource.Layout.spinner_item, DisplayLabels);
            spinnerClass.Adapter = adapterSpinner;
            // Attached after the adapter, so the initial selection Android reports for the first
            // class loads its photos at once.
            spinnerClass.ItemSelected += SpinnerClass_ItemSelected;
        }
        private void FabCreateEvent_Click(object sender, EventArgs e)
        {
            // Dialog rows map by index: 0 opens the camera and 1 the gallery. Row 2, Cancel,
            // matches neither branch, so the dialog just closes.
            string[] items = { "Take Photo", "Choose from Library", "Cancel" };
            using (var alert = new AlertDialog.Builder(this))
            {
                alert.SetTitle("Add Photo");
                alert.SetItems(items, (d, args) =>
                {
                    if (args.Which == 0)
                    {
                        var intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);
                        // The camera writes into a file in the public Downloads folder whose name
                        // carries a new GUID, so each capture gets its own file.
                        File file = new File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads), String.Format("myPhoto_{0}.jpg", Guid.NewGuid()));
                        // Day, month, year, hour, minute and second are joined as plain numbers
                        // with no separators or padding. UploadEventPhoto puts this string in
                        // front of the file's own name.
                        App._fileName = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString()+ DateTime.Now.Hour.ToString()+ DateTime.Now.Minute.ToString()+ DateTime.Now.Second.ToString();
                        // The target file goes into static App fields before the camera starts,
                        // because OnActivityResult only learns that the capture succeeded and
                        // reads the file from there.
                        App._file = file;
                        App._filePath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads) + "/" + file.Name;
                        // The camera starts only when write permission is already granted.
                        // Otherwise the system permission prompt is requested instead, and this
                        // tap does not open the camera.
                        if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                        {
                            // The camera app gets a content URI from the FileProvider registered
                            // under the package name plus .provider, rather than a raw file path.
                            Android.Net.Uri photoUri = FileProvider.GetUriForFile(this, PackageName + ".provider", file);
                            intent.PutExtra(MediaStore.ExtraOutput, photoUri);
                            StartActivityForResult(intent, REQUEST_CAMERA);
                        }
                        else
                            ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.WriteExternalStorage }, 1);

                    }
                    else if (args.Which == 1)
                    {
                        if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                        {
                            var intent = new Intent();
                            intent.SetType("image/*");
                            intent.PutExtra(Intent.ExtraAllowMultiple, true);         // sets multiple pick to TRUE
                            intent.SetAction(Intent.ActionGetContent);
                            StartActivityForResult(intent, SELECT_FILE);
                        }
                        else
                            ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.WriteExternalStorage }, 1);
                    }
                });
                alert.Show();
            }
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Canceled or failed results from either request are ignored.
            if (resultCode == Result.Ok)
            {
                if (requestCode == REQUEST_CAMERA)
                {
                    // The media scanner broadcast makes the new photo visible to gallery apps
                    // before it is uploaded from App._file.
                    Intent mediaScanIntent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
                    Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
                    mediaScanIntent.SetData(contentUri);
                    SendBroadcast(mediaScanIntent);
                    UploadEventPhoto();
                }
                else if (requestCode == SELECT_FILE)
                {
                    // Set when more images were picked than the four that are processed.
                    bool isTop = false;
                    try
                    {
                        if (resultCode == Result.Ok && data != null)
                        {
                            var mClipData = data.ClipData;
                            if(mClipData!=null)
                            {
                                 for (int i = 0; i < mClipData.ItemCount; i++)
                                   {
                                    // Only indices 0 to 3 are uploaded. With six images picked,
                                    // items 0, 1, 2 and 3 are sent, the loop stops at i = 4, and
                                    // the limit toast is shown after the loop.
                                    if(i>3)
                                    {
                                        isTop = true;
                                        break;
                                    }
                                       ClipData.Item item = mClipData.GetItemAt(i);
                                       Android.Net.Uri uri = item.Uri;
                                       // The content URI is turned into a file path through
                                       // fileDetails.getRealPath before it is wrapped in a Java
                                       // file.
                                       string path = fileDetails.getRealPath(this, uri);
                                        App._fileName = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                                        App._file = new Java.IO.File(path);
                                        // UploadEventPhoto is not awaited, but it reads App._file
                                        // and App._fileName before its first await. The next
                                        // iteration's assignments therefore do not change an
                                        // upload already started.
                                        UploadEventPhoto();
                                }
                            }
                            else
                            {
                                // A single picked image arrives in data.Data rather than ClipData.
                                Android.Net.Uri uri = data.Data;
                                
                                string path = fileDetails.getRealPath(this, uri);
                                App._fileName = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString()+ DateTime.Now.Hour.ToString()+ DateTime.Now.Minute.ToString()+ DateTime.Now.Second.ToString() ;
                                App._file = new Java.IO.File(path);
                                UploadEventPhoto();
                            }      
                            if (isTop == true)
                            {
                                ToastNotification.TostMessage("Only the top 4 images will be uploaded at a time");
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        // Any failure while resolving a path, even in a later item after earlier
                        // uploads began, ends the loop with this toast.
                        ToastNotification.TostMessage("Unable to open, error: " + ex.ToString());
                    }
                }
            }
        }
           
        /// <summary>
        /// Sends App._file as a multipart form upload to the class-wise event photo endpoint, then
        /// reloads the grid. The progress bar is visible for the duration and hidden on both
        /// success and failure.
        /// </summary>
        public async void UploadEventPhoto()
        {
            try
            {
                progressbar.Visibility = Android.Views.ViewStates.Visible;
                Android.Net.Uri uri = Android.Net.Uri.FromFile(App._file);
                Java.IO.File file = new Java.IO.File(uri.Path);
                // The sent name is the digit string from App._fileName immediately followed by the
                // local name, so a camera capture goes out as those digits plus myPhoto_ and its
                // GUID.
                var fileName = App._fileName + file.Name;
                RequestBody requestBody;
                requestBody = new MultipartBody.Builder()
                                           .SetType(MultipartBody.Form)
                            .AddFormDataPart("file", fileName, RequestBody.Create(MediaType.Parse("image/jpg"), file))
                                            .Build();

                // Event, teacher, tenant and class section ids travel as query parameters. If no
                // class has been selected, ClassSection_Id is null and its ToString call throws,
                // so the catch shows a toast and nothing is sent.
                string url = AppSession.ApiUrl + "NEWPHP/Teacher/UploadEventPhotoClasswise.php?" +
                            "EventId=" + EventId.ToString() + "&" +
                            "TeacherId=" + AppSession.UserId.ToString() + "&" +
                            "TenantId=" + AppSession.TenantId.ToString() + "&ClassSectionId=" + ClassSection_Id.ToString();
                OkHttpClient client = new OkHttpClient();
                Request request = new Request.Builder()
                            .Url(url)
                            .Post(requestBody)
                            .Build();
                // OkHttp's Execute blocks, so it runs on a thread-pool thread through Task.Run and
                // the UI thread stays free. The continuation resumes on the UI thread to show the
                // toast and update views.
                Response response = await System.Threading.Tasks.Task.Run(() => client.NewCall(request).Execute());
                // Only a success status counts as success; the response is closed once read.
                ToastNotification.TostMessage(response.IsSuccessful ? "Success" : "Upload failed: " + response.Message());
                response.Close();
                // The grid is reloaded even after a failed status, since only exceptions skip this
                // step.
                GetEventPhoto();
                progressbar.Visibility = Android.Views.ViewStates.Gone;
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
                progressbar.Visibility = Android.Views.ViewStates.Gone;
            }

        }
        /// <summary>
        /// Reads the MediaStore data column from the first row the URI resolves to, and returns
        /// null when the query gives no cursor.
        /// </summary>
        private string GetPathToImage(Android.Net.Uri uri)
        {
            string doc = null;
            var proj = new[] { MediaStore.Images.Media.InterfaceConsts.Data };
            using (var cursor = ContentResolver.Query(uri, proj, null, null, null))
            {
                if (cursor != null)
                {
                    var columnIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                    cursor.MoveToFirst();
                    doc = cursor.GetString(columnIndex);
                }
            }
            return doc;
        }
        /// <summary>
        /// Resolves a content URI to a file path by one of two lookups chosen by API level. On any
        /// exception it shows a toast and returns what it had so far, which is null unless a path
        /// was already read.
        /// </summary>
        string getRealPathFromURI(Android.Net.Uri contentURI)
        {
            string filePath = null;
            try
            {
                // Up to API 22 the URI itself is queried and its _data column read, with the URI's
                // own path used when no cursor comes back.
                if (Convert.ToInt32(Android.OS.Build.VERSION.Sdk) <= 22)
                {
                    ICursor cursor = ContentResolver.Query(contentURI, null, null, null, null);
                    if (cursor == null)
                    { // Source is Dropbox or other similar local file path
                        filePath = contentURI.Path;
                    }
                    else
                    {
                        cursor.MoveToFirst();
                        int idx = cursor.GetColumnIndex("_data");
                        filePath = cursor.GetString(idx);
                        cursor.Close();
                    }
                }
                else
                {
                    // From API 23 the URI is treated as a document URI. The part after the colon,
                    // e.g. 42 from image:42, is looked up by _ID in the external images table.
                    string wholeID = DocumentsContract.GetDocumentId(contentURI);
                    string id = wholeID.Split(":")[1];
                    string[] column = { MediaStore.Images.Media.InterfaceConsts.Data };
                    string sel = MediaStore.Images.Media.InterfaceConsts.Id + "=?";
                    var cursor = ContentResolver.Query(
                            MediaStore.Images.Media.ExternalContentUri,
                            column, sel, new string[] { id }, null);
                    int columnIndex = 0;

                    if (cursor != null)
                    {
                        columnIndex = cursor.GetColumnIndex(column[0]);

                        // With no matching row, filePath stays null.
                        if (cursor.MoveToFirst())
                        {
                            filePath = cursor.GetString(columnIndex);
                        }
                        cursor.Close();
                    }
                }
                return filePath;
            }
            catch (Exception ex)
            {

                ToastNotification.TostMessage(ex.Message);
                return filePath;
            }
        }
        #region Event Button Click event method
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(EventTeacherActivity));
            StartActivity(intent);
        }

        #endregion

        private void SpinnerClass_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The id is stored before GetEventPhoto runs, since that method reads the static field
            // to pick the class.
            ClassSection_Id = ClassSectionIds[e.Position].ToString();
            GetEventPhoto();
        }
        private async void GetEventPhoto()
        {
            try
            {
                var dataList = await serObj.GetEventPhoto(AppSession.ApiUrl, AppSession.TenantId.ToString(),ClassSection_Id.ToString());
                // The class's photos are narrowed to those whose EventName equals
                // AppSession.EventName, and the adapter gets its own copy of that list.
                mediaFiles = dataList.EventPhoto.Where(c=>c.EventName== AppSession.EventName).ToList();
                mAdapter = new EventImagesAdapter(this, mediaFiles.ToList());
                gridViewSelectedImages.Adapter = mAdapter;
                if (!gridViewSelectedImages.HasOnClickListeners)
                {
                    gridViewSelectedImages.ItemClick += GridViewSelectedImages_ItemClick;
                }
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }

        }
        private void GridViewSelectedImages_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // While a dialog is open, isAlert is true, so taps on other photos are ignored until
            // YES or CANCEL resets it.
            if (!isAlert)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Photo");
                alert.SetMessage("Do you want delete photo??");
                alert.SetIcon(Resource.Drawable.delete);

                alert.SetPositiveButton("YES", (c, ev) =>
                {
                    // The photo is taken from mediaFiles at the clicked position; deleteEventPhoto
                    // then reloads the grid itself.
                    deleteEventPhoto(mediaFiles[e.Position].PhotoId);
                    alert.Dispose();
                    isAlert = false;
                    return;
                });

                alert.SetNegativeButton("CANCEL", (c, ev) =>
                {
                    alert.Dispose();
                    isAlert = false;
                    return;
                });
                // Back or a tap outside cancels the dialog, which frees the guard as CANCEL does.
                alert.Show().CancelEvent += (c, ev) => isAlert = false;
                isAlert = true;
            }
        }

        /// <summary>
        /// Reloads the grid once the delete call returns, whatever its result; a failed call shows
        /// as a toast.
        /// </summary>
        private async void deleteEventPhoto(int photoid)
        {
            try
            {
                await serObj.DeleteEventPhoto(AppSession.ApiUrl, photoid.ToString());
                GetEventPhoto();
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }
    }
}
