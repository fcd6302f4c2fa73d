/*
 * Lists ChatMessage items in message_details_row rows held by ChatViewer. Each bind sets the
 * bubble's colour and side through setAlignment from isMe, ReplyId and the current AppSession,
 * then fills the text and time. The add overloads only append to the backing list. Callers must
 * raise a RecyclerView notify call themselves before new messages appear.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class TeacherChatAdapter : RecyclerView.Adapter
    {
        private Activity context;
        private List<ChatMessage> list;

        public TeacherChatAdapter(Activity _context, List<ChatMessage> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override int ItemCount => list.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            ChatViewer viewer = holder as ChatViewer;

            // isMe picks the side. ReplyId is passed along only to choose the bubble colour on the
            // isMe side.
            bool isMe = list[position].isMe;

            setAlignment(viewer, isMe, list[position].ReplyId);
            viewer.txtMessage.Text = list[position].Desc1;
            viewer.txtInfo.Text = list[position].dateTime;
        }

        /// <summary>
        /// Appends without notifying, so the new row stays hidden until the caller notifies the
        /// adapter.
        /// </summary>
        public void add(ChatMessage message)
        {
            list.Add(message);
        }

        /// <summary>
        /// Appends each message in order to the same list. Nothing is copied, and no notification
        /// is sent.
        /// </summary>
        public void add(List<ChatMessage> messages)
        {
            for (int i = 0; i < messages.Count; i++)
            {
                list.Add(messages[i]);
            }
        }
        /// <summary>
        /// Holders are reused, so each branch resets every property the other branch sets. That
        /// covers the background, three gravities and both RelativeLayout align rules. The casts
        /// require contentWithBG, txtMessage and txtInfo to sit in LinearLayout parents, and
        /// content to sit in a RelativeLayout.
        /// </summary>
        private void setAlignment(ChatViewer holder, bool isMe, int ReplyId)
        {
            if (!isMe)
            {
                holder.contentWithBG.SetBackgroundResource(Resource.Drawable.bubble_gray);

                LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)holder.contentWithBG.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Right;
                holder.contentWithBG.LayoutParameters = layoutParams;


                RelativeLayout.LayoutParams lp2 = (RelativeLayout.LayoutParams)holder.content.LayoutParameters;
                // AddRule with anchor 0 removes a rule. It clears AlignParentLeft left from an
                // earlier isMe bind, which would otherwise fight AlignParentRight.
                lp2.AddRule(LayoutRules.AlignParentLeft, 0);
                lp2.AddRule(LayoutRules.AlignParentRight);
                holder.content.LayoutParameters = lp2;
                layoutParams = (LinearLayout.LayoutParams)holder.txtMessage.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Right;
                holder.txtMessage.LayoutParameters = layoutParams;

                layoutParams = (LinearLayout.LayoutParams)holder.txtInfo.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Right;
                holder.txtInfo.LayoutParameters = layoutParams;
            }
            else
            {

                // Green marks a message whose ReplyId equals the signed-in user's id, but only for
                // the Principal and Teacher roles. For example, a Teacher with UserId 12 gets
                // green for ReplyId 12 and gray for ReplyId 7. Any other role always gets gray.
                if (AppSession.RoleName == "Principal" && AppSession.UserId == ReplyId)
                {
                    holder.contentWithBG.SetBackgroundResource(Resource.Drawable.bubble_green);
                }
                else if (AppSession.RoleName == "Teacher" && AppSession.UserId == ReplyId)
                {
                    holder.contentWithBG.SetBackgroundResource(Resource.Drawable.bubble_green);
                }
                else
                {
                    holder.contentWithBG.SetBackgroundResource(Resource.Drawable.bubble_gray);
                }

                
                LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)holder.contentWithBG.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Left;
                holder.contentWithBG.LayoutParameters = layoutParams;

                RelativeLayout.LayoutParams lp2 = (RelativeLayout.LayoutParams)holder.content.LayoutParameters;
                // The mirror of the other branch: it clears AlignParentRight before setting
                // AlignParentLeft. Reassigning LayoutParameters asks the view to lay out again, so
                // the change is applied.
                lp2.AddRule(LayoutRules.AlignParentRight, 0);
                lp2.AddRule(LayoutRules.AlignParentLeft);
                holder.content.LayoutParameters = lp2;
                layoutParams = (LinearLayout.LayoutParams)holder.txtMessage.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Left;
                holder.txtMessage.LayoutParameters = layoutParams;

                layoutParams = (LinearLayout.LayoutParams)holder.txtInfo.LayoutParameters;
                layoutParams.Gravity = GravityFlags.Left;
                holder.txtInfo.LayoutParameters = layoutParams;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.message_details_row, parent, false);
            ChatViewer vh = new ChatViewer(itemView);
            return vh;
        }
    }
}
