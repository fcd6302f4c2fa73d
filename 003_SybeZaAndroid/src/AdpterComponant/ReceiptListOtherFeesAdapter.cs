/*
 * Shows receipts for other fees with the same receiptlistrow card layout and the same
 * mode-dependent details as the school receipt list. Tapping the download icon copies the
 * formatted labels into static AndroidStorage fields and opens ReceiptViewActivity. Two things
 * differ: the name comes from ReceiptName instead of TenantName, and ReceiptType is set to
 * "Other".
 */
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using SybeZa.Android.ParentActivity;
using System;
using System.Collections.Generic;

namespace SybeZa.Android.AdpterComponant
{
    class ReceiptListOtherFeesAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<ReceiptList> list;
        public ReceiptListOtherFeesAdapter(Activity _context, List<ReceiptList> _list)
        {
            context = _context;
            list = _list;
        }

        public override int ItemCount => list.Count;

        public override long GetItemId(int position)
        {
            return position;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = holder as ReceiptViewer1;
            item.txt_ReceiptNo.Text = "Rece No : " + list[position].ReceiptNo.ToString();
            item.txt_FeeHead.Text = "Fees : " + list[position].FeeHeadName.ToString();
            // ReceiptDate.date is parsed by Convert.ToDateTime and formatted day/month/year, so 5
            // March 2021 reads "Date : 05/03/2021".
            item.txt_ReceiptDate.Text = "Date : " + Convert.ToDateTime(list[position].ReceiptDate.date).ToString("dd/MM/yyyy");
            item.txt_total.Text = "Total : " + list[position].TotalAmount.ToString();
            item.txt_Paid.Text = "Paid : " + list[position].PaidAmount.ToString();
            item.txt_PayMode.Text = "Pay Mode : " + list[position].PaymentMode;
            // Exact, case-sensitive matching: only "CHEQUE" shows cheque number, date and bank,
            // and only "Online" shows a transaction number; everything else hides the line.
            if (list[position].PaymentMode == "CHEQUE")
            {
                item.txt_Details.Visibility = ViewStates.Visible;
                item.txt_Details.Text = "chq No: " + list[position].ChequeNo + ", Date: " + list[position].ChequeDate + ", Bank:" + list[position].Bank;
            }
            else if (list[position].PaymentMode == "Online")
            {
                item.txt_Details.Visibility = ViewStates.Visible;
                // The transaction number for online payments is read from the Branch field.
                item.txt_Details.Text = "Transaction No : " + list[position].Branch;
            }
            else
            {
                // A reused holder may carry the details of an earlier row, so the line is hidden
                // explicitly.
                item.txt_Details.Visibility = ViewStates.Gone;
            }



            // The handler is added only while the icon has none, so recycling does not stack
            // duplicate handlers.
            if (!item.imgDownload.HasOnClickListeners)
            {
                item.imgDownload.Click += Imageview_event_Click;
            }

        }

        private void Imageview_event_Click(object sender, EventArgs e)
        {
            // Relies on the icon being two levels below the CardView and three below the
            // RecyclerView; the card's layout position gives the list index.
            var rec = (RecyclerView)((ImageView)sender).Parent.Parent.Parent;
            var view = (CardView)((ImageView)sender).Parent.Parent;
            int position = rec.GetChildLayoutPosition(view);

            // This list fills the displayed name from ReceiptName, whereas school receipts use
            // TenantName.
            AndroidStorage.TenantName = list[position].ReceiptName;
            // Joins the two labels as "A (B)", with NameDisplayLabel as A and DisplayLabel as B.
            AndroidStorage.NameDisplayLabel = list[position].NameDisplayLabel + " (" + list[position].DisplayLabel + ")";
            AndroidStorage.FeeHeadName = "Fees : " + list[position].FeeHeadName;
            AndroidStorage.AcademicYearName = "Academic Year : " + list[position].AcademicYearName;
            AndroidStorage.ReceiptNo = "Rece No : " + list[position].ReceiptNo.ToString();
            AndroidStorage.ReceiptDate = "Date : " + Convert.ToDateTime(list[position].ReceiptDate.date).ToString("dd/MM/yyyy");
            AndroidStorage.PaymentMode = "Pay Mode : " + list[position].PaymentMode;
            AndroidStorage.PaidAmount = "Paid Amount : " + list[position].PaidAmount.ToString();
            // "Other" tells the shared receipt screen which kind of receipt the static fields
            // describe.
            AndroidStorage.ReceiptType = "Other";
            if (list[position].PaymentMode == "CHEQUE")
            {
                AndroidStorage.PayDetails = "chq No: " + list[position].ChequeNo + ", Date: " + list[position].ChequeDate + ", Bank:" + list[position].Bank;
            }
            else if (list[position].PaymentMode == "Online")
            {
                AndroidStorage.PayDetails = "Transaction No : " + list[position].Branch;
            }
            else
            {
                // Reset so that the details of a receipt tapped earlier are not left in the static
                // field.
                AndroidStorage.PayDetails = "";
            }

            Intent intent = new Intent(context, typeof(ReceiptViewActivity));
            context.StartActivity(intent);
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.receiptlistrow, parent, false);
            var viewholder = new ReceiptViewer1(itemview);
            return viewholder;
        }
    }

    /// <summary>
    /// Caches the same receiptlistrow views as the school receipt holder, looked up once per
    /// holder.
    /// </summary>
    public class ReceiptViewer1 : RecyclerView.ViewHolder
    {
        public TextView txt_ReceiptNo { get; set; }
        public TextView txt_ReceiptDate { get; set; }
        public TextView txt_total { get; set; }
        public TextView txt_Paid { get; set; }
        public TextView txt_PayMode { get; set; }
        public TextView txt_Details { get; set; }
        public TextView txt_FeeHead { get; set; }
        public ImageView imgDownload { get; set; }
        public CardView cardView { get; set; }

        public ReceiptViewer1(View itemview) : base(itemview)
        {
            imgDownload = itemview.FindViewById<ImageView>(Resource.Id.imgDownload);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
            txt_ReceiptNo = itemview.FindViewById<TextView>(Resource.Id.txt_ReceiptNo);
            txt_FeeHead = itemview.FindViewById<TextView>(Resource.Id.txt_FeeHead);
            txt_ReceiptDate = itemview.FindViewById<TextView>(Resource.Id.txt_ReceiptDate);
            txt_total = itemview.FindViewById<TextView>(Resource.Id.txt_total);
            txt_Paid = itemview.FindViewById<TextView>(Resource.Id.txt_Paid);
            txt_PayMode = itemview.FindViewById<TextView>(Resource.Id.txt_PayMode);
            txt_Details = itemview.FindViewById<TextView>(Resource.Id.txt_Details);
        }

    }
}
