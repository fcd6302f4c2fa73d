/*
 * Shows the tab1 layout and nothing else: this activity loads no data and attaches no handlers.
 */
using Android.App;
using Android.OS;

namespace SybeZa.Android.ParentActivity
{
    [Activity(Label = "Notice_list_parentActivity")]
    public class Notice_list_parentActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.tab1);
        }
    }
}
