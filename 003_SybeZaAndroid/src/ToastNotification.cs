/*
 * Small shared UI helpers: a short toast on the application context that any screen can use, and
 * alternating card colours for list rows.
 */
using Android.App;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Widget;

namespace SybeZa.Android
{
    public static class ToastNotification
    {
        public static void TostMessage(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
        }

        /// <summary>
        /// Even rows white, odd rows light grey.
        /// </summary>
        public static void SetCardViewBackground(CardView cardView, int position)
        {
            // Row 3 gives 3 % 2 = 1, so it is light grey.
            cardView.SetCardBackgroundColor(position % 2 == 0 ? Color.White : Color.LightGray);
        }
    }
}
