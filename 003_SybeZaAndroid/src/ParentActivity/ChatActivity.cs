/*
 * Shows the chat for the session's student and lets the user send a message. loadChatHistory
 * fetches all messages, turns each into a ChatMessage marked as the user's own or someone else's,
 * and binds them to the list. SendBtn_Click posts a new message and, once the service reports
 * success, loads the whole history again. Nothing is kept between loads; each load replaces the
 * list, the layout manager and the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "ChatActivity")]
    public class ChatActivity : Activity
    {
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion
        private EditText messageET;
        private RecyclerView messagesContainer;
        private RecyclerView.LayoutManager mLayoutManager;
        private Button sendBtn;
        private ChatAdapter adapter;
        private List<ChatMessage> chatHistory;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.Activity_chat);
            this.FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
            this.FindViewById<TextView>(Resource.Id.txtUserName).Text = AppSession.NameDisplayLabel;
            this.FindViewById<TextView>(Resource.Id.txtClassandSection).Text = AppSession.DisplayLabel;
            this.FindViewById<TextView>(Resource.Id.txtClassandSection).Visibility = global::Android.Views.ViewStates.Visible;
            var back = this.FindViewById<ImageView>(Resource.Id.imgback);
            back.Click += Back_event_Click;
            messagesContainer =FindViewById<RecyclerView>(Resource.Id.list_test);
            messageET = FindViewById<EditText>(Resource.Id.messageEdit);
            sendBtn = FindViewById<Button>(Resource.Id.chatSendButton);
            var meLabel = FindViewById<TextView>(Resource.Id.meLbl);
            var container = FindViewById<RelativeLayout>(Resource.Id.container);
            loadChatHistory();
            
            sendBtn.Click += SendBtn_Click;
        }
        /// <summary>
        /// Opens the parent home screen as a new activity instead of finishing this one.
        /// </summary>
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);
        }
        /// <summary>
        /// Input that is empty or only spaces is ignored. The untrimmed text is URL-encoded before
        /// posting. The input box is cleared only when the post succeeds, so after a failure the
        /// text stays for another try.
        /// </summary>
        private async void SendBtn_Click(object sender, EventArgs e)
        {
            if (messageET.Text.Trim() != "")
            {
                var MessageDesc = messageET.Text;
                string encodedMessage = System.Web.HttpUtility.UrlEncode(MessageDesc);
                
                var sent = await serObj.PostChat(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.TenantId.ToString(), encodedMessage, "", "0","Stud");
                if (sent)
                {
                    this.loadChatHistory();
                    messageET.Text = "";
                }
            }
        }

        /// <summary>
        /// This loads the chat from the service, rebuilds the whole list and
        /// adapter, and scrolls to the newest message.
        /// </summary>
        private async void loadChatHistory()
        {

            var chatModel = await serObj.GetParentChat(AppSession.ApiUrl, AppSession.StudentId.ToString(), AppSession.TenantId.ToString());
            chatHistory = new List<ChatMessage>();
            // Messages are added in the order the service returns them.
            for (int i = 0; i < chatModel.ChatMessage.Count; i++)
            {
                var message = new ChatMessage();
                // A message counts as the user's own only when the session user wrote it and it is
                // not a reply (ReplyId 0). Replies and messages from others are labelled with
                // their ShowName.
                if (chatModel.ChatMessage[i].UserId == AppSession.UserId && chatModel.ChatMessage[i].ReplyId == 0)
                {
                    message.isMe = true;
                    message.ChatId = chatModel.ChatMessage[i].ChatId;
                    message.Desc1 = chatModel.ChatMessage[i].Desc1;
                    // The label is "you", then the date as day-month-year, then the short time in
                    // the device's culture.
                    message.dateTime = "you " + Convert.ToDateTime(chatModel.ChatMessage[i].Date1.date).ToString("dd-MM-yyyy") + " " + Convert.ToDateTime(chatModel.ChatMessage[i].Date1.date).ToShortTimeString();
                    chatHistory.Add(message);
                }
                else
                {
                    message.isMe = false;
                    message.ChatId = chatModel.ChatMessage[i].ChatId;
                    message.Desc1 = chatModel.ChatMessage[i].Desc1;
                    message.dateTime = chatModel.ChatMessage[i].ShowName +" "+ Convert.ToDateTime(chatModel.ChatMessage[i].Date1.date).ToString("dd-MM-yyyy") + " " + Convert.ToDateTime(chatModel.ChatMessage[i].Date1.date).ToShortTimeString();
                    chatHistory.Add(message);
                }
            }
            mLayoutManager = new LinearLayoutManager(this);
            messagesContainer.SetLayoutManager(mLayoutManager);
            adapter = new ChatAdapter(this, chatHistory.ToList());
            // This method should be called after a data loading
            messagesContainer.SetAdapter(adapter);

            scroll();
        }
        /// <summary>
        /// Has no body; messages appear only through loadChatHistory.
        /// </summary>
        public void displayMessage(ChatMessage message)
        {
        }

        /**
         * Following method is for scrolling to the last chat message
         */
        private void scroll()
        {
            //We should make sure adapter actually has some data
            if (adapter.ItemCount > 0)
            {
                // Scrolls to the last index, e.g. position 11 when there are 12 messages.
                messagesContainer.SmoothScrollToPosition(adapter.ItemCount - 1);
            }
        }
    }
    
}
