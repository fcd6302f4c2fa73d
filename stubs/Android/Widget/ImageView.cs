// Stand-in for Android.Widget.ImageView (Mono.Android): keeps its image (a drawable, or the resource id it was given)
// and its scale type.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        ScaleType scaleType = ScaleType.FitCenter;

        public ImageView(Context context) : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        public int ImageResourceId { get; private set; }

        /// <summary>
        /// Here Drawable becomes null and only the id is kept, whereas Android loads the resource,
        /// so its Drawable returns the loaded image.
        /// </summary>
        public virtual void SetImageResource(int resId)
        {
            ImageResourceId = resId;
            Drawable = null;
        }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            ImageResourceId = 0;
            Drawable = drawable;
        }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            SetImageDrawable(new BitmapDrawable(bm));
        }

        public virtual void SetScaleType(ScaleType scaleType)
        {
            this.scaleType = scaleType;
        }

        public ScaleType GetScaleType()
        {
            return scaleType;
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");

            readonly string name;

            ScaleType(string name)
            {
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
