/*
 * Fills the receipt layout's text fields straight from AndroidStorage. It loads nothing itself, so
 * it shows whichever receipt's values were stored last before it started.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// One receipt, from the fields the receipt adapters put into AndroidStorage.
    /// </summary>
    [Activity(Label = "ReceiptViewActivity")]
    public class ReceiptViewActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_ReceiptView);
            // The header is ReceiptType followed by " Fees Receipt".
            FindViewById<TextView>(Resource.Id.txtHeader).Text = AndroidStorage.ReceiptType + " Fees Receipt";
            FindViewById<TextView>(Resource.Id.txt_TenantName).Text = AndroidStorage.TenantName;
            FindViewById<TextView>(Resource.Id.txt_NameDisplayLabel).Text = AndroidStorage.NameDisplayLabel;
            FindViewById<TextView>(Resource.Id.txt_FeeHead).Text = AndroidStorage.FeeHeadName;
            FindViewById<TextView>(Resource.Id.txt_AcademicYear).Text = AndroidStorage.AcademicYearName;
            FindViewById<TextView>(Resource.Id.txt_ReceiptNo).Text = AndroidStorage.ReceiptNo;
            FindViewById<TextView>(Resource.Id.txt_ReceiptDate).Text = AndroidStorage.ReceiptDate;
            FindViewById<TextView>(Resource.Id.txt_PayMode).Text = AndroidStorage.PaymentMode;
            FindViewById<TextView>(Resource.Id.txt_Paid).Text = AndroidStorage.PaidAmount;
            FindViewById<TextView>(Resource.Id.txt_Details).Text = AndroidStorage.PayDetails;
            // Back starts a new ReceiptActivity rather than finishing, which leaves this screen on
            // the back stack beneath it.
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => StartActivity(new Intent(this, typeof(ReceiptActivity)));
        }
    }
}
