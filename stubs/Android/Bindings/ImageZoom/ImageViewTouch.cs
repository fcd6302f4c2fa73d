// Stand-in for IT.Norlarix.Android.Library.Imagezoom.ImageViewTouch (image-zoom binding): the zoomable image view.
using Android.Content;

namespace IT.Norlarix.Android.Library.Imagezoom
{
    public class ImageViewTouch : ImageViewTouchBase
    {
        public ImageViewTouch(Context context)
            : base(context)
        {
        }
    }
}
