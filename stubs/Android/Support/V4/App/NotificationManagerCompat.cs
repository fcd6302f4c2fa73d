// Stand-in for Android.Support.V4.App.NotificationManagerCompat (Xamarin.Android.Support.Compat): keeps the
// posted notifications by id (a new one with the same id replaces the old).
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        static readonly NotificationManagerCompat instance = new NotificationManagerCompat();
        static readonly SortedDictionary<int, Notification> active = new SortedDictionary<int, Notification>();

        // The notifications in the status bar, by id.
        public static IReadOnlyDictionary<int, Notification> Active => active;

        public static NotificationManagerCompat From(Context context)
        {
            return instance;
        }

        public void Notify(int id, Notification notification)
        {
            lock (active)
                active[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (active)
                active.Remove(id);
        }
    }
}
