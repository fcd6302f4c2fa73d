// Stand-in for Android.Support.V4.App.ActivityCompat (Xamarin.Android.Support.Compat): a permission request
// the user allows; the activity gets the result on the main looper.
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Android.Support.V4.App
{
    public class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var results = permissions.Select(p => Permission.Granted).ToArray();
            activity.RunOnUiThread(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}
