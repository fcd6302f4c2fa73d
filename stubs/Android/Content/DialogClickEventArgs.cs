// Stand-in for Android.Content.DialogClickEventArgs and IDialogInterface (Mono.Android): which item or button of a dialog was tapped.
using System;

namespace Android.Content
{
    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
