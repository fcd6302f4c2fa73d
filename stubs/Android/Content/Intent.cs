// Stand-in for Android.Content.Intent (Mono.Android): action, data, type, flags, extras, ClipData and
// the activity class it targets.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";

        Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            // The context is ignored here; Android takes the component's package from it.
            ComponentType = type;
        }

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Flags = o.Flags;
            ClipData = o.ClipData;
            ComponentType = o.ComponentType;
            if (o.extras != null)
                extras = new Bundle(o.extras);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ActivityFlags Flags { get; set; }

        public ClipData ClipData { get; set; }

        // The app's activity class this intent names; null for an intent that leaves the app.
        public Type ComponentType { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        Intent Put(string name, object value)
        {
            (extras ??= new Bundle()).Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        public string GetStringExtra(string name) => extras?.GetString(name);

        public Java.Lang.Object GetParcelableExtra(string name) => extras?.Get(name) as Java.Lang.Object;

        public static Intent CreateChooser(Intent target, string title)
        {
            // The chooser takes no ClipData or URI grant flags from the target. Android copies
            // them when the target grants URI permissions.
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null)
                parts.Add("act=" + Action);
            if (Data != null)
                parts.Add("dat=" + Data);
            if (Type != null)
                parts.Add("typ=" + Type);
            if (Flags != 0)
                parts.Add("flg=0x" + ((int)Flags).ToString("x"));
            // cmp shows the class's full .NET name and clip only its item count, where Android
            // prints package/class and the clip's contents.
            if (ComponentType != null)
                parts.Add("cmp=" + ComponentType.FullName);
            if (ClipData != null)
                parts.Add("clip=" + ClipData.ItemCount);
            if (extras != null)
                parts.Add("(has extras)");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }
}
