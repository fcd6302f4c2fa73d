/*
 * Feeds HolidayList entries to an adapter-backed list. Rows come from HolidayListRow, recycled
 * through convertView when possible, and show the event name plus the date followed by the weekday
 * in parentheses.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using System.Collections.Generic;

namespace SybeZa.Android.AdpterComponant
{
    class HolidayListAdapter : BaseAdapter<HolidayList>
    {
        Activity context;
        List<HolidayList> list;
        public HolidayListAdapter(Activity _context, List<HolidayList> _list)
        {
            context = _context;
            list = _list;
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count => list.Count;
        public override HolidayList this[int index] => list[index];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // Reuses a recycled row when the list supplies one and inflates a new one only
            // otherwise.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.HolidayListRow, parent, false);
            }
            HolidayList item = this[position];
            ToastNotification.SetCardViewBackground(view.FindViewById<CardView>(Resource.Id.card_view), position);
            view.FindViewById<TextView>(Resource.Id.txthol_name).Text = item.events1;
            // Date1 and day1 are joined as the date, a space, then the day in parentheses. A null
            // day1 still yields empty parentheses, because string concatenation treats null as
            // empty.
            view.FindViewById<TextView>(Resource.Id.txt_date_day).Text = item.Date1 + " (" + item.day1 + ")";

            return view;
        }
    }
}
