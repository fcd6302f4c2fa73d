/*
 * Uses the same LeaveDetails_row layout as the employee list but binds it through
 * EmpLeavePrincViewer. The first line shows each applicant's NameDisplayLabel instead of the leave
 * type and application date. Tapping a row's attachment image stores that row's LeaveAppId in
 * AndroidStorage.LeaveAppId and opens ApprovedLeaveDetailActivity. That activity receives no
 * intent extras, only the static field.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model.LeaveModel;
using static Android.Views.View;
using SybeZa.Android.TeacherActivity;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class EmployeeLeavePrincAdapter : RecyclerView.Adapter
    {
        private Activity context;
        private List<EMPLeave> list;

        public EmployeeLeavePrincAdapter(Activity _context, List<EMPLeave> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override int ItemCount => list.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            EmpLeavePrincViewer viewholder = holder as EmpLeavePrincViewer;

            viewholder.txt_LeaveType.Text = list[position].NameDisplayLabel;

            // Dates go through Convert.ToDateTime with the current culture and are shown day,
            // month, year. A date string the culture cannot parse throws here, during the bind.
            viewholder.txt_FromDate.Text = "From : " + Convert.ToDateTime(list[position].LeaveFrom.date).ToString("dd/MM/yyyy");
            viewholder.txt_ToDate.Text = "To : " + Convert.ToDateTime(list[position].LeaveTo.date).ToString("dd/MM/yyyy");
            viewholder.txt_totalDays.Text = "Total Days : " + list[position].TotalDays.ToString();
            viewholder.txt_PaidUnpaid.Text = "Leave Type : " + list[position].PaidUnpaidStatus;
            viewholder.txt_PrincStatus.Text = "Principal : " + list[position].PrincipalStatus;
            viewholder.txt_AdminStatus.Text = "Admin/CEO : " + list[position].CEOStatus;


            // The click handler is added only once per holder, even though the holder is bound
            // many times as it scrolls. The handler works out the row at tap time, so it stays
            // correct after reuse.
            if (!viewholder.img_view_attachment.HasOnClickListeners)
            {
                viewholder.img_view_attachment.Click += Imageview_event_Click;
            }
        }
        void Imageview_event_Click(object sender, EventArgs e)
        {
            // Both casts assume the image sits three levels below the card, and the card sits
            // directly in the RecyclerView. The card's layout position is then used as the index
            // into list.
            RecyclerView recycler = (RecyclerView)((ImageView)sender).Parent.Parent.Parent.Parent;
            CardView view = (CardView)((ImageView)sender).Parent.Parent.Parent;

            var pos = recycler.GetChildLayoutPosition(view);

            AndroidStorage.LeaveAppId = list[pos].LeaveAppId.ToString();

            Intent intent = new Intent(context, typeof(ApprovedLeaveDetailActivity));
            context.StartActivity(intent);
        }



        /// <summary>
        /// EmpLeavePrincViewer looks up every id this bind uses from the same row layout.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.LeaveDetails_row, parent, false);
            EmpLeavePrincViewer vh = new EmpLeavePrincViewer(itemView);
            return vh;
        }

    }
}
