/*
 * Lets a teacher mark and submit attendance for one class section. OnCreate loads the teacher's
 * classes into a spinner and keeps their labels and section ids in two parallel lists whose
 * indexes match. Choosing an entry loads that section's students into a checkbox list, and Submit
 * sends one record per student for the section chosen last. The selection handler and Submit share
 * two pieces of state, the chosen section id and the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SybeZa.Android.AdpterComponant.Teacher;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// Today's attendance of one of the teacher's classes: a checked student is present, an
    /// unchecked one absent.
    /// </summary>
    [Activity(Label = "TakeAttendanceActivity")]
    public class TakeAttendanceActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        /// <summary>
        /// Parallel to DisplayLabels: one spinner position indexes both lists, so they must be
        /// filled together and in the same order.
        /// </summary>
        List<string> ClassSectionIds = new List<string>();
        List<string> DisplayLabels = new List<string>();
        /// <summary>
        /// Set on each selection; Submit converts it to int for every record it sends.
        /// </summary>
        string ClassSection_Id;
        ClasswiseStudentAdapter mAdapter;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Teacher_TakeAttendance);
            FindViewById<ImageView>(Resource.Id.backbtn).Click += (s, e) => StartActivity(new Intent(this, typeof(TeacherHomeActivity)));
            FindViewById<Button>(Resource.Id.btn_submit).Click += Submit_Click;
            var spinnerClass = FindViewById<Spinner>(Resource.Id.spinnerclass);
            TeacherClassModel classList = await serObj.GetTeacherClassList(AppSession.ApiUrl, AppSession.UserId.ToString());
            foreach (var dataitem in classList.GET_TEACHER_CLASS)
            {
                DisplayLabels.Add(dataitem.DisplayLabel);
                ClassSectionIds.Add(dataitem.ClassSectionId.ToString());
            }
            spinnerClass.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, DisplayLabels);
            spinnerClass.ItemSelected += SpinnerClass_ItemSelected;
        }

        private async void SpinnerClass_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Picking position 2 in the spinner selects ClassSectionIds[2], the id of the third
            // class loaded.
            ClassSection_Id = ClassSectionIds[e.Position];
            try
            {
                var students = await serObj.GetClassStudentList(AppSession.ApiUrl, ClassSection_Id);
                var recycler = FindViewById<RecyclerView>(Resource.Id.recycler_view);
                recycler.SetLayoutManager(new LinearLayoutManager(this));
                // Each selection builds a new adapter, so checks made for a previously chosen
                // class are dropped.
                mAdapter = new ClasswiseStudentAdapter(this, students.StudentList.ToList());
                recycler.SetAdapter(mAdapter);
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }

        private async void Submit_Click(object sender, EventArgs e)
        {
            try
            {
                // A checked row becomes attendance 1 and an unchecked one 0, all with the same
                // section id; for example, three students with the first two checked send 1, 1, 0.
                var attendance = mAdapter.GetListofStudent().Select(s => new BaseClass
                {
                    userID = s.StudentId,
                    attendance = s.IsChecked() ? 1 : 0,
                    ClassSectionId = Convert.ToInt32(ClassSection_Id)
                }).ToList();
                bool saved = await serObj.SubmitAttendance(AppSession.ApiUrl, attendance);
                ToastNotification.TostMessage(saved ? "Attendance submitted" : "Attendance not submitted");
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }
    }
}
