/*
 * Builds the same one-tile-per-event gallery as the category screen but in its own layout, without
 * a student header or a back button. OnCreate sets the layout and fires GetEvents without awaiting
 * it. GetEvents fetches the class section's event photos, keeps the first photo found for each
 * distinct event name, binds them to a two-column grid through NewGallryAdapter, and shows any
 * exception as a toast.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "NewGalleryActivity")]
    public class NewGalleryActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        RecyclerView.LayoutManager mLayoutManager;
        NewGallryAdapter mAdapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.stu_new_gallery_view);
            GetEvents();
        }

        private async void GetEvents()
        {
            try
            {
                List<EventPhoto> listTopass = new List<EventPhoto>();
                var eventphoto = await serObj.GetEventPhoto(AppSession.ApiUrl, AppSession.TenantId.ToString(), AppSession.CurrentClassSectionId.ToString());
                // Distinct over the names means an event with many photos yields one tile. The
                // Where below rescans the whole photo list for each name, and its first match
                // always exists.
                var eventnamelist =  eventphoto.EventPhoto.Select(c => c.EventName).Distinct().ToList();
                for (int i = 0; i < eventnamelist.Count; i++)
                {

                    var photosOfEvent = eventphoto.EventPhoto.Where(c => c.EventName == eventnamelist[i]).Select(c => c).ToList();
                    listTopass.Add(new EventPhoto() { EventName = photosOfEvent[0].EventName, photopath = photosOfEvent[0].photopath, PhotoId = photosOfEvent[0].PhotoId});

                }
                RecyclerView mRecyclerview = FindViewById<RecyclerView>(Resource.Id.recyclergallery);
                // HasFixedSize tells the RecyclerView that adapter changes will not resize it, so
                // it can skip a full layout pass on updates.
                mRecyclerview.HasFixedSize = true;
                mLayoutManager = new GridLayoutManager(this, 2);
                mRecyclerview.SetLayoutManager(mLayoutManager);
                mAdapter = new NewGallryAdapter(this, listTopass.ToList());
                mRecyclerview.SetAdapter(mAdapter);
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }
    }
}
