// Stand-in for Android.Content.Context (Mono.Android): the app's package, resources, content resolver,
// services, and activity starts and broadcasts handed to the ActivityThread.
using Android.App;
using Android.Content.Res;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        static readonly ContentResolver contentResolver = new ContentResolver();

        public virtual string PackageName => Resources.AppAssembly.GetName().Name.ToLowerInvariant();

        public virtual Resources Resources => Resources.Default;

        public virtual ContentResolver ContentResolver => contentResolver;

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Every name but the layout inflater gives null here, unlike Android, which returns
            // its system services such as the clipboard manager.
            return name == LayoutInflaterService ? LayoutInflater.From(this) : null;
        }

        public virtual void StartActivity(Intent intent)
        {
            ActivityThread.StartActivity(this, intent, -1);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            ActivityThread.SendBroadcast(intent);
        }
    }
}
