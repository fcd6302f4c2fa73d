using System;
using Android.App;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The online payment page of an other fee, with the values OtherFeesMasterAdapter put into
    /// AndroidStorage.
    /// </summary>
    [Activity(Label = "WebPostOtherFessActivity")]
    public class WebPostOtherFessActivity : WebviewActivity
    {
        protected override string PaymentUrl()
        {
            return AppSession.ApiUrl + "NEWPHP/Payment/PayOtherFees.php?StudentId=" + AppSession.StudentId + FeeQuery()
                + "&MerchantKey=" + Uri.EscapeDataString(AndroidStorage.MerchantKey) + "&MID=" + Uri.EscapeDataString(AndroidStorage.MID)
                + "&ReceiptName=" + Uri.EscapeDataString(AndroidStorage.ReceiptName) + "&ReceiptAddress=" + Uri.EscapeDataString(AndroidStorage.ReceiptAddress);
        }
    }
}
