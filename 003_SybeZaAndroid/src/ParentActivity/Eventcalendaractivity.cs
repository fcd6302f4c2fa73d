/*
 * Shows the school months as pages in a pager, each built by EventcalendarAdapter, and opens on
 * the current month. The month list comes from the service. The header shows the page title from
 * the intent in the user-name view, with the class label below it. The back button is wired before
 * the fetch, so it works while the months load.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Content;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "EventcalendarActivity")]
    public class EventcalendarActivity : Activity
    {
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_EventCalendar);
            var pagetitle = Intent.GetStringExtra(Constant.HeaderTitle);
            this.FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
            // This view shows the title passed in the intent, not the user's name.
            this.FindViewById<TextView>(Resource.Id.txtUserName).Text = pagetitle;
            this.FindViewById<TextView>(Resource.Id.txtClassandSection).Text = AppSession.DisplayLabel;
            this.FindViewById<TextView>(Resource.Id.txtClassandSection).Visibility = global::Android.Views.ViewStates.Visible;
            var back = this.FindViewById<ImageView>(Resource.Id.imgback);
            back.Click += Back_event_Click;
            try
            {
                var resultmonth = await serObj.GetMonth(AppSession.ApiUrl);
                var pager = FindViewById<ViewPager>(Resource.Id.viewPager);
                pager.Adapter = new EventcalendarAdapter(this, resultmonth.MonthMaster.ToList());
                // Sequence is 1-based, hence the minus one; with the current month at Sequence 3 it
                // opens page 2. A list without the current month opens on its first page.
                pager.CurrentItem = resultmonth.MonthMaster.Any() ? resultmonth.MonthMaster.Where(c => c.MonthId == DateTime.Now.Month).FirstOrDefault()?.Sequence - 1 ?? 0 : 0;
            }
            catch (Exception ex)
            {
                // A failed fetch leaves the pager empty and shows the exception message as a
                // toast.
                ToastNotification.TostMessage(ex.Message);
            }
        }
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);
        }
    }
}
