/*
 * Binds EventCalendar items to ListView rows that show a title, description and date on a card.
 * GetView reuses the recycled convertView when the list offers one and inflates
 * item_calendarevents only when it does not. It then looks up each field by id on every call.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;

namespace SybeZa.Android.AdpterComponant
{
    class eventcalendarlistviewAdapter : BaseAdapter<EventCalendar>
    {
        private readonly Context context;
        private List<EventCalendar> list;

        public eventcalendarlistviewAdapter(Context _context, List<EventCalendar> _list)
        {
            context = _context;
            list = _list;
        }

        public override EventCalendar this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                return list.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            var layoutinflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
            // A null convertView means no row is free for reuse, so a new one is inflated without
            // being attached to parent; the ListView attaches it itself.
            if (view == null)
            {
                view = layoutinflater.Inflate(Resource.Layout.item_calendarevents, parent, false);
            }
            var item = this[position];
            ToastNotification.SetCardViewBackground(view.FindViewById<global::Android.Support.V7.Widget.CardView>(Resource.Id.cardView), position);
            view.FindViewById<TextView>(Resource.Id.txt_title).Text = item.EventTitle;
            view.FindViewById<TextView>(Resource.Id.txt_desc).Text = item.EventDescription;
            // ToShortDateString uses the current culture's format, so the same date reads
            // differently on devices set to other locales.
            view.FindViewById<TextView>(Resource.Id.txt_date).Text = item.EventDate.date.ToShortDateString();
            return view;
        }
    }
}
