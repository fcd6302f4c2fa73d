/*
 * Loads the child's school fees and other fees for AppSession's student and academic year, and
 * binds them to two vertical lists. LoadAdapters and Header are virtual, so a subclass can fill
 * the same layout with other lists under another header.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The child's school fees and other fees of the year, in two lists; "Pay Now" opens their
    /// payment pages.
    /// </summary>
    [Activity(Label = "FeesActivity")]
    public class FeesActivity : Activity
    {
        /// <summary>
        /// Protected, so an overriding LoadAdapters can make its own calls with it.
        /// </summary>
        protected ServiceHelper serObj = new ServiceHelper();

        protected virtual string Header => Constant.FeeDetail;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.stu_fees);
            FindViewById<TextView>(Resource.Id.txtHeader).Text = Header;
            // Back starts a new ParenthomeActiity instead of finishing this one.
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => StartActivity(new Intent(this, typeof(ParenthomeActiity)));
            try
            {
                // The order is a contract for overrides: element 0 fills the school list, element
                // 1 the other list.
                var adapters = await LoadAdapters();
                var school = FindViewById<RecyclerView>(Resource.Id.recycler_school);
                school.SetLayoutManager(new LinearLayoutManager(this));
                school.SetAdapter(adapters[0]);
                var other = FindViewById<RecyclerView>(Resource.Id.recycler_other);
                other.SetLayoutManager(new LinearLayoutManager(this));
                other.SetAdapter(adapters[1]);
            }
            catch (Exception ex)
            {
                // If any call fails, neither list gets an adapter and only the exception's message
                // is shown.
                ToastNotification.TostMessage(ex.Message);
            }
        }

        /// <summary>
        /// The adapters of the school-fee list and of the other-fee list.
        /// </summary>
        protected virtual async Task<RecyclerView.Adapter[]> LoadAdapters()
        {
            // The two requests run one after the other; if either throws, no adapter is returned
            // at all.
            var fees = await serObj.GetStudentFees(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.AcademicYearId.ToString());
            var otherFees = await serObj.GetOtherFees(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.AcademicYearId.ToString());
            return new RecyclerView.Adapter[] { new StudentFeesAdapter(this, fees.StudFeeList.ToList()), new OtherFeesMasterAdapter(this, otherFees.OtherFeeList.ToList()) };
        }
    }
}
