using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The receipts of the child's school fees and other fees, laid out as FeesActivity lays out
    /// the fees; a row's icon opens ReceiptViewActivity.
    /// </summary>
    [Activity(Label = "ReceiptActivity")]
    public class ReceiptActivity : FeesActivity
    {
        protected override string Header => Constant.ReceiptList;

        protected override async Task<RecyclerView.Adapter[]> LoadAdapters()
        {
            var receipts = await serObj.GetReceiptList(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.AcademicYearId.ToString());
            var otherReceipts = await serObj.GetOtherFeesReceiptList(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.AcademicYearId.ToString());
            return new RecyclerView.Adapter[] { new ReceiptListAdapter(this, receipts.ReceiptList.ToList()), new ReceiptListOtherFeesAdapter(this, otherReceipts.ReceiptList.ToList()) };
        }
    }
}
