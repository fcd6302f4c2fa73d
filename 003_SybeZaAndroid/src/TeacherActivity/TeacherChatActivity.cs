/*
 * Shows and extends the chat between the teacher and the student whose id is in
 * AndroidStorage.StudentId. OnCreate sets up the list and the send button, then calls LoadChat,
 * which fetches the whole conversation, maps it to ChatMessage rows and replaces the adapter.
 * SendBtn_Click posts non-blank text URL-encoded. Only when the post reports success does it
 * reload the chat and clear the input, so a failed post leaves the text in place.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SybeZa.Android.AdpterComponant.Teacher;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// The chat with the student in AndroidStorage.StudentId; the teacher's replies post under the
    /// signed-in user, and the chat is reloaded after each one.
    /// </summary>
    [Activity(Label = "TeacherChatActivity")]
    public class TeacherChatActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        private EditText messageET;
        private RecyclerView messagesContainer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Teacher_Chat);
            FindViewById<ImageView>(Resource.Id.backbtn).Click += (s, e) => StartActivity(new Intent(this, typeof(TeacherChatListActivity)));
            messagesContainer = FindViewById<RecyclerView>(Resource.Id.recycler_view);
            messagesContainer.SetLayoutManager(new LinearLayoutManager(this));
            messageET = FindViewById<EditText>(Resource.Id.messageEdit);
            FindViewById<Button>(Resource.Id.chatSendButton).Click += SendBtn_Click;
            // LoadChat is not awaited, so OnCreate returns before the chat arrives and the list
            // stays empty until then.
            LoadChat();
        }

        private async void SendBtn_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is not sent, but non-blank text is posted untrimmed.
            if (messageET.Text.Trim() != "")
            {
                // UrlEncode turns spaces into + and escapes other reserved characters, so "see
                // you" is sent as "see+you".
                string encoded = System.Web.HttpUtility.UrlEncode(messageET.Text);
                if (await serObj.PostChat(AppSession.ApiUrl, AndroidStorage.StudentId, AppSession.TenantId.ToString(), encoded, "", AppSession.UserId.ToString(), "Teacher"))
                {
                    LoadChat();
                    messageET.Text = "";
                }
            }
        }

        /// <summary>
        /// A reply (ReplyId set) is the school's side; the signed-in teacher's own replies are
        /// labelled "you", the rest with their sender's name.
        /// </summary>
        private async void LoadChat()
        {
            var chat = await serObj.GetParentChat(AppSession.ApiUrl, AndroidStorage.StudentId, AppSession.TenantId.ToString());
            var history = chat.ChatMessage.Select(m => new ChatMessage
            {
                isMe = m.ReplyId != 0,
                ReplyId = m.ReplyId,
                Desc1 = m.Desc1,
                dateTime = (m.ReplyId == AppSession.UserId ? "you" : m.ShowName) + " " + m.Date1.date.ToString("dd-MM-yyyy") + " " + m.Date1.date.ToShortTimeString()
            }).ToList();
            messagesContainer.SetAdapter(new TeacherChatAdapter(this, history));
            if (history.Count > 0)
            {
                // Scrolls to the newest message, the last row; an empty chat skips this because -1
                // is no valid position.
                messagesContainer.SmoothScrollToPosition(history.Count - 1);
            }
        }
    }
}
