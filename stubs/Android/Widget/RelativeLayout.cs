// Stand-in for Android.Widget.RelativeLayout (Mono.Android): a view group whose children carry rules in
// RelativeLayout.LayoutParams.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : ViewGroup
    {
        public const int True = -1;

        public RelativeLayout(Context context) : base(context)
        {
        }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            readonly int[] rules = new int[22];

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
                rules[(int)verb] = True;
            }

            public void AddRule(LayoutRules verb, int subject)
            {
                rules[(int)verb] = subject;
            }

            public int[] GetRules()
            {
                return rules;
            }
        }
    }
}
