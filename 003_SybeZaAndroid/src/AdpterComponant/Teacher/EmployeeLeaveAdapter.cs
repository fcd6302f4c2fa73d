/*
 * Binds a list of EMPLeave records into LeaveDetails_row rows held by EmpLeaveViewer. Each row
 * shows type and application date, the date range, day count and approval statuses. Tapping a
 * row's attachment image recovers its position from the view tree and stores that leave's
 * LeaveAppId in AndroidStorage.LeaveAppId. It then starts ApplyLeaveDetailsActivity, so the id
 * travels through that static field, not through the intent.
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
    class EmployeeLeaveAdapter : RecyclerView.Adapter
    {
        private Activity context;
        private List<EMPLeave> list;

        public EmployeeLeaveAdapter(Activity _context, List<EMPLeave> _list)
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

            EmpLeaveViewer viewholder = holder as EmpLeaveViewer;

            // Each date string is parsed by Convert.ToDateTime under the current culture and shown
            // as two-digit day, two-digit month and four-digit year. In a custom format the slash
            // is replaced by the culture's date separator.
            viewholder.txt_LeaveType.Text = list[position].LeaveType + "(" + Convert.ToDateTime(list[position].ApplicationDate.date).ToString("dd/MM/yyyy") + ")";
            viewholder.txt_FromDate.Text = "From : " + Convert.ToDateTime(list[position].LeaveFrom.date).ToString("dd/MM/yyyy");
            viewholder.txt_ToDate.Text = "To : " + Convert.ToDateTime(list[position].LeaveTo.date).ToString("dd/MM/yyyy");
            viewholder.txt_totalDays.Text = "Total Days : " + list[position].TotalDays.ToString();
            viewholder.txt_PaidUnpaid.Text = "Leave Type : " + list[position].PaidUnpaidStatus;
            viewholder.txt_PrincStatus.Text = "Principal : " + list[position].PrincipalStatus;
            viewholder.txt_AdminStatus.Text = "Admin/CEO : " + list[position].CEOStatus;

            // Holders are reused, so without this check each bind would add another handler and
            // one tap would start the activity several times. The handler holds no position, which
            // keeps a reused holder pointing at whatever row it shows now.
            if (!viewholder.img_view_attachment.HasOnClickListeners)
            {
                viewholder.img_view_attachment.Click += Imageview_event_Click;
            }
        }
        void Imageview_event_Click(object sender, EventArgs e)
        {
            // Walks the fixed view nesting from the image up to the card and to the RecyclerView.
            // GetChildLayoutPosition then gives the card's layout position, which is used directly
            // as the index into list.
            RecyclerView recycler = (RecyclerView)((ImageView)sender).Parent.Parent.Parent.Parent;
            CardView view = (CardView)((ImageView)sender).Parent.Parent.Parent;

            var pos = recycler.GetChildLayoutPosition(view);

            AndroidStorage.LeaveAppId = list[pos].LeaveAppId.ToString();

            Intent intent = new Intent(context, typeof(ApplyLeaveDetailsActivity));
            context.StartActivity(intent);
        }



        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflates with attachToRoot false, since RecyclerView attaches each row itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.LeaveDetails_row, parent, false);
            EmpLeaveViewer vh = new EmpLeaveViewer(itemView);
            return vh;
        }

    }
}
