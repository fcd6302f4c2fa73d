// Stand-in for Android.Support.V4.App.NotificationCompat (Xamarin.Android.Support.Compat): builds a Notification.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString(Notification.ExtraTitle, title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString(Notification.ExtraText, text);
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                if (autoCancel)
                    notification.Flags |= NotificationFlags.AutoCancel;
                else
                    notification.Flags &= ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            /// <summary>
            /// Every call returns the same Notification, so setters called later change
            /// notifications already built, where Android's builder makes a new one per Build.
            /// </summary>
            public Notification Build()
            {
                return notification;
            }
        }
    }
}
