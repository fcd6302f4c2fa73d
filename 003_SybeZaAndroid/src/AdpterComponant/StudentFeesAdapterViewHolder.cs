/*
 * Keeps direct references to one fee row's card, its fee head, total, fine and grand total text
 * fields, and its pay control. They are looked up once from the inflated item view, so an adapter
 * can fill them on every bind without searching the view tree again.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace SybeZa.Android.AdpterComponant
{
    public class StudentFeesAdapterViewHolder:RecyclerView.ViewHolder
    {
        public TextView txt_FeeHead { get; set; }
        public TextView txt_Total { get; set; }
        public TextView txt_Fine { get; set; }
        public TextView txt_GTotal { get; set; }
        public TextView btnPay { get; set; }
        public CardView cardView { get; set; }

        public StudentFeesAdapterViewHolder(View itemview) : base(itemview)
        {
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardview);
            txt_FeeHead = itemview.FindViewById<TextView>(Resource.Id.txt_FeeHead);
            txt_Total = itemview.FindViewById<TextView>(Resource.Id.txt_Total);
            txt_Fine = itemview.FindViewById<TextView>(Resource.Id.txt_Fine);
            txt_GTotal = itemview.FindViewById<TextView>(Resource.Id.txt_GTotal);
            // btnPay is typed as TextView, so the view with this id may be any TextView subclass,
            // such as a Button. If the layout lacks an id, its property stays null.
            btnPay = itemview.FindViewById<TextView>(Resource.Id.btnPay);
        }
    }
}
