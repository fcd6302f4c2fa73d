/*
 * Holds the views of one employee-leave row for a RecyclerView: an attachment image, the card and
 * seven text fields for the leave type, its dates, day count, pay kind and two approval statuses.
 * The constructor looks each view up once, so binding code can set these properties for every row
 * shown without searching the layout again.
 */
using System.Web;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Refractored.Controls;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    public class EmpLeaveViewer : RecyclerView.ViewHolder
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

        /// <summary>
        /// FindViewById gives null for an ID that the inflated layout lacks, so the row layout must
        /// contain every ID used here or the matching property stays null.
        /// </summary>
        public EmpLeaveViewer(View itemview) : base(itemview)
        {
            img_view_attachment = itemview.FindViewById<ImageView>(Resource.Id.img_view_attachment);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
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
