/*
 * Shows the photos of one event in a swipeable pager. The event name comes from the starting
 * intent. All event photos for the session's tenant and class-section are fetched, then filtered
 * to those whose EventName equals that name exactly. The pager adapter is created only after the
 * fetch returns, so the pager stays empty until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Java.IO;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "Base_media_viewer_Activity")]
    public class Base_media_viewer_Activity : Activity
    {
        #region Fileds
        #region Static Fields
        public static String ITEM_POSITION = "item_position";
        public static String CATEGORY_NAME = "category_name";
        #endregion

        #region Instance Fields
        ViewPager viewPager;
        TextView txtImageTitle;
        ImageView imgClose;
        GalleryViewAdapter mAdapter;
        #endregion
        #endregion
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion
        List<EventPhoto> mediaFiles = new List<EventPhoto>();

        protected override async void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Base_media_viewer);
            ToastNotification.TostMessage("Pinch to zoom");
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            imgClose = FindViewById<ImageView>(Resource.Id.imgback);
            txtImageTitle = FindViewById<TextView>(Resource.Id.txtHeader);
            // The static field is overwritten with the extra, so it holds the category most
            // recently opened by any instance of this activity.
            CATEGORY_NAME = Intent.GetStringExtra(Constant.CATEGORY_NAME);
            txtImageTitle.Text = CATEGORY_NAME;
            imgClose.Click += ImgClose_Click;
            var eventDetail = await serObj.GetEventPhoto(AppSession.ApiUrl, AppSession.TenantId.ToString(), AppSession.CurrentClassSectionId.ToString());
            // The comparison is case-sensitive; when no photo matches, the pager is empty.
            mediaFiles = eventDetail.EventPhoto.Where(x => x.EventName == CATEGORY_NAME).ToList();
            mAdapter = new GalleryViewAdapter(this, mediaFiles.ToList());
            viewPager.Adapter = mAdapter;
        }
        /// <summary>
        /// Closes this viewer and returns to the screen that opened it.
        /// </summary>
        private void ImgClose_Click(object sender,EventArgs e)
        {
            Finish();
        }
    }
}
