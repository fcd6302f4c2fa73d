/*
 * Lists events by name in a RecyclerView and opens the photo-upload screen for the tapped event.
 * OnCreateViewHolder inflates a card row, and OnBindViewHolder fills in the event name and styles
 * the card by position. A click on the name works out the row position from the view tree when the
 * tap happens. It then saves the event's id and name to AppSession and starts
 * UploadEventPhotoActivity, which gets the event only through that shared state because the Intent
 * carries no extras.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Square.Picasso;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.TeacherActivity;
using static Android.Support.V7.Widget.RecyclerView;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class EventListAdapter : RecyclerView.Adapter
    {
        global::Android.App.Activity context;
        List<EVENTLIST> list;
        public EventListAdapter(global::Android.App.Activity _context, List<EVENTLIST> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override int ItemCount
        {
            get
            {
                return list.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            EventListAdapterViewHolder VH = holder as EventListAdapterViewHolder;

            VH.txtEventName.Text = list[position].EventName;

            // Holders get recycled, so without this check every rebind would add another handler
            // and one tap would open the activity several times.
            if (!VH.txtEventName.HasOnClickListeners)
            {
                VH.txtEventName.Click += Imageview_event_Click;
            }
            ToastNotification.SetCardViewBackground(VH.cardView, position);
        }

        private void Imageview_event_Click(object sender, EventArgs e)
        {
            // The name TextView sits two levels under the CardView, and the card's parent is the
            // RecyclerView. Reading the position at click time rather than capturing it at bind
            // keeps it right after the holder is recycled.
            RecyclerView parent = ((sender as TextView).Parent.Parent).Parent as RecyclerView;
            CardView item = ((sender as TextView).Parent.Parent) as CardView;
            int itemPosition = parent.GetChildLayoutPosition(item);
            string eventName = list[itemPosition].EventName;
            int eventid = list[itemPosition].EventId;
            Intent Uploadphotoevent = new Intent(context, typeof(UploadEventPhotoActivity));
            // The id is stored as a string, and these values must be set before StartActivity so
            // the new activity can read them.
            AppSession.EventId = eventid.ToString();
            AppSession.EventName = eventName;
            context.StartActivity(Uploadphotoevent);

        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.EventListViewer, parent, false);

            EventListAdapterViewHolder pvh = new EventListAdapterViewHolder(itemView);
            return pvh;
        }


    }

    public class EventListAdapterViewHolder : RecyclerView.ViewHolder
    {
        public TextView txtEventName { get; set; }
        public CardView cardView { get; set; }


        public EventListAdapterViewHolder(View itemview) : base(itemview)
        {
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);

            txtEventName = itemview.FindViewById<TextView>(Resource.Id.txtEventName);



        }
    }
}
