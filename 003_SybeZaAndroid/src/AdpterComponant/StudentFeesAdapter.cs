/*
 * Lists a student's fee heads with the amount still due, a late fee fixed at 0 and a pay button.
 * Tapping the button on a row with online payment active stores the student, year, amount, fee
 * head and category in static AndroidStorage fields and opens WebviewActivity. The handler finds
 * the tapped row by walking up the view tree from the button.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using SybeZa.Android.ParentActivity;
using SybeZa.Android.Service;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace SybeZa.Android.AdpterComponant
{
    class StudentFeesAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<StudFeeList> list;
        ServiceHelper obj = new ServiceHelper();
        public StudentFeesAdapter(Activity _context, List<StudFeeList> _list)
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
            var item = holder as StudentFeesAdapterViewHolder;
            item.txt_FeeHead.Text = list[position].FeeHeadName;

            // The amount due is Amount minus Paidamt: 5000 with 2000 paid shows "Total Fee :
            // 3000", and the grand total is the same because the late fee is always 0.
            double total = list[position].Amount - list[position].Paidamt;
            item.txt_Total.Text = "Total Fee : " + total.ToString();
            item.txt_Fine.Text = "Late Fee : 0";
            item.txt_GTotal.Text = "Grand Total : " + total.ToString();

            
            // Both branches attach the same handler, which checks OnlineActive again, so an
            // inactive row's button answers a tap with a toast.
            if (list[position].OnlineActive == 1)
            {
                item.btnPay.Text = "Pay Now";
                item.btnPay.SetTextColor(Color.White);

                // Reused holders keep their handler, so it is added only when the button has none.
                if (!item.btnPay.HasOnClickListeners)
                {
                    item.btnPay.Click += BtnEvent_Click;
                }
            }
            else
            {
                item.btnPay.Text = "Not Enable";
                item.btnPay.SetTextColor(Color.White);

                if (!item.btnPay.HasOnClickListeners)
                {
                    item.btnPay.Click += BtnEvent_Click;
                }
            }

        }

        private void BtnEvent_Click(object sender, EventArgs e)
        {
            // Assumes the button sits two levels below the CardView and three below the
            // RecyclerView; the card's layout position indexes the list.
            var rec = (RecyclerView)((TextView)sender).Parent.Parent.Parent;
            var view = (CardView)((TextView)sender).Parent.Parent;
            int position = rec.GetChildLayoutPosition(view);

            if (list[position].OnlineActive == 1)
            {
                AndroidStorage.StudentId1 = list[position].StudentId.ToString();
                AndroidStorage.AcademicYearId = list[position].AcademicYearId.ToString();
                // Stores Amount exactly as it is in the list, which differs from the displayed
                // total whenever Paidamt is not zero.
                AndroidStorage.Amount = list[position].Amount.ToString();
                AndroidStorage.FeeHeadId = list[position].FeeHeadId.ToString();
                AndroidStorage.FeeCategoryId = list[position].FeeCategoryId.ToString();
                Intent intent = new Intent(context, typeof(WebviewActivity));
                context.StartActivity(intent);
            }
            else
            {
                ToastNotification.TostMessage("Sorry online pay fees option not active !!!!");
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.studentfeeslistrow, parent, false);
            var viewholder = new StudentFeesAdapterViewHolder(itemview);
            return viewholder;
        }
    }
}
