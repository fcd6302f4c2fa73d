/*
 * Describes one chat message: its text, sender, time, attachment, reply link and the sender's
 * display names.
 */
namespace SybeZa.Android.Model
{
   public class ChatMessage
    {
        public int id { get; set; }
        public string message { get; set; }
        /// <summary>
        /// userId and UserId are separate properties because C# names are case-sensitive, so each
        /// keeps its own value.
        /// </summary>
        public int userId { get; set; }
        public string dateTime { get; set; }
        public int ChatId { get; set; }
        public Date1 Date1 { get; set; }
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string Desc1 { get; set; }
        public string ShowName { get; set; }
        public int ReplyId { get; set; }
        public string Attachment { get; set; }
        public bool isMe { get; set; }

        public string Status { get; set; }
        public string NameDisplayLabel { get; set; }

        public string DisplayLabel { get; set; }

        public string UploadImagePath { get; set; }
    }
}
