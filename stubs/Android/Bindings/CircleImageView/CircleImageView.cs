// Stand-in for Refractored.Controls.CircleImageView (Refractored.Controls.CircleImageView binding): an ImageView shown cropped to a circle.
using Android.Content;
using Android.Widget;

namespace Refractored.Controls
{
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context)
            : base(context)
        {
        }
    }
}
