// Stand-in for Android.Views.View (Mono.Android): keeps id, visibility, layout params, parent and click handlers.
using System;
using System.Threading;
using Android.Content;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        EventHandler click;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public virtual int Id { get; set; } = NoId;

        public virtual ViewStates Visibility { get; set; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int BackgroundResourceId { get; private set; }

        public event EventHandler Click
        {
            add { click += value; }
            remove { click -= value; }
        }

        public bool HasOnClickListeners => click != null;

        public virtual bool PerformClick()
        {
            if (click == null)
                return false;
            click(this, EventArgs.Empty);
            return true;
        }

        public virtual void SetBackgroundResource(int resid)
        {
            BackgroundResourceId = resid;
        }

        public bool IsDirty { get; internal set; }

        public void Invalidate()
        {
            IsDirty = true;
        }

        /// <summary>
        /// With no SynchronizationContext on the calling thread, the action runs at once inside
        /// this call; Android queues it to run later on the UI thread instead.
        /// </summary>
        public bool Post(Action action)
        {
            var looper = SynchronizationContext.Current;
            if (looper == null)
                action();
            else
                looper.Post(_ => action(), null);
            return true;
        }

        public View FindViewById(int id)
        {
            return id == NoId ? null : FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }
    }
}
