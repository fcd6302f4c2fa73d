/*
 * Holds a message, a status string and a user ID.
 */
namespace SybeZa.Android.Model
{
   public class SettingModel
    {
        public string Message { get; set; }
        public string Status { get; set; }
        public int UserId { get; set; }
    }
}
