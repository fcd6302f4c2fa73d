/*
 * Lists homework for the current class section in a vertical RecyclerView. The header is built
 * from the intent's title extra and from session data: picture, student name and class label.
 * OnCreate is async void, so it fills the header synchronously, then awaits the homework service,
 * and only after that sets up the adapter and the back button, which opens the parent home screen.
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
    [Activity(Label = "HomeworkRecyActivity")]
    public class HomeworkRecyActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        RecyclerView.LayoutManager mLayoutManager;
        HomeworkrecyAdapter mAdapter;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.stu_homework_recyview);

            var header = Intent.GetStringExtra(Constant.HeaderTitle);
            var parentfragmentTitle = FindViewById<TextView>(Resource.Id.Pagetitle);
            parentfragmentTitle.Text = header;
            var imageuser = FindViewById<ImageView>(Resource.Id.student_pic);
            imageuser.SetImageBitmap(AndroidStorage.profilePicture);
            var studentname = FindViewById<TextView>(Resource.Id.stud_name);
            studentname.Text = AppSession.NameDisplayLabel;
            var classname = FindViewById<TextView>(Resource.Id.Label_class);
            classname.Text = AppSession.DisplayLabel;
            FindViewById<TextView>(Resource.Id.Label_class).Visibility = ViewStates.Visible;

            // The request is keyed by class section alone, not by student, and sends only the API
            // root and the section id.
            var liststudhomework = await serObj.GetStudentHomework(AppSession.ApiUrl, AppSession.CurrentClassSectionId.ToString());
            RecyclerView mRecyclerview = FindViewById<RecyclerView>(Resource.Id.student_homegork_recyview);
            // With no orientation argument, LinearLayoutManager lays the items out vertically, one
            // per row.
            mLayoutManager = new LinearLayoutManager(this);
            mRecyclerview.SetLayoutManager(mLayoutManager);
            mAdapter = new HomeworkrecyAdapter(this, liststudhomework.HomeworkList.ToList());
            mRecyclerview.SetAdapter(mAdapter);
            // This is wired after the await, so tapping back does nothing until the homework has
            // loaded.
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
