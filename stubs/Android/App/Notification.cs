// Stand-in for Android.App.Notification (Mono.Android): what a posted notification shows and starts.
using System;
using Android.OS;

namespace Android.App
{
    /// <summary>
    /// Only AutoCancel is defined in this stub, while Android's NotificationFlags has more values.
    /// </summary>
    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }

    public class Notification : Java.Lang.Object
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public int Icon;
        public PendingIntent ContentIntent;
        public NotificationFlags Flags;
        public Bundle Extras = new Bundle();

        public string ChannelId { get; internal set; }
    }
}
