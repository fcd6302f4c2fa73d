/*
 * Pairs a status string with a list of ChatMessage records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class ChatMessageModel
    {
        public string status { get; set; }
        public IList<ChatMessage> ChatMessage { get; set; }
    }
}
