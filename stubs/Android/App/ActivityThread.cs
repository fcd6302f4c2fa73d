// Stand-in for Android's ActivityThread and activity manager (framework internals): creates the app's activities
// from intents, keeps the back stack (Finish, ClearTop, NewTask|ClearTask), and keeps what leaves the app: intents
// for other apps, broadcasts, and the StartActivityForResult a picker must answer (DeliverResult).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static class ActivityThread
    {
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<Intent> sent = new List<Intent>();

        public static Activity Current => stack.Count == 0 ? null : stack[stack.Count - 1];

        // Intents sent out of the app (to a viewer, a chooser, a broadcast) since the list was last cleared.
        public static List<Intent> SentIntents => sent;

        // A StartActivityForResult that no activity of the app answers (camera, gallery), until DeliverResult.
        public static ActivityRequest PendingRequest { get; private set; }

        static void Post(Action action)
        {
            var looper = Looper.MainLooper;
            if (looper == null)
                action();
            else
                looper.Post(action);
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent.ComponentType == null)
            {
                if (requestCode >= 0 && from is Activity caller)
                    PendingRequest = new ActivityRequest(caller, intent, requestCode);
                else
                    lock (sent)
                        sent.Add(intent);
                return;
            }
            Post(() => Launch(intent));
        }

        internal static void SendBroadcast(Intent intent)
        {
            lock (sent)
                sent.Add(intent);
        }

        // Creates the activity the intent names on top of the back stack, as `am start` does.
        public static Activity Launch(Intent intent)
        {
            var type = intent.ComponentType;
            if ((intent.Flags & (ActivityFlags.NewTask | ActivityFlags.ClearTask)) == (ActivityFlags.NewTask | ActivityFlags.ClearTask))
                while (stack.Count > 0)
                    Remove(stack[stack.Count - 1]);
            else if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var index = stack.FindLastIndex(a => a.GetType() == type);
                while (index >= 0 && stack.Count > index)
                    Remove(stack[stack.Count - 1]);
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            stack.Add(activity);
            activity.PerformCreate(null);
            activity.PerformResume();
            return activity;
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                var wasTop = activity == Current;
                if (Remove(activity) && wasTop)
                    Current?.PerformResume();
            });
        }

        static bool Remove(Activity activity)
        {
            Dialog.DismissAll(activity);
            return stack.Remove(activity);
        }

        // Drops every activity, dialog, pending request and sent intent without running the app's code (a fresh device).
        public static void Reset()
        {
            stack.Clear();
            Dialog.DismissAll();
            PendingRequest = null;
            lock (sent)
                sent.Clear();
        }

        // Answers the pending StartActivityForResult, as the camera or gallery app would on returning.
        public static void DeliverResult(Result resultCode, Intent data)
        {
            var request = PendingRequest ?? throw new InvalidOperationException("no activity is waiting for a result");
            PendingRequest = null;
            if (!stack.Contains(request.Caller))
                return;
            request.Caller.PerformActivityResult(request.RequestCode, resultCode, data);
            if (request.Caller == Current)
                request.Caller.PerformResume();
        }
    }

    public sealed class ActivityRequest
    {
        public ActivityRequest(Activity caller, Intent intent, int requestCode)
        {
            Caller = caller;
            Intent = intent;
            RequestCode = requestCode;
        }

        public Activity Caller { get; }

        public Intent Intent { get; }

        public int RequestCode { get; }
    }
}
