/*
 * Shows the picked child's photo, name and class, wires each tile button to its screen, and
 * refreshes every tile's unread count whenever the activity resumes. Both jobs run over the tiles
 * table. Each entry's Title is at once the notification type that is counted, the value marked
 * read, and the header passed to the opened screen.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Model.SQLiteTable;
using SybeZa.Android.ParentActivity;

namespace SybeZa.Android
{
    /// <summary>
    /// The picked child's home: one tile per parent screen, each with the count of its unread push
    /// messages (the message title is its type); opening a tile marks them read.
    /// </summary>
    [Activity(Label = "ParenthomeActiity")]
    public class ParenthomeActiity : Activity
    {
        public const int NOTIFICATION_ID = 100;
        public const string CHANNEL_ID = "sybeza_notification_channel";

        /// <summary>
        /// In the tiles table below, each entry pairs a button id and a count text id with its
        /// title and activity type.
        /// </summary>
        SQLiteHelper dbConn = new SQLiteHelper();
        (int Tile, int Count, string Title, Type Screen)[] tiles =
        {
            (Resource.Id.btnAttendance, Resource.Id.txtAttendanceCount, "Attendance", typeof(AttendanceActivity)),
            (Resource.Id.btnNotice, Resource.Id.txtNoticeCount, Constant.Notice, typeof(InformationListActivity)),
            (Resource.Id.btnHomework, Resource.Id.txtHomeworkCount, Constant.HomeWork, typeof(HomeworkRecyActivity)),
            (Resource.Id.btnCircular, Resource.Id.txtCircularCount, Constant.Circular, typeof(CircularActivity)),
            (Resource.Id.btnTimeTable, Resource.Id.txtTimeTableCount, Constant.TimeTable, typeof(TimetableActivity)),
            (Resource.Id.btnEventCalendar, Resource.Id.txtEventCalendarCount, Constant.EventCalendar, typeof(EventcalendarActivity)),
            (Resource.Id.btnExamSchedule, Resource.Id.txtExamScheduleCount, Constant.Exam_SCHEDULE, typeof(ExamScheduleActivity)),
            (Resource.Id.btnHoliday, Resource.Id.txtHolidayCount, Constant.HolidayList, typeof(HolydayListActivity)),
            (Resource.Id.btnGallery, Resource.Id.txtGalleryCount, "Gallery", typeof(GalleryActivity)),
            (Resource.Id.btnChat, Resource.Id.txtChatCount, "Chat", typeof(ChatActivity)),
            (Resource.Id.btnFees, Resource.Id.txtFeesCount, Constant.FeeDetail, typeof(FeesActivity)),
            (Resource.Id.btnReceipt, Resource.Id.txtReceiptCount, Constant.ReceiptList, typeof(ReceiptActivity)),
        };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_ParentHome);
            // The bitmap is whatever AndroidStorage holds from the previous screen; the two labels
            // come from AppSession.
            FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
            FindViewById<TextView>(Resource.Id.txtStudentName).Text = AppSession.NameDisplayLabel;
            FindViewById<TextView>(Resource.Id.txtClassName).Text = AppSession.DisplayLabel;
            foreach (var tile in tiles)
            {
                // Each foreach iteration has its own tile variable, so every lambda opens its own
                // screen.
                FindViewById<Button>(tile.Tile).Click += (s, e) => Open(tile.Title, tile.Screen);
            }
            FindViewById<Button>(Resource.Id.btnLogout).Click += (s, e) => MainActivity.Logout(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Counts are rebuilt here rather than in OnCreate, so coming back from a tile shows
            // the lowered count; the 0 is the statement's single argument.
            var unread = dbConn.Query<AppNotification>(SQLiteHelper.DbPath, Constant.GetUnreadNotification, 0);
            foreach (var tile in tiles)
            {
                // A notification counts only if its type equals the tile title exactly; a type
                // that matches no title shows on no tile.
                FindViewById<TextView>(tile.Count).Text = unread.Count(n => n.NotificationType == tile.Title).ToString();
            }
        }

        private void Open(string title, Type screen)
        {
            // Messages are marked read before the screen opens, so the count is already lower on
            // return.
            dbConn.Execute(SQLiteHelper.DbPath, Constant.UpdateUnreadNotification, title);
            var intent = new Intent(this, screen);
            intent.PutExtra(Constant.HeaderTitle, title);
            StartActivity(intent);
        }
    }
}
