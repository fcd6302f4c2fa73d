// Stand-in for Android.Widget.CompoundButton (Mono.Android): a checked state whose change is told to the listener.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public abstract class CompoundButton : Button
    {
        bool isChecked;
        IOnCheckedChangeListener listener;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                // A listener that changes Checked from inside this call is notified again, unlike
                // Android, which skips nested notifications while one is being sent.
                listener?.OnCheckedChanged(this, value);
            }
        }

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener)
        {
            this.listener = listener;
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }
    }
}
