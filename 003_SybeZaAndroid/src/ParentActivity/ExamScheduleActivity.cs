/*
 * Shows the exam schedule for the session's tenant, academic year and board as a list. The header
 * comes from the intent. The schedule is fetched, wrapped in ExamSheduleListAdapter and set on the
 * list view.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "ExamScheduleActivity")]
    public class ExamScheduleActivity : Activity
    {
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_ExamSchedule);
            var headertitle = Intent.GetStringExtra(Constant.HeaderTitle);
            this.FindViewById<TextView>(Resource.Id.txtHeader).Text = headertitle;
            this.FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
            this.FindViewById<TextView>(Resource.Id.txtUserName).Text=AppSession.NameDisplayLabel;
            // Everything below, including attaching the back button handler, waits until this call
            // returns.
            var result = await serObj.GetExamDetailsshedule(AppSession.ApiUrl,AppSession.TenantId.ToString(),AppSession.AcademicYearId.ToString(),AppSession.TenantBoardId.ToString());
            var examddetaillist = FindViewById<ListView>(Resource.Id.examdetails);
            // Adds one row per exam detail, in the order the service returns them.
            examddetaillist.Adapter = new ExamSheduleListAdapter(this, result.ExamDetail.ToList());
            var back = this.FindViewById<ImageView>(Resource.Id.imgback);
            back.Click += Back_event_Click;
        }
        /// <summary>
        /// Opens the parent home screen as a new activity rather than finishing this one.
        /// </summary>
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);
        }
    }
}
