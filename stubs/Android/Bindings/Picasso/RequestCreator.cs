// Stand-in for Square.Picasso.RequestCreator (Square.Picasso binding): shows the placeholder, downloads the URL on the main looper's
// tracked work and sets the image as a BitmapDrawable, or the error drawable when the download or decode fails.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Square.Picasso
{
    public class RequestCreator : Java.Lang.Object
    {
        readonly Picasso picasso;
        readonly string path;
        int placeholderResId;
        int errorResId;

        internal RequestCreator(Picasso picasso, string path)
        {
            this.picasso = picasso;
            this.path = path;
        }

        public bool Fitted { get; private set; }

        public Java.Lang.Object RequestTag { get; private set; }

        public RequestCreator Fit()
        {
            // This only sets a flag and the image is never scaled to the view, unlike Picasso,
            // which resizes it to the view's bounds.
            Fitted = true;
            return this;
        }

        public RequestCreator Tag(Java.Lang.Object tag)
        {
            RequestTag = tag;
            return this;
        }

        public RequestCreator Placeholder(int placeholderResId)
        {
            this.placeholderResId = placeholderResId;
            return this;
        }

        public RequestCreator Error(int errorResId)
        {
            this.errorResId = errorResId;
            return this;
        }

        /// <summary>
        /// Every call downloads again, with no cache. An earlier request for the same view is not
        /// cancelled, so a slower earlier download can replace a later image; Picasso caches and
        /// cancels.
        /// </summary>
        public void Into(ImageView target)
        {
            if (placeholderResId != 0)
                target.SetImageResource(placeholderResId);
            else
                target.SetImageDrawable(null);
            var looper = SynchronizationContext.Current;
            looper?.OperationStarted();
            Task.Run(async () =>
            {
                Bitmap bitmap = null;
                try
                {
                    var bytes = await picasso.Client.GetByteArrayAsync(path);
                    bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                    if (bitmap != null)
                        bitmap.Source = path;
                }
                catch (Exception)
                {
                }
                if (looper == null)
                {
                    Show(target, bitmap);
                    return;
                }
                looper.Post(_ =>
                {
                    try
                    {
                        Show(target, bitmap);
                    }
                    finally
                    {
                        looper.OperationCompleted();
                    }
                }, null);
            });
        }

        void Show(ImageView target, Bitmap bitmap)
        {
            if (bitmap != null)
                target.SetImageDrawable(new BitmapDrawable(bitmap));
            else if (errorResId != 0)
                target.SetImageResource(errorResId);
        }
    }
}
