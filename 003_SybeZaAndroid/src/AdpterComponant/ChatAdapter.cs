/*
 * Feeds a RecyclerView with chat messages, one row per ChatMessage in a list that the caller
 * passes in and keeps sharing. OnCreateViewHolder inflates item_message and wraps it in a
 * ChatViewer. OnBindViewHolder fills in the message text and time, then calls setAlignment, which
 * restyles the bubble according to the message's isMe flag. The add overloads append to that same
 * list, so the caller's list and the adapter change together.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using SybeZa.Android.Service;

namespace SybeZa.Android.AdpterComponant
{
    class ChatAdapter : RecyclerView.Adapter
    {
        private readonly Activity context;
        /// <summary>
        /// Held by reference, not copied, so items added through add or directly by the caller both
        /// show up in ItemCount.
        /// </summary>
        private List<ChatMessage> list;

        public ChatAdapter(Activity _context, List<ChatMessage> _list)
        {
            context = _context;
            list = _list;
        }

        public override int ItemCount
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// Ids are just positions, so a message's id changes if others are inserted ahead of it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // OnCreateViewHolder only ever makes ChatViewer holders, so this cast does not yield
            // null here.
            ChatViewer myholder = holder as ChatViewer;

            bool isMe = list[position].isMe;

            // Alignment is set again on every bind because a holder may be reused for a sent row
            // after showing a received one, or the other way round.
            setAlignment(myholder, isMe);
            myholder.txtMessage.Text = list[position].Desc1;
            myholder.txtInfo.Text = list[position].dateTime;
        }

        public void add(ChatMessage message)
        {
            list.Add(message);
        }

        /// <summary>
        /// Appends in order, and an empty list adds nothing. Neither overload raises a change
        /// notification, so redrawing depends on the caller.
        /// </summary>
        public void add(List<ChatMessage> messages)
        {
            for (int i = 0; i < messages.Count; i++)
            {
                list.Add(messages[i]);
            }

        }

        /// <summary>
        /// Received messages (isMe false) get in_message_bg and right gravity, and own messages get
        /// out_message_bg and left gravity. The casts need contentWithBG, txtMessage and txtInfo to
        /// sit in a LinearLayout and content to sit in a RelativeLayout, or they throw
        /// InvalidCastException.
        /// </summary>
        private void setAlignment(ChatViewer holder, bool isMe)
        {
            if (!isMe)
            {
                holder.contentWithBG.SetBackgroundResource(Resource.Drawable.in_message_bg);

                global::Android.Widget.LinearLayout.LayoutParams layoutParams = (global::Android.Widget.LinearLayout.LayoutParams)holder.contentWithBG.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Right;
                // Assigning the params back makes the view lay itself out again with the new
                // gravity.
                holder.contentWithBG.LayoutParameters = layoutParams;

                global::Android.Widget.RelativeLayout.LayoutParams lp = (global::Android.Widget.RelativeLayout.LayoutParams)holder.content.LayoutParameters;
                // A subject of 0 clears AlignParentLeft, which a recycled holder may still carry
                // from an own message; without this, both parent rules would apply.
                lp.AddRule(global::Android.Widget.LayoutRules.AlignParentLeft, 0);
                lp.AddRule(global::Android.Widget.LayoutRules.AlignParentRight);

                holder.content.LayoutParameters = lp;

                layoutParams = (global::Android.Widget.LinearLayout.LayoutParams)holder.txtMessage.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Right;
                holder.txtMessage.LayoutParameters = layoutParams;


                layoutParams = (global::Android.Widget.LinearLayout.LayoutParams)holder.txtInfo.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Right;
                holder.txtInfo.LayoutParameters = layoutParams;

            }
            else
            {
                holder.contentWithBG.SetBackgroundResource(Resource.Drawable.out_message_bg);

                LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)holder.contentWithBG.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Left;
                holder.contentWithBG.LayoutParameters = layoutParams;

                RelativeLayout.LayoutParams lp = (RelativeLayout.LayoutParams)holder.content.LayoutParameters;
                lp.AddRule(global::Android.Widget.LayoutRules.AlignParentRight, 0);
                lp.AddRule(global::Android.Widget.LayoutRules.AlignParentLeft);
                holder.content.LayoutParameters = lp;

                layoutParams = (LinearLayout.LayoutParams)holder.txtMessage.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Left;
                holder.txtMessage.LayoutParameters = layoutParams;

                layoutParams = (LinearLayout.LayoutParams)holder.txtInfo.LayoutParameters;
                layoutParams.Gravity = global::Android.Views.GravityFlags.Left;
                holder.txtInfo.LayoutParameters = layoutParams;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_message, parent, false);
            ChatViewer view = new ChatViewer(itemview);

            return view;
        }


    }
}
