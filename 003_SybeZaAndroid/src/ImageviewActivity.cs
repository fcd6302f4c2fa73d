/*
 * Hosts a ViewPager whose pages come from a ViewpagerAdapter given this activity. Tapping the back
 * image calls Finish, so the user returns to whichever screen started this one rather than opening
 * a new one.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Widget;
using SybeZa.Android.AdpterComponant;

namespace SybeZa.Android
{
    /// <summary>
    /// Full-screen zoomable view of the bitmap handed over in AndroidStorage.mediaFile.
    /// </summary>
    [Activity(Label = "ImageviewActivity")]
    public class ImageviewActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Imageview);
            FindViewById<ViewPager>(Resource.Id.view_pager).Adapter = new ViewpagerAdapter(this);
            FindViewById<ImageView>(Resource.Id.imgback).Click += (s, e) => Finish();
        }
    }
}
