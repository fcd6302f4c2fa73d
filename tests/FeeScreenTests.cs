/*
 * Drives the parent's fee, receipt and timetable screens through the AppTest harness. Run takes
 * one or more commands (tap a view, optionally by row index and list, swipe, back) and returns the
 * resulting screen as text. That text starts with the activity name and lists views by id and
 * content, so the tests assert on substrings. ParentHome first puts the app on the parent's home
 * screen, and the last test stops the API to check each screen's error toast.
 */
using System.Threading.Tasks;
using Android.Support.V4.View;
using SybeZa.Android;
using Xunit;

namespace SybeZa.Tests
{
    public class FeeScreenTests : AppTest
    {
        [Fact]
        public void FeesListBothKindsAndPayNowOpensTheUnpaidPaymentPage()
        {
            ParentHome();
            // The fee screen holds two lists: school fees in the default list and other fees in
            // recycler_other. Later commands pick the second list by naming it after the row
            // index.
            var fees = Run("tap btnFees");
            Assert.Contains("TextView txt_GTotal \"Grand Total : 10000\"", fees);
            Assert.DoesNotContain("Tuition Fee - Term 1", fees);
            Assert.Contains("TextView txt_FeeHead \"Annual Day Costume\"", fees);

            // Row 0 of the school fees is unpaid, so Pay Now opens the payment web page. Its URL
            // carries StudentId=1 followed by more query parameters.
            var page = Run("tap btnPay 0");
            Assert.StartsWith("WebviewActivity", page);
            Assert.Contains("NEWPHP/Payment/PayFees.php?StudentId=1&", page);
            Assert.Contains("Fee: Tuition Fee - Term 2", page);
            Assert.Contains("UNPAID", page);
        }

        [Fact]
        public void PayNowOnAnOtherFeeOpensItsPaymentPage()
        {
            ParentHome();
            Run("tap btnFees");
            var page = Run("tap btnPay 0 recycler_other");
            Assert.StartsWith("WebPostOtherFessActivity", page);
            Assert.Contains("NEWPHP/Payment/PayOtherFees.php?StudentId=1&", page);
            Assert.Contains("Fee: Annual Day Costume", page);
            Assert.Contains("UNPAID", page);
        }

        [Fact]
        public void FeesNotOpenForOnlinePaymentOnlySaySo()
        {
            ParentHome();
            // Row 1 in each list is not open for online payment. Its button reads "Not Enable",
            // and tapping it stays on FeesActivity with a toast instead of opening a page.
            Assert.Contains("btnPay \"Not Enable\"", Run("tap btnFees"));
            var school = Run("tap btnPay 1");
            Assert.StartsWith("FeesActivity", school);
            Assert.Contains("toast: Sorry online pay fees option not active !!!!", school);
            var other = Run("tap btnPay 1 recycler_other");
            Assert.StartsWith("FeesActivity", other);
            Assert.Contains("toast: Sorry online pay fees option not active !!!!", other);
        }

        [Fact]
        public void ReceiptsListBothKindsAndTheIconOpensTheReceipt()
        {
            ParentHome();
            // Receipts also come in two lists: school fees first and other fees in recycler_other.
            var receipts = Run("tap btnReceipt");
            Assert.Contains("TextView txt_ReceiptNo \"Rece No : 1002\"", receipts);
            Assert.Contains("TextView txt_FeeHead \"Fees : Sports Kit\"", receipts);

            var receipt = Run("tap imgDownload 0");
            Assert.StartsWith("ReceiptViewActivity", receipt);
            Assert.Contains("TextView txtHeader \"School Fees Receipt\"", receipt);
            Assert.Contains("TextView txt_NameDisplayLabel \"Aarav Sharma (5-A)\"", receipt);
            // A cheque payment's details line joins the cheque number, the cheque date and the
            // bank.
            Assert.Contains("TextView txt_Details \"chq No: 004512, Date: 03/10/2026, Bank:State Bank of India\"", receipt);
        }

        [Fact]
        public void ReceiptDetailsFollowThePaymentMode()
        {
            ParentHome();
            Run("tap btnReceipt");
            // The details line follows the payment mode: an online receipt shows its transaction
            // number, while a cash receipt leaves the line empty.
            var online = Run("tap imgDownload 0 recycler_other");
            Assert.Contains("TextView txtHeader \"Other Fees Receipt\"", online);
            Assert.Contains("TextView txt_Details \"Transaction No : TXN55120987\"", online);

            // "back" returns to the receipt list, so the next tap opens row 1 of the school-fee
            // list.
            var cash = Run("back", "tap imgDownload 1");
            Assert.Contains("TextView txt_PayMode \"Pay Mode : CASH\"", cash);
            Assert.Contains("TextView txt_Details \"\"", cash);
        }

        [Fact]
        public void TimetableShowsOnePagePerWeekday()
        {
            ParentHome();
            var monday = Run("tap btnTimeTable");
            // There are six pages, one for each weekday from Monday to Saturday, and page 0 is
            // Monday.
            Assert.Contains("ViewPager view_pager page 0 of 6", monday);
            Assert.Contains("TextView txt_subject \"EVS\"", monday);

            var tuesday = Run("swipe view_pager next");
            Assert.Contains("ViewPager view_pager page 1 of 6", tuesday);
            Assert.Contains("TextView txt_subject \"Science\"", tuesday);
            Assert.DoesNotContain("EVS", tuesday);
            // The page title is read from the pager's adapter on the running activity; page 1 is
            // titled Tue.
            Assert.Equal("Tue", Host.Current.FindViewById<ViewPager>(Resource.Id.view_pager).Adapter.GetPageTitleFormatted(1).ToString());
        }

        [Fact]
        public async Task FeeScreensToastWhenTheSchoolCannotBeReached()
        {
            ParentHome();
            // With the API stopped, every tile must still open its screen with a toast and with
            // nothing marked "[0]". "back" returns home before the next tile is tried.
            await Api.StopAsync();
            foreach (var tile in new[] { "btnFees", "btnReceipt", "btnTimeTable" })
            {
                var screen = Run("tap " + tile);
                Assert.Contains("toast: ", screen);
                Assert.DoesNotContain("[0]", screen);
                Run("back");
            }
        }
    }
}
