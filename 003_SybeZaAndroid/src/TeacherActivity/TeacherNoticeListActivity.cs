/*
 * Lists notices for one of the signed-in teacher's classes. OnCreate fills the header, profile
 * picture and back button, then awaits the teacher's class list and loads it into a spinner,
 * keeping a parallel list of class section ids. Choosing a class stores its id in the static
 * ClassSection_Id and fetches that class's notices into a RecyclerView. A failed service call in
 * either step shows as a toast and leaves the screen as far as it got.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Refractored.Controls;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.TeacherActivity
{
    [Activity(Label = "TeacherNoticeListActivity")]
    public class TeacherNoticeListActivity : Activity
    {
        private CircleImageView profileImage;
        private Spinner spinnerClass;

        ServiceHelper serObj = new ServiceHelper();
        System.Collections.Generic.List<string> ClassSectionIds;
        System.Collections.Generic.List<string> DisplayLabels;
        private AndroidStorage andrstore = new AndroidStorage();
        /// <summary>
        /// Static, so the last chosen class section id stays readable from other code after this
        /// activity is gone; each selection overwrites it.
        /// </summary>
        public static string ClassSection_Id;
        public static string AcademicYearId;

        RecyclerView.LayoutManager mLayoutManager;
        NoticeListRecAdapter mAdapter;
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Teacher_NoticeList);
            TextView txtparent = FindViewById<TextView>(Resource.Id.txtParent);
            txtparent.Text = AppSession.NameDisplayLabel;
            profileImage = this.FindViewById<CircleImageView>(Resource.Id.profile_image);
            andrstore.SetProfilePic(this, profileImage);
            // The header text comes from the starting intent's extra keyed by
            // Constant.HeaderTitle.
            var header = Intent.GetStringExtra(Constant.HeaderTitle);
            TextView txtHeader = FindViewById<TextView>(Resource.Id.txtLocationAddress);
            txtHeader.Text = header;
            var btnback = FindViewById<ImageView>(Resource.Id.backbtn);
            btnback.Click += Back_event_Click;

            // DisplayLabels and ClassSectionIds are filled in step, so a spinner position indexes
            // both lists alike.
            DisplayLabels = new System.Collections.Generic.List<string>();
            ClassSectionIds = new System.Collections.Generic.List<string>();
            spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerclass);
            try
            {
                TeacherClassModel classList = await serObj.GetTeacherClassList(AppSession.ApiUrl, AppSession.UserId.ToString());

                // An empty class list leaves the spinner empty, no selection event fires and no
                // notices are loaded; so does a failed call, after its toast.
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

            // The adapter is built after the try, so it holds whatever labels were added before
            // any failure.
            var adapterSpinner = new global::Android.Widget.ArrayAdapter<String>(this, Resource.Layout.spinner_item, DisplayLabels);
            spinnerClass.Adapter = adapterSpinner;
            // The handler is attached after the adapter is set. Android then reports the first
            // item as selected once the spinner lays out, so the first class's notices load
            // without a tap.
            spinnerClass.ItemSelected += SpinnerClass_ItemSelected;
        }
        #region Event Button Click event method
        private void Back_event_Click(object sender, EventArgs e)
        {
            // Starts a fresh TeacherHomeActivity. No Finish call is made, so this activity stays
            // on the back stack.
            Intent intent = new Intent(this, typeof(TeacherHomeActivity));
            StartActivity(intent);
        }

        #endregion
        private void SpinnerClass_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The notice load is not awaited, so ClassSection_Id is already updated by the time
            // the service call returns.
            GetClassNoticeList(ClassSectionIds[e.Position].ToString());
            ClassSection_Id = ClassSectionIds[e.Position].ToString();
        }
        /// <summary>
        /// Each call replaces the layout manager and adapter, so switching classes shows only the
        /// new class's notices.
        /// </summary>
        private async void GetClassNoticeList(string ClassSectionId)
        {
            try
            {
                var dataList = await serObj.GetTeacherNoticeList(AppSession.ApiUrl, ClassSectionId);
                RecyclerView mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerViewNoticeList);
                mLayoutManager = new LinearLayoutManager(this);
                mRecyclerView.SetLayoutManager(mLayoutManager);
                mAdapter = new NoticeListRecAdapter(this, dataList.NoticeSMS.ToList());
                mRecyclerView.SetAdapter(mAdapter);

            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }

    }
}
