/*
 * Loads a payment page into a WebView, its address built from AppSession.ApiUrl and AndroidStorage
 * values. PaymentUrl is virtual, so a subclass can point at another page while reusing FeeQuery.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The online payment page of a school fee, with the values StudentFeesAdapter put into
    /// AndroidStorage.
    /// </summary>
    [Activity(Label = "WebviewActivity")]
    public class WebviewActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Webview);
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => StartActivity(new Intent(this, typeof(FeesActivity)));
            FindViewById<WebView>(Resource.Id.webView).LoadUrl(PaymentUrl());
        }

        protected virtual string PaymentUrl()
        {
            // The address is the API base, the page path, "?StudentId=" with the stored student
            // id, then FeeQuery's pairs.
            return AppSession.ApiUrl + "NEWPHP/Payment/PayFees.php?StudentId=" + AndroidStorage.StudentId1 + FeeQuery();
        }

        protected string FeeQuery()
        {
            // Each value is appended after its "&Name=", in the order academic year, amount, fee
            // head, fee category.
            return "&AcademicYearId=" + AndroidStorage.AcademicYearId + "&Amount=" + AndroidStorage.Amount
                + "&FeeHeadId=" + AndroidStorage.FeeHeadId + "&FeeCategoryId=" + AndroidStorage.FeeCategoryId;
        }
    }
}
