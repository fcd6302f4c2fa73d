/*
 * Shows the ActionBar layout as its whole screen and adds nothing beyond the base Activity
 * behaviour.
 */
using Android.App;
using Android.OS;
namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "ActionbarActivity")]
    public class ActionbarActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActionBar);
        }
    }
}
