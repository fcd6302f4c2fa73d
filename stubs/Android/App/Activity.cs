// Stand-in for Android.App.Activity (Mono.Android): a screen with its content view tree; lifecycle calls,
// starts, results and finishing go through the ActivityThread.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        public Intent Intent { get; set; }

        // The root of the view tree set by SetContentView.
        public View ContentView { get; private set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformResume() => OnResume();

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            ContentView = view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView?.FindViewById<T>(id);
        }

        public View FindViewById(int id)
        {
            return ContentView?.FindViewById(id);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityThread.StartActivity(this, intent, requestCode);
        }

        public virtual void Finish()
        {
            ActivityThread.Finish(this);
        }

        /// <summary>
        /// With no main looper, this stub runs the action at once on the calling thread; on Android
        /// the main looper always exists, so only the current-thread check decides.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            var looper = Looper.MainLooper;
            if (looper == null || looper.IsCurrentThread)
                action();
            else
                looper.Post(action);
        }
    }
}
