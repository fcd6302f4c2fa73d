/*
 * Caches the views of one leave row inside a card: an attachment image that serves as the tap
 * target, leave type, from and to dates, total days, paid or unpaid, and the principal and admin
 * statuses. EmployeeLeavePrincAdapter fills them on each bind and hooks the image click.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    public class EmpLeavePrincViewer : RecyclerView.ViewHolder
    {
        public ImageView img_view_attachment { get; set; }
        public TextView txt_LeaveType { get; set; }
        public TextView txt_FromDate { get; set; }
        public TextView txt_ToDate { get; set; }
        public TextView txt_totalDays { get; set; }
        public TextView txt_PaidUnpaid { get; set; }
        public TextView txt_PrincStatus { get; set; }
        public TextView txt_AdminStatus { get; set; }
        public CardView cardView { get; set; }

        public EmpLeavePrincViewer(View itemview) : base(itemview)
        {
            // The adapter's click handler casts the third parent of this image to CardView and the
            // fourth to RecyclerView. The image must stay at exactly that depth inside the card in
            // the row layout.
            img_view_attachment = itemview.FindViewById<ImageView>(Resource.Id.img_view_attachment);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardview);
            txt_LeaveType = itemview.FindViewById<TextView>(Resource.Id.txt_LeaveType);
            txt_FromDate = itemview.FindViewById<TextView>(Resource.Id.txt_FromDate);
            txt_ToDate = itemview.FindViewById<TextView>(Resource.Id.txt_ToDate);
            txt_totalDays = itemview.FindViewById<TextView>(Resource.Id.txt_totalDays);
            txt_PaidUnpaid = itemview.FindViewById<TextView>(Resource.Id.txt_PaidUnpaid);
            txt_PrincStatus = itemview.FindViewById<TextView>(Resource.Id.txt_PrincStatus);
            txt_AdminStatus = itemview.FindViewById<TextView>(Resource.Id.txt_AdminStatus);
        }
    }
}
