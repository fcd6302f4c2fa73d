/*
 * Holds fixed strings such as section titles, plus SQL statements for the local AppNotification
 * and UserLogin tables whose ? placeholders take parameters bound at run time.
 */
namespace SybeZa.Android.Model.AppComman
{
   public static class Constant
    {

        public static string HeaderTitle = "HeaderTitle";

        public static string Notice = "Notice";
        public static string HomeWork = "Homework";
        public static string Circular = "Circular";
        public static string TimeTable = "Time Table";
        public static string EventCalendar = "Event Calendar";
        public static string CATEGORY_NAME = "Category Name";
        public static string Exam_SCHEDULE = "Exam Schedule";
        public static string HolidayList = "Holiday List";
        public static string FeeDetail = "Fees Detail";
        public static string ReceiptList = "Receipt Detail";

        /// <summary>
        /// The ? is bound to the read flag, for example 0 to get unread rows; SQLite column names
        /// ignore case, so isRead matches AppNotification.IsRead.
        /// </summary>
        public static string GetUnreadNotification = "select * from [AppNotification] where isRead=?";

        public static string UpdateUnreadNotification = "update [AppNotification] set isRead=1 where NotificationType=?";

        public static string GetUserLoginDetails = "select * from [UserLogin] where IsLogin=1";

        /// <summary>
        /// Both ? placeholders are bound in order: user name first, then password.
        /// </summary>
        public static string UpdateUserLogout = "update [UserLogin] set IsLogin=0 where UserName=? and Password=?";
    }
}
