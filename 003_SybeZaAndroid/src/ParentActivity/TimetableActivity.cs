/*
 * Fetches the timetable of AppSession's current class section and academic year and hands the
 * whole list to TimetableAdapter, which fills the ViewPager. Back starts a new ParenthomeActiity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The child's class timetable, one page per weekday.
    /// </summary>
    [Activity(Label = "TimetableActivity")]
    public class TimetableActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.stu_timetable);
            FindViewById<TextView>(Resource.Id.txtHeader).Text = Constant.TimeTable;
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => StartActivity(new Intent(this, typeof(ParenthomeActiity)));
            try
            {
                // The request is keyed by class section, not by student, so children in the same
                // section get the same timetable.
                var timetable = await serObj.GetClassTimeTable(AppSession.ApiUrl, AppSession.CurrentClassSectionId.ToString(), AppSession.AcademicYearId.ToString());
                FindViewById<ViewPager>(Resource.Id.view_pager).Adapter = new TimetableAdapter(this, timetable.ClassTimeTable.ToList());
            }
            catch (Exception ex)
            {
                // On failure the pager has no adapter and only the message is shown.
                ToastNotification.TostMessage(ex.Message);
            }
        }
    }
}
