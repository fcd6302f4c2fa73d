/*
 * Holds the five views of one circular row, looked up once by their ids in item_listview so
 * CircularAdapter can fill them on each bind. An id missing from the inflated row leaves its
 * property null. CircularAdapter's click handler finds the progress bar again by id instead of
 * using progressBar1.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace SybeZa.Android.AdpterComponant
{
    public class CircularHolder : RecyclerView.ViewHolder
    {
        public TextView txt_Circular { get; set; }
        public ImageView imgDownload { get; set; }

        public TextView txtdate { get; set; }

        public ProgressBar progressBar1 { get; set; }

        public CardView cardView { get; set; }

        public CircularHolder(View itemview) : base(itemview)
        {
            imgDownload = itemview.FindViewById<ImageView>(Resource.Id.imgdownload);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
            txt_Circular = itemview.FindViewById<TextView>(Resource.Id.txt_circular);
            txtdate = itemview.FindViewById<TextView>(Resource.Id.txtdate);
            progressBar1 = itemview.FindViewById<ProgressBar>(Resource.Id.progressBar1);
        }

    }
}
