/*
 * Full-screen player: OnCreate points a VideoView at the path kept in AndroidStorage.VideoUrl and
 * starts playback at once. The back image finishes the activity, which returns to whichever screen
 * started it.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace SybeZa.Android
{
    /// <summary>
    /// Plays the downloaded file whose path is in AndroidStorage.VideoUrl.
    /// </summary>
    [Activity(Label = "VideoviewActivity")]
    public class VideoviewActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Videoview);
            var video = FindViewById<VideoView>(Resource.Id.videoView);
            video.SetVideoPath(AndroidStorage.VideoUrl);
            video.Start();
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => Finish();
        }
    }
}
