// Stand-in for Android.App.Dialog and AlertDialog with its Builder (Mono.Android): the shown dialogs keep their
// title, message, items and buttons; tapping an item or a button calls its handler and dismisses the dialog; back cancels it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        static readonly List<Dialog> showing = new List<Dialog>();

        public Dialog(Context context)
        {
            Context = context;
        }

        // The dialogs on screen, oldest first.
        public static IReadOnlyList<Dialog> Showing => showing;

        public Context Context { get; }

        public bool IsShowing => showing.Contains(this);

        public void Show()
        {
            if (!IsShowing)
                showing.Add(this);
        }

        public event EventHandler CancelEvent;

        public void Dismiss()
        {
            showing.Remove(this);
        }

        // As back does: dismisses the dialog and tells the cancel handlers.
        public void Cancel()
        {
            Dismiss();
            CancelEvent?.Invoke(this, EventArgs.Empty);
        }

        internal static void DismissAll(Context owner = null)
        {
            showing.RemoveAll(d => owner == null || d.Context == owner);
        }
    }

    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;

        readonly SortedDictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons =
            new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        EventHandler<DialogClickEventArgs> itemsHandler;

        AlertDialog(Context context) : base(context)
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public int IconId { get; private set; }

        public string[] Items { get; private set; }

        // Button texts, positive first.
        public IEnumerable<string> ButtonTexts => buttons.Reverse().Select(b => b.Value.text);

        // Taps the item or button with this text; false when the dialog has none.
        public bool Tap(string text)
        {
            var item = Items == null ? -1 : Array.IndexOf(Items, text);
            if (item >= 0)
            {
                Dismiss();
                itemsHandler?.Invoke(this, new DialogClickEventArgs(item));
                return true;
            }
            foreach (var button in buttons)
                if (button.Value.text == text)
                {
                    Dismiss();
                    button.Value.handler?.Invoke(this, new DialogClickEventArgs(button.Key));
                    return true;
                }
            return false;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetIcon(int iconId)
            {
                dialog.IconId = iconId;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.itemsHandler = handler;
                return this;
            }

            Builder SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[which] = (text, handler);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonPositive, text, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonNegative, text, handler);

            /// <summary>
            /// Every call here shows the one dialog this builder made, so setters called after Show
            /// change the dialog already shown; on Android each show() creates a new AlertDialog.
            /// </summary>
            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
