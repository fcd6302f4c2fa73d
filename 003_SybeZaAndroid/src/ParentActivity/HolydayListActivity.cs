/*
 * Shows the holiday list for the current academic year and board. The page title is passed in the
 * launching intent, and the student's picture and name come from session state. OnCreate is async
 * void and awaits the service before it builds the list adapter and before it wires the back
 * button, so back only responds once the list has loaded.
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
using System.Linq;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "HolydayListActivity")]
    public class HolydayListActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.stu_holiday_list);

            // The title text is the extra stored under Constant.HeaderTitle by the activity that
            // started this one. If that extra was not set, GetStringExtra returns null and the
            // title stays empty.
            var header = Intent.GetStringExtra(Constant.HeaderTitle);
            var parentfragmentTitle = FindViewById<TextView>(Resource.Id.Pagetitle);
            parentfragmentTitle.Text = header;
            var imageuser = FindViewById<ImageView>(Resource.Id.student_pic);
            imageuser.SetImageBitmap(AndroidStorage.profilePicture);
            var studentname = FindViewById<TextView>(Resource.Id.stud_name);
            studentname.Text = AppSession.NameDisplayLabel;
            var holidaydetail = await serObj.GetHolidayList(AppSession.ApiUrl, AppSession.TenantId.ToString(),
                AppSession.AcademicYearId.ToString(), AppSession.TenantBoardId.ToString());
            var listView = FindViewById<ListView>(Resource.Id.listholidayview);
            listView.Adapter = new HolidayListAdapter(this, holidaydetail.HolidayList.ToList());

            var back = FindViewById<ImageView>(Resource.Id.back_event);
            back.Click += Back_event_Click;
        }
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent parentHomeAct = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(parentHomeAct);
        }
    }
}
