// Stand-in for XamarinBindings.MaterialProgressBar.MaterialProgressBar (MaterialProgressBar binding): a ProgressBar in material style.
using Android.Content;
using Android.Widget;

namespace XamarinBindings.MaterialProgressBar
{
    public class MaterialProgressBar : ProgressBar
    {
        public MaterialProgressBar(Context context)
            : base(context)
        {
        }
    }
}
