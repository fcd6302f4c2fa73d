/*
 * Shows only the event list layout; nothing is loaded, bound or wired here, so the screen is
 * whatever the layout defines.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "EventlistActivity")]
    public class EventlistActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_EventList);

        }
    }
}
