/*
 * Shows the circulars for the session's student and academic year in a vertical list. The header
 * text comes from the starting intent. The back button is wired before the service call, so it
 * works while loading and also when loading fails. The list adapter is set only after the fetch
 * returns.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "CircularActivity")]
    public class CircularActivity : Activity
    {
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion
       
        RecyclerView.LayoutManager mLayoutManager;
        CircularAdapter mAdapter;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Circular);
            var headertitle = Intent.GetStringExtra(Constant.HeaderTitle);
            this.FindViewById<TextView>(Resource.Id.txtHeader).Text = headertitle;
            this.FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
            this.FindViewById<TextView>(Resource.Id.txtUserName).Text = AppSession.NameDisplayLabel;
           var back= this.FindViewById<ImageView>(Resource.Id.imgback);
            back.Click += Back_event_Click;
            // A failed fetch or list build ends here as a toast with the exception message, and
            // the list stays empty.
            try
            {
                var circularlst = await serObj.GetStudentCircular(AppSession.ApiUrl, AppSession.StudentId.ToString(),AppSession.AcademicYearId.ToString());
                RecyclerView mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_view);
                // Lays the circulars out one per row, top to bottom.
                mLayoutManager = new LinearLayoutManager(this);
                mRecyclerView.SetLayoutManager(mLayoutManager);
                mAdapter = new CircularAdapter(this, circularlst.CircularList.ToList());
                // This method should be called after a data loading
                mRecyclerView.SetAdapter(mAdapter);
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }
        /// <summary>
        /// Opens the parent home screen as a new activity; this one stays on the back stack.
        /// </summary>
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);
        }
    }
}
