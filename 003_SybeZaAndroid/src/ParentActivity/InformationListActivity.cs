/*
 * Displays the student's notices for the current academic year in a vertical list. The header is
 * made of the intent's title extra, the profile picture and the student name. Unlike the
 * class-based screens, the request is keyed by the student id and the academic year. The result's
 * NoticeSMS collection is copied into a list and handed to NoticeListRecAdapter.
 */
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
using System;
using System.Linq;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "InformationListActivity")]
    public class InformationListActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        RecyclerView.LayoutManager mLayoutManager;
        NoticeListRecAdapter mAdapter;
        /// <summary>
        /// Async void OnCreate: the header shows first and the notices fill in later; a failed call
        /// shows as a toast.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.stu_notice_list_activity);

            var header = Intent.GetStringExtra(Constant.HeaderTitle);
            var parentfragmentTitle = FindViewById<TextView>(Resource.Id.Pagetitle);
            parentfragmentTitle.Text = header;
            var imageuser = FindViewById<ImageView>(Resource.Id.student_pic);
            imageuser.SetImageBitmap(AndroidStorage.profilePicture);
            var studentname = FindViewById<TextView>(Resource.Id.stud_name);
            studentname.Text = AppSession.NameDisplayLabel;
            // The back handler is attached before the await, so it works while the notices load.
            var back = FindViewById<ImageView>(Resource.Id.back_event);
            back.Click += Back_event_Click;
            try
            {
                // If this call or the adapter setup after it throws, the RecyclerView is left
                // without an adapter and shows nothing.
                var noticedetail = await serObj.getStudentNoticeList(AppSession.ApiUrl,
                    AppSession.StudentId.ToString(), AppSession.AcademicYearId.ToString());

                RecyclerView mRecyclerview = FindViewById<RecyclerView>(Resource.Id.noticelist_recerview);
                mLayoutManager = new LinearLayoutManager(this);
                mRecyclerview.SetLayoutManager(mLayoutManager);
                // ToList builds a new list from NoticeSMS for the adapter. A null NoticeSMS throws
                // here and lands in the same catch.
                mAdapter = new NoticeListRecAdapter(this, noticedetail.NoticeSMS.ToList());
                mRecyclerview.SetAdapter(mAdapter);
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }
        private void Back_event_Click(object sender, EventArgs e)
        {
            // Back starts the parent home activity with a fresh intent that carries no extras.
            Intent parentHomeAct = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(parentHomeAct);
        }
    }
}
