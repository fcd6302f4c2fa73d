// Stand-in for Android.Widget.VideoView (Mono.Android): keeps the video it was given and whether it plays; no picture.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class VideoView : View
    {
        public VideoView(Context context) : base(context)
        {
        }

        public string VideoPath { get; private set; }

        public bool IsPlaying { get; private set; }

        public void SetVideoPath(string path)
        {
            VideoPath = path;
            IsPlaying = false;
        }

        public void Start()
        {
            IsPlaying = VideoPath != null;
        }
    }
}
