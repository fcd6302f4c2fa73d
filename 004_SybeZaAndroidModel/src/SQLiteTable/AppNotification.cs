/*
 * Defines a local SQLite table row for one notification with its type, text and read flag.
 */
using SQLite;

namespace SybeZa.Android.Model.SQLiteTable
{
   public class AppNotification
    {
        /// <summary>
        /// SQLite assigns Id on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string NotificationType { get; set; }

        public string NotificationText { get; set; }

        public int IsRead { get; set; }


    }
}
