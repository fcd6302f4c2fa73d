// Stand-in for Android.App.PendingIntent (Mono.Android): an intent kept to start an activity later (Send).
using System;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        bool sent;

        PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            this.context = context;
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
        }

        public int RequestCode { get; }

        public Intent Intent { get; }

        public PendingIntentFlags Flags { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Every call here makes a new PendingIntent; on Android, an equal intent with the same
            // request code returns the existing one.
            return new PendingIntent(context, requestCode, new Intent(intent), flags);
        }

        public void Send()
        {
            if (sent && (Flags & PendingIntentFlags.OneShot) != 0)
                throw new CanceledException();
            sent = true;
            var intent = new Intent(Intent);
            intent.AddFlags(ActivityFlags.NewTask);
            ActivityThread.StartActivity(context, intent, -1);
        }

        public class CanceledException : Exception
        {
        }
    }
}
