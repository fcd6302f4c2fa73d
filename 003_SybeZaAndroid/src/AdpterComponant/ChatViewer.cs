/*
 * Holds the four views of one chat row, looked up once when the holder is built so ChatAdapter can
 * restyle and fill them on each bind without searching the row again. An id missing from the row
 * leaves its property null.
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
    public class ChatViewer : RecyclerView.ViewHolder
    {

        public TextView txtMessage { get; set; }
        public TextView txtInfo { get; set; }
        public LinearLayout content { get; set; }
        public LinearLayout contentWithBG { get; set; }

        public ChatViewer(View itemview) : base(itemview)
        {
            txtMessage = itemview.FindViewById<TextView>(Resource.Id.txtMessage);
            txtInfo = itemview.FindViewById<TextView>(Resource.Id.txtInfo);
            content = itemview.FindViewById<LinearLayout>(Resource.Id.content);
            contentWithBG = itemview.FindViewById<LinearLayout>(Resource.Id.contentWithBackground);

        }

    }
}
