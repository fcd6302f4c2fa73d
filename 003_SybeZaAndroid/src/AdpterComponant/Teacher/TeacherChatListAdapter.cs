/*
 * Shows the teacher's chat contacts as cards, each with a profile photo, a name, a class label and
 * a new-message badge. OnBindViewHolder fills each card from a ChatMessage and attaches a single
 * click handler to the card's attachment icon. When the icon is tapped, the handler climbs the
 * view tree to find which row was tapped. It stores that contact's UserId in
 * AndroidStorage.StudentId and starts TeacherChatActivity, which has to read the chosen contact
 * from that shared storage because nothing is put on the Intent.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SybeZa.Android.Model;
using SybeZa.Android.TeacherActivity;
using static Android.Support.V7.Widget.RecyclerView;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class TeacherChatListAdapter : RecyclerView.Adapter
    {
        global::Android.App.Activity context;
        List<ChatMessage> list;

        public TeacherChatListAdapter(global::Android.App.Activity _context, List<ChatMessage> _list)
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
            TeacherChatListViewer VH = holder as TeacherChatListViewer;
            Picasso.With(context).Load("http://" + list[position].UploadImagePath).Fit().Placeholder(Resource.Drawable.procees).Error(Resource.Drawable.borderCircle).Into(VH.img_profile);

            VH.txt_student_name.Text = list[position].NameDisplayLabel;
            VH.txt_standard.Text = list[position].DisplayLabel;

            String status = list[position].Status;
            // Only a status of exactly "N" shows the badge; any other value, including null, hides
            // it and frees its space (Gone rather than Invisible).
            if (status == "N")
            {
                VH.img_newMessage.Visibility = ViewStates.Visible;
            }
            else
            {
                VH.img_newMessage.Visibility = ViewStates.Gone;
            }
            // Adding the handler only once per holder stops recycled rows from stacking up
            // duplicate handlers.
            if (!VH.img_view_attachment.HasOnClickListeners)
            {
                VH.img_view_attachment.Click += Imageview_event_Click;
            }
        }

        private void Imageview_event_Click(object sender, EventArgs e)
        {
            // The icon is nested three levels below the CardView. The CardView's parent is the
            // RecyclerView, which turns the card into its current layout position.
            RecyclerView parent = ((sender as ImageView).Parent.Parent.Parent).Parent as RecyclerView;
            CardView item = ((sender as ImageView).Parent.Parent.Parent) as CardView;
            int itemPosition = parent.GetChildLayoutPosition(item);
            // This has to be written before StartActivity so the chat screen opens on the right
            // contact.
            AndroidStorage.StudentId = list[itemPosition].UserId.ToString();


            Intent teacherChat = new Intent(context, typeof(SybeZa.Android.TeacherActivity.TeacherChatActivity));
            context.StartActivity(teacherChat);

        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TeacherChatListViewer, parent, false);

            TeacherChatListViewer pvh = new TeacherChatListViewer(itemView);
            return pvh;
        }


    }

    public class TeacherChatListViewer : RecyclerView.ViewHolder
    {
        public ImageView img_profile { get; set; }
        public ImageView img_view_attachment { get; set; }
        public TextView img_newMessage { get; set; }
        public TextView txt_student_name { get; set; }
        public TextView txt_standard { get; set; }
        public CardView cardView { get; set; }

        public TeacherChatListViewer(View itemview) : base(itemview)
        {

            img_view_attachment = itemview.FindViewById<ImageView>(Resource.Id.img_view_attachment);
            img_profile = itemview.FindViewById<ImageView>(Resource.Id.img_profile);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
            img_newMessage = itemview.FindViewById<TextView>(Resource.Id.img_newMessage);
            txt_student_name = itemview.FindViewById<TextView>(Resource.Id.txt_student_name);
            txt_standard = itemview.FindViewById<TextView>(Resource.Id.txt_standard);





        }
    }
}
