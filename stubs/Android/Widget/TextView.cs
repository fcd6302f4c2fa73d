// Stand-in for Android.Widget.TextView (Mono.Android): keeps its text, hint and text colour.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public virtual string Hint { get; set; }

        /// <summary>
        /// This is zero until SetTextColor, where Android starts with the theme's colour.
        /// </summary>
        public int CurrentTextColor { get; private set; }

        public virtual void SetTextColor(Color color)
        {
            CurrentTextColor = color;
        }
    }
}
