// Stand-in for IT.Norlarix.Android.Library.Imagezoom.ImageViewTouchBase (image-zoom binding): an ImageView that keeps how the image is fitted.
using Android.Content;
using Android.Widget;

namespace IT.Norlarix.Android.Library.Imagezoom
{
    public class ImageViewTouchBase : ImageView
    {
        DisplayType displayType;

        public ImageViewTouchBase(Context context)
            : base(context)
        {
        }

        public enum DisplayType
        {
            None,
            FitToScreen
        }

        public DisplayType GetDisplayType()
        {
            return displayType;
        }

        public void SetDisplayType(DisplayType type)
        {
            displayType = type;
        }
    }
}
