/*
 * Base for teacher screens that show one list under a fixed header. A subclass passes the header
 * to the constructor and supplies the list's adapter through LoadAdapter, which OnCreate awaits
 * after the layout is set. Any exception from loading, such as a failed service call, is caught
 * and shown as a toast, and the list stays empty.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SybeZa.Android.Service;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// A teacher screen of one list under a header: the subclass loads the list's adapter; back
    /// goes to the teacher's home.
    /// </summary>
    public abstract class TeacherListActivity : Activity
    {
        protected ServiceHelper serObj = new ServiceHelper();
        private string header;

        protected TeacherListActivity(string header)
        {
            this.header = header;
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Teacher_List);
            FindViewById<TextView>(Resource.Id.txtHeader).Text = header;
            FindViewById<ImageView>(Resource.Id.backbtn).Click += (s, e) => StartActivity(new Intent(this, typeof(TeacherHomeActivity)));
            try
            {
                var recycler = FindViewById<RecyclerView>(Resource.Id.recycler_view);
                recycler.SetLayoutManager(new LinearLayoutManager(this));
                recycler.SetAdapter(await LoadAdapter());
            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called once per OnCreate, after SetContentView, and returns the adapter to show.
        /// </summary>
        protected abstract Task<RecyclerView.Adapter> LoadAdapter();
    }
}
