/*
 * Lists fee heads in a RecyclerView, showing each one's total, its academic year and a pay button.
 * Pressing the button first checks for internet access and then checks whether online payment is
 * active for that row. When both hold, the row's fee and merchant values are copied into static
 * AndroidStorage fields and WebPostOtherFessActivity is started, so the data moves between screens
 * through shared static state. The handler finds its row by walking up the view tree from the
 * button.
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
    class OtherFeesMasterAdapter : RecyclerView.Adapter
    {
        Activity context;
        List<OtherFeeList> list;
        ServiceHelper obj = new ServiceHelper();
        public OtherFeesMasterAdapter(Activity _context, List<OtherFeeList> _list)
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
            var item = holder as OtherFeesMasterAdapterViewHolder;
            item.txt_FeeHead.Text = list[position].FeeHeadName;

            // The full Amount is shown; no paid amount is subtracted here.
            double total = list[position].Amount;
            item.txt_Total.Text = "Total Fee : " + total.ToString();
            item.txt_Year.Text = "Academic Year : " + list[position].AcademicYearName;


            // Both branches attach the same handler, and the active flag is checked again at click
            // time, so a "Not Enable" button still answers a tap with a toast.
            if (list[position].OnlineActive == 1)
            {
                item.btnPay.Text = "Pay Now";
                item.btnPay.SetTextColor(Color.White);

                // Held views are reused, so the handler is added only while the button has none,
                // which keeps one handler per button.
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
            if (CheckInterNet())
            {
                // Assumes the button sits two levels below the CardView and three below the
                // RecyclerView; the card's layout position then indexes the list.
                var rec = (RecyclerView)((TextView)sender).Parent.Parent.Parent;
                var view = (CardView)((TextView)sender).Parent.Parent;
                int position = rec.GetChildLayoutPosition(view);


                if (list[position].OnlineActive == 1)
                {
                    // The values are stored as strings in static fields, so they always hold the
                    // last row that was tapped.
                    AndroidStorage.AcademicYearId = list[position].AcademicYearId.ToString();
                    AndroidStorage.Amount = list[position].Amount.ToString();
                    AndroidStorage.FeeHeadId = list[position].FeeHeadId.ToString();
                    AndroidStorage.FeeCategoryId = list[position].FeeCategoryId.ToString();
                    AndroidStorage.MerchantKey = list[position].MerchantKey.ToString();
                    AndroidStorage.MID = list[position].MID.ToString();
                    AndroidStorage.ReceiptName = list[position].ReceiptName.ToString();
                    AndroidStorage.ReceiptAddress = list[position].ReceiptAddress.ToString();
                    Intent intent = new Intent(context, typeof(WebPostOtherFessActivity));
                    context.StartActivity(intent);
                }
                else
                {
                    ToastNotification.TostMessage("Sorry online pay fees option not active !!!!");
                }
            }
            else
            {
                ToastNotification.TostMessage("No Internet Connection");
            }
        }

        /// <summary>
        /// Returns true only for NetworkAccess.Internet; constrained, local-only or no access all
        /// give false.
        /// </summary>
        public bool CheckInterNet()
        {

            var current = Connectivity.NetworkAccess;
            if (current == NetworkAccess.Internet)
            {
                return true;
            }
            return false;

        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.otherfeeslistrow, parent, false);

            OtherFeesMasterAdapterViewHolder viewholder = new OtherFeesMasterAdapterViewHolder(itemview);
            return viewholder;
        }
    }

    /// <summary>
    /// Looks up the row's views once when the holder is created, so binding only sets their values.
    /// </summary>
    public class OtherFeesMasterAdapterViewHolder : RecyclerView.ViewHolder
    {
        public TextView txt_FeeHead { get; set; }
        public TextView txt_Total { get; set; }
        public TextView txt_Year { get; set; }
        public TextView btnPay { get; set; }
        public CardView cardView { get; set; }

        public OtherFeesMasterAdapterViewHolder(View itemview) : base(itemview)
        {
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
            txt_FeeHead = itemview.FindViewById<TextView>(Resource.Id.txt_FeeHead);
            txt_Total = itemview.FindViewById<TextView>(Resource.Id.txt_Total);
            txt_Year = itemview.FindViewById<TextView>(Resource.Id.txt_Year);
            btnPay = itemview.FindViewById<TextView>(Resource.Id.btnPay);
        }

    }
}
