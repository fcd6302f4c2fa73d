/*
 * Handles each incoming Firebase data message: reads its title and body, saves an AppNotification
 * row to the local SQLite file, then posts a system notification. Tapping that notification opens
 * ParenthomeActiity with every payload entry copied into the intent as extras. The notification id
 * and channel come from ParenthomeActiity, so each new message replaces the one shown before.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Firebase.Messaging;
using Java.Lang;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SQLiteTable = SybeZa.Android.Model.SQLiteTable;
using static Android.Support.V4.App.NotificationCompat;

namespace SybeZa.Android
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";
       
             public override void OnMessageReceived (RemoteMessage message)
            {
               var dbConn = new SQLiteHelper();
               // The database file SybeZa.db3 sits in the app's personal folder; the path is
               // rebuilt for each message.
               var path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "SybeZa.db3");
               Log.Debug(TAG, "From: " + message.From);
                var notificationtitle = message.Data["title"];
                var notificationbody = message.Data["body"];
                var notificationtype = message.Data["title"];
              
                SQLiteTable.AppNotification notification = new SQLiteTable.AppNotification();
                // The row stores only the body text and a type; the type is taken from the
                // payload's title.
                notification.NotificationText = notificationbody;
            notification.NotificationType = notificationtype;
            dbConn.Add(path, notification);
         
                    Log.Debug(TAG, "Notification Message Body: " + notificationbody);
                    SendNotification(notificationbody, message.Data);
            
            }

       public void SendNotification(string messageBody, IDictionary<string, string> data)
        {
            var intent = new Intent(this, typeof(ParenthomeActiity));
            // ClearTop makes an existing ParenthomeActiity instance come to the top, closing
            // activities stacked above it.
            intent.AddFlags(ActivityFlags.ClearTop);
            foreach (var key in data.Keys)
            {
                intent.PutExtra(key, data[key]);
            }

            // OneShot makes the pending intent usable only once.
            var pendingIntent = PendingIntent.GetActivity(this, ParenthomeActiity.NOTIFICATION_ID, intent, PendingIntentFlags.OneShot);
            // The shown title is the session's school name, not the payload title.
            var notificationBuilder = new global::Android.Support.V4.App.NotificationCompat.Builder(this, ParenthomeActiity.CHANNEL_ID)
                                          .SetSmallIcon(Resource.Drawable.ss_shoficon)
                                          .SetContentTitle(AppSession.schoolName)
                                          .SetContentText(messageBody)
                                          .SetAutoCancel(true)
                                          .SetContentIntent(pendingIntent);

            var notificationManager = global::Android.Support.V4.App.NotificationManagerCompat.From(this);
            // Reusing the fixed NOTIFICATION_ID replaces any earlier notification posted with that
            // id instead of adding another.
            notificationManager.Notify(ParenthomeActiity.NOTIFICATION_ID, notificationBuilder.Build());

        }
    }
}
