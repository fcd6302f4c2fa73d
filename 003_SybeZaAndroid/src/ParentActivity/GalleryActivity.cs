/*
 * Shows a grid of event albums for the current class section. The header shows the student's
 * picture, name and class label, all taken from shared session state. OnCreate fills the header,
 * wires the back button and then starts GetEvents without awaiting it, so the screen appears
 * before the photos arrive. GetEvents fetches the event photos, keeps one representative photo per
 * distinct event name and hands those to a two-column adapter, and any failure ends up as a toast.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using System;
using Android.Support.V7.Widget;
using Android.Views;
using System.Collections.Generic;
using System.Linq;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "GalleryActivity")]
    public class GalleryActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        RecyclerView.LayoutManager mLayoutManager;
        GalleryCategoryAdapter mAdapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.mm_pic_gallery_category);
            var imageuser = FindViewById<ImageView>(Resource.Id.student_pic);
            imageuser.SetImageBitmap(AndroidStorage.profilePicture);
            var studentname = FindViewById<TextView>(Resource.Id.stud_name);
            studentname.Text = AppSession.NameDisplayLabel;
            var classname = FindViewById<TextView>(Resource.Id.Label_class);
            classname.Text = AppSession.DisplayLabel;
            FindViewById<TextView>(Resource.Id.Label_class).Visibility = ViewStates.Visible;
            var back = FindViewById<ImageView>(Resource.Id.back_event);
            back.Click += Back_event_Click;
            GetEvents();
        }

        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent parentHomeAct = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(parentHomeAct);
        }

        private async void GetEvents()
        {
            try
            {
                List<EventPhoto> listTopass = new List<EventPhoto>();
                var eventphoto = await serObj.GetEventPhoto(AppSession.ApiUrl, AppSession.TenantId.ToString(), AppSession.CurrentClassSectionId.ToString());
                // Collapses the photos to one entry per event name. For photos A1, B1, A2 the
                // names are A and B, and the tiles carry A1 and B1, the first match for each name.
                // Indexing [0] below cannot fail because every name came from this same list.
                var eventnamelist = eventphoto.EventPhoto.Select(c => c.EventName).Distinct().ToList();
                for (int i = 0; i < eventnamelist.Count; i++)
                {

                    var photosOfEvent = eventphoto.EventPhoto.Where(c => c.EventName == eventnamelist[i]).Select(c => c).ToList();
                    listTopass.Add(new EventPhoto() { EventName = photosOfEvent[0].EventName, photopath = photosOfEvent[0].photopath, PhotoId = photosOfEvent[0].PhotoId });

                }
                RecyclerView mRecyclerview = FindViewById<RecyclerView>(Resource.Id.recycler_gallery);
                // Two tiles per row.
                mLayoutManager = new GridLayoutManager(this, 2);
                mRecyclerview.SetLayoutManager(mLayoutManager);
                mAdapter = new GalleryCategoryAdapter(this, listTopass.ToList());
                mRecyclerview.SetAdapter(mAdapter);
            }
            catch (Exception ex)
            {
                // GetEvents is async void, so this catch is the only place its errors, including a
                // failed service call, are reported.
                ToastNotification.TostMessage(ex.Message);
            }
        }
    }
}
