// Stand-in for Android.Widget.Toast (Mono.Android): a shown toast is kept in Shown until the host reads it.
using System.Collections.Generic;
using Android.Content;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
    }

    public class Toast : Java.Lang.Object
    {
        // The toasts shown since the list was last cleared, oldest first.
        public static readonly List<Toast> Shown = new List<Toast>();

        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text, duration);
        }

        public void Show()
        {
            lock (Shown)
                Shown.Add(this);
        }
    }
}
