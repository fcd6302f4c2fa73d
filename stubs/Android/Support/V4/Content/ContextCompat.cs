// Stand-in for Android.Support.V4.Content.ContextCompat (Xamarin.Android.Support.Compat): the stand-in device
// grants the app every permission at install, so a check answers Granted.
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return Permission.Granted;
        }
    }
}
