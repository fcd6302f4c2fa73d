// Stand-in for the Android device: starts the app's activities on the main looper, takes the host commands of
// DESIGN.md (start, tap, type, choose, check, swipe, dialog, pick, push, notification, token,
// back, quit) and prints the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Github.Sundeepk.Compactcalendarview;
using Firebase.Iid;
using Firebase.Messaging;
using MikePhil.Charting.Charts;

namespace AndroidHost
{
    public class Host
    {
        const string MediaDocuments = "com.android.providers.media.documents";
        readonly Assembly app = Assembly.Load("SybeZa.Android");
        readonly Looper looper;
        readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        readonly Dictionary<int, string> idNames = new Dictionary<int, string>();

        public Host(string apiUrl = null)
        {
            var previous = SynchronizationContext.Current;
            Looper.PrepareMainLooper();
            looper = Looper.MainLooper;
            SynchronizationContext.SetSynchronizationContext(previous);
            ActivityThread.Reset();
            Toast.Shown.Clear();
            foreach (var id in NotificationManagerCompat.Active.Keys.ToList())
                NotificationManagerCompat.From(Application.Context).Cancel(id);
            Android.OS.Environment.ExternalStorageRoot = Directory.CreateTempSubdirectory("android-sdcard-").FullName;
            // The app's own files folder (SpecialFolder.Personal), fresh for each device.
            var home = Directory.CreateTempSubdirectory("android-data-").FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            System.Environment.SetEnvironmentVariable("HOME", home);
            Resources.Override("api_url", apiUrl);
            // A fresh device runs a fresh app process: the app's static state (AppSession, AndroidStorage) starts empty.
            var appAssemblies = app.GetReferencedAssemblies().Where(a => a.Name.StartsWith("SybeZa")).Select(Assembly.Load).Append(app);
            // Only static fields that are neither const nor readonly are reset, and only in types
            // with no type initializer; a type with a static constructor or a static field
            // initializer keeps its static state from an earlier Host, unlike a fresh Android
            // process.
            foreach (var field in appAssemblies.SelectMany(a => a.GetTypes()).Where(t => t.TypeInitializer == null && !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            var idClass = app.GetTypes().Single(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource");
            foreach (var field in idClass.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
            {
                ids[field.Name] = (int)field.GetValue(null);
                idNames[(int)field.GetValue(null)] = field.Name;
            }
        }

        public Activity Current => ActivityThread.Current;

        // Starts the launcher activity (the one marked MainLauncher = true) and returns the screen.
        public string Start()
        {
            var launcher = AppTypes<Activity>().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Do(() => ActivityThread.Launch(new Intent(Application.Context, launcher).AddFlags(ActivityFlags.NewTask)));
        }

        // Runs one host command, pumps the main looper until the app is idle, and returns the screen.
        public string Run(string commandLine)
        {
            var words = commandLine.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return Do(() => { });
            var args = words.Skip(1).ToArray();
            switch (words[0])
            {
                case "start":
                    Need(args, 1, "start NAME");
                    var type = AppTypes<Activity>().FirstOrDefault(t => t.FullName == args[0] || t.Name == args[0])
                        ?? throw new CommandException("no activity " + args[0]);
                    return Do(() => ActivityThread.Launch(new Intent(Application.Context, type)));
                case "tap":
                    Need(args, 1, "tap ID [ROW [LIST]]");
                    return Do(() => Tap(Find(args[0], args.Length > 1 ? Number(args[1]) : (int?)null, args.Length > 2 ? args[2] : null)));
                case "type":
                    Need(args, 1, "type ID TEXT");
                    var text = commandLine.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                    return Do(() => Find<TextView>(args[0], null).Text = text.Length > 2 ? text[2] : "");
                case "choose":
                    Need(args, 2, "choose ID POS");
                    return Do(() => Choose(Find(args[0], null), Number(args[1])));
                case "check":
                    Need(args, 2, "check ID ROW");
                    return Do(() => Find<CompoundButton>(args[0], Number(args[1])).PerformClick());
                case "swipe":
                    Need(args, 2, "swipe ID next|prev|POS");
                    return Do(() => Swipe(Find(args[0], null), args[1]));
                case "dialog":
                    Need(args, 1, "dialog TEXT");
                    var label = commandLine.Trim().Substring("dialog".Length).Trim();
                    return Do(() =>
                    {
                        var dialog = Dialog.Showing.OfType<AlertDialog>().LastOrDefault() ?? throw new CommandException("no dialog is open");
                        if (!dialog.Tap(label))
                            throw new CommandException("the dialog has no item or button " + label);
                    });
                case "pick":
                    return Do(() => Pick(args));
                case "push":
                    return Do(() => Push(args));
                case "notification":
                    Need(args, 1, "notification N");
                    return Do(() => TapNotification(Number(args[0])));
                case "token":
                    return Do(() =>
                    {
                        FirebaseInstanceId.Instance.DeleteInstanceId();
                        Create<FirebaseInstanceIdService>().OnTokenRefresh();
                    });
                case "back":
                    return Do(Back);
                case "quit":
                    ActivityThread.Reset();
                    return string.Empty;
                default:
                    throw new CommandException("unknown command " + words[0]);
            }
        }

        static void Need(string[] args, int count, string usage)
        {
            if (args.Length < count)
                throw new CommandException("usage: " + usage);
        }

        static int Number(string word)
        {
            return int.TryParse(word, out var n) ? n : throw new CommandException("not a number: " + word);
        }

        IEnumerable<Type> AppTypes<T>()
        {
            return app.GetTypes().Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
        }

        T Create<T>()
        {
            var type = AppTypes<T>().FirstOrDefault() ?? throw new CommandException("the app has no " + typeof(T).Name);
            return (T)Activator.CreateInstance(type);
        }

        string Do(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(looper.Context);
            try
            {
                looper.Post(action);
                looper.RunUntilIdle();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            return Screen();
        }

        // The shown views under view in tree order (hidden ones and their children left out; a pager shows its current page).
        static IEnumerable<View> Shown(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            foreach (var child in ShownChildren(view))
                foreach (var shown in Shown(child))
                    yield return shown;
        }

        static IEnumerable<View> ShownChildren(View view)
        {
            if (!(view is ViewGroup group) || view is Spinner)
                yield break;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (view is ViewPager pager && child.LayoutParameters is ViewPager.LayoutParams page && page.Position != pager.CurrentItem)
                    continue;
                yield return child;
            }
        }

        static bool IsList(View view)
        {
            return view is AbsListView || view is RecyclerView;
        }

        int IdOf(string name)
        {
            return ids.TryGetValue(name, out var id) ? id : throw new CommandException("no id " + name + " in Resource.Id");
        }

        // The shown view with this id; with row, the one in that row of the first list (or of the named list) holding one.
        View Find(string name, int? row, string listName = null)
        {
            var id = IdOf(name);
            var root = Current?.ContentView ?? throw new CommandException("no activity is shown");
            if (row == null)
                return Shown(root).FirstOrDefault(v => v.Id == id) ?? throw new CommandException("no view " + name + " is shown");
            var listId = listName == null ? (int?)null : IdOf(listName);
            foreach (var list in Shown(root).Where(v => IsList(v) && (listId == null || v.Id == listId)).Cast<ViewGroup>())
            {
                var match = row < list.ChildCount ? Shown(list.GetChildAt(row.Value)).FirstOrDefault(v => v.Id == id) : null;
                if (match != null)
                    return match;
            }
            throw new CommandException("no view " + name + " is shown in row " + row);
        }

        T Find<T>(string name, int? row) where T : View
        {
            return Find(name, row) as T ?? throw new CommandException(name + " is not a " + typeof(T).Name);
        }

        // A tap goes to the view or, when it has no click listener, to the nearest parent that has one;
        // inside a ListView or GridView row without one it is the list's item click.
        static void Tap(View view)
        {
            // A view with no click listener, such as a Button, passes the tap on to its parents
            // here, while on Android a clickable view keeps the touch even with no listener.
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v is AbsListView list && v != view)
                {
                    var position = list.GetPositionForView(view);
                    list.PerformItemClick(list.GetChildAt(position), position);
                    return;
                }
                if (v.PerformClick() || v is CompoundButton)
                    return;
            }
            throw new CommandException("nothing responds to a tap there");
        }

        static void Choose(View view, int position)
        {
            switch (view)
            {
                case Spinner spinner when position >= 0 && position < (spinner.Adapter?.Count ?? 0):
                    spinner.SetSelection(position);
                    break;
                case AbsListView list when position >= 0 && position < list.ChildCount:
                    list.PerformItemClick(list.GetChildAt(position), position);
                    break;
                default:
                    throw new CommandException("no item " + position + " to choose there");
            }
        }

        static void Swipe(View view, string to)
        {
            switch (view)
            {
                case ViewPager pager:
                    pager.CurrentItem = to == "next" ? pager.CurrentItem + 1 : to == "prev" ? pager.CurrentItem - 1 : Number(to);
                    break;
                case CompactCalendarView calendar when to == "next" || to == "prev":
                    if (to == "next")
                        calendar.ShowNextMonth();
                    else
                        calendar.ShowPreviousMonth();
                    break;
                default:
                    throw new CommandException("cannot swipe that to " + to);
            }
        }

        // Answers the pending StartActivityForResult: the camera writes the first file to its output; a gallery
        // returns the files as media document URIs (Data for one, ClipData for more). No files: the user backed out.
        void Pick(string[] files)
        {
            var request = ActivityThread.PendingRequest ?? throw new CommandException("no activity is waiting for a pick");
            if (files.Length == 0)
            {
                ActivityThread.DeliverResult(Result.Canceled, null);
                return;
            }
            var paths = files.Select(Path.GetFullPath).ToArray();
            foreach (var path in paths.Where(p => !File.Exists(p)))
                throw new CommandException("no file " + path);
            if (request.Intent.Action == MediaStore.ActionImageCapture)
            {
                var output = (Android.Net.Uri)request.Intent.GetParcelableExtra(MediaStore.ExtraOutput);
                // The chosen file is copied to the camera intent's output location, where a camera
                // app would write its photo; any file after the first is ignored.
                File.Copy(paths[0], output.Scheme == ContentResolver.SchemeFile ? output.Path : FileProvider.GetPathForUri(output), true);
                ActivityThread.DeliverResult(Result.Ok, null);
                return;
            }
            var uris = paths.Select(InsertMedia).ToList();
            var data = new Intent();
            if (uris.Count == 1)
                data.SetData(uris[0]);
            else
            {
                data.ClipData = ClipData.NewRawUri("", uris[0]);
                foreach (var uri in uris.Skip(1))
                    data.ClipData.AddItem(new ClipData.Item(uri));
            }
            ActivityThread.DeliverResult(Result.Ok, data);
        }

        static Android.Net.Uri InsertMedia(string path)
        {
            var kind = ContentResolver.MimeTypeOf(path).Split('/')[0];
            var collection = kind == "image" ? "images/media" : kind == "video" ? "video/media" : kind == "audio" ? "audio/media" : "file";
            var values = new ContentValues();
            values.Put(MediaStore.Images.Media.InterfaceConsts.Data, path);
            var row = Application.Context.ContentResolver.Insert(Android.Net.Uri.Parse("content://media/external/" + collection), values);
            return DocumentsContract.BuildDocumentUri(MediaDocuments, (collection == "file" ? "document" : kind) + ":" + row.LastPathSegment);
        }

        // push KEY=VALUE...: a word without '=' continues the value before it.
        void Push(string[] words)
        {
            var data = new Dictionary<string, string>();
            string key = null;
            foreach (var word in words)
            {
                var equals = word.IndexOf('=');
                if (equals > 0)
                    data[key = word.Substring(0, equals)] = word.Substring(equals + 1);
                else if (key != null)
                    data[key] += " " + word;
                else
                    throw new CommandException("usage: push KEY=VALUE...");
            }
            Create<FirebaseMessagingService>().OnMessageReceived(new RemoteMessage("host", data));
        }

        // Like a tap in the status bar: the content intent is sent, and an auto-cancel notification goes away.
        static void TapNotification(int id)
        {
            if (!NotificationManagerCompat.Active.TryGetValue(id, out var notification))
                throw new CommandException("no notification " + id + " is shown");
            if ((notification.Flags & NotificationFlags.AutoCancel) != 0)
                NotificationManagerCompat.From(Application.Context).Cancel(id);
            notification.ContentIntent?.Send();
        }

        void Back()
        {
            var dialog = Dialog.Showing.LastOrDefault();
            if (dialog != null && dialog.Context == Current)
            {
                dialog.Cancel();
                return;
            }
            if (ActivityThread.PendingRequest != null)
                ActivityThread.DeliverResult(Result.Canceled, null);
            else
                (Current ?? throw new CommandException("no activity is shown")).OnBackPressed();
        }

        string Screen()
        {
            var screen = new StringBuilder();
            var tail = new List<string>();
            var current = Current;
            screen.AppendLine(current == null ? "(no activity: the app is closed)" : current.GetType().Name);
            if (current?.ContentView != null)
                Print(current.ContentView, "  ", screen, tail);
            // Toasts are printed once and then cleared, so each appears in one screen only,
            // whereas an Android toast stays up for its whole duration.
            lock (Toast.Shown)
            {
                foreach (var toast in Toast.Shown)
                    screen.AppendLine("toast: " + toast.Text);
                Toast.Shown.Clear();
            }
            foreach (var dialog in Dialog.Showing.OfType<AlertDialog>())
            {
                var parts = new[] { dialog.Title, dialog.Message, dialog.Items == null ? null : string.Join(" | ", dialog.Items),
                    dialog.ButtonTexts.Any() ? "[" + string.Join("] [", dialog.ButtonTexts) + "]" : null };
                screen.AppendLine("dialog: " + string.Join(" - ", parts.Where(p => p != null)));
            }
            foreach (var notification in NotificationManagerCompat.Active)
                screen.AppendLine("notification " + notification.Key + ": " + notification.Value.Extras.GetString(Notification.ExtraTitle)
                    + " - " + notification.Value.Extras.GetString(Notification.ExtraText));
            lock (ActivityThread.SentIntents)
            {
                foreach (var intent in ActivityThread.SentIntents)
                    screen.AppendLine(Sent(intent));
                ActivityThread.SentIntents.Clear();
            }
            if (ActivityThread.PendingRequest != null)
                screen.AppendLine("waiting for a pick: " + ActivityThread.PendingRequest.Intent);
            foreach (var line in tail)
                screen.AppendLine(line);
            return screen.ToString().TrimEnd();
        }

        void Print(View view, string indent, StringBuilder screen, List<string> tail)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            Details(view, tail);
            var childIndent = indent;
            if (idNames.TryGetValue(view.Id, out var name))
            {
                screen.AppendLine(indent + view.GetType().Name + " " + name + State(view));
                childIndent += "  ";
            }
            var children = ShownChildren(view).ToList();
            for (int i = 0; i < children.Count; i++)
            {
                if (IsList(view))
                    screen.AppendLine(childIndent + "[" + i + "]");
                Print(children[i], IsList(view) ? childIndent + "  " : childIndent, screen, tail);
            }
        }

        static string Quote(string text)
        {
            return " \"" + text + "\"";
        }

        string State(View view)
        {
            switch (view)
            {
                case CompoundButton button:
                    return Quote(button.Text) + (button.Checked ? " [x]" : " [ ]");
                case EditText edit:
                    return Quote(edit.Text) + (string.IsNullOrEmpty(edit.Text) && edit.Hint != null ? " hint" + Quote(edit.Hint) : "");
                case TextView textView:
                    return Quote(textView.Text);
                case ImageView image:
                    return image.Drawable is BitmapDrawable bitmap ? " image " + bitmap.Bitmap?.Source
                        : image.Drawable != null ? " image " + image.Drawable.GetType().Name
                        : image.ImageResourceId != 0 ? " @drawable/" + Application.Context.Resources.GetResourceEntryName(image.ImageResourceId) : "";
                case Spinner spinner:
                    var selected = spinner.ChildCount == 0 ? null : Shown(spinner.GetChildAt(0)).OfType<TextView>().FirstOrDefault();
                    return spinner.SelectedItemPosition < 0 ? " (empty)" : " selected " + spinner.SelectedItemPosition + (selected == null ? "" : Quote(selected.Text));
                case ViewPager pager:
                    var pageImage = ShownChildren(pager).FirstOrDefault() as ImageView;
                    return " page " + pager.CurrentItem + " of " + (pager.Adapter?.Count ?? 0) + (pageImage == null ? "" : State(pageImage));
                case ViewGroup list when IsList(list):
                    return " (" + list.ChildCount + " rows)";
                default:
                    return "";
            }
        }

        static void Details(View view, List<string> tail)
        {
            switch (view)
            {
                case VideoView video when video.VideoPath != null:
                    tail.Add("video: " + video.VideoPath + (video.IsPlaying ? " (playing)" : " (stopped)"));
                    break;
                case WebView web when web.Url != null:
                    tail.Add("web page: " + web.Url + (string.IsNullOrEmpty(web.PageText) ? "" : System.Environment.NewLine + "  " + web.PageText));
                    break;
                case CompactCalendarView calendar:
                    var month = calendar.FirstDayOfCurrentMonth;
                    var days = calendar.GetEventsForMonth(month).Select(e => DateTimeOffset.FromUnixTimeMilliseconds(e.TimeInMillis).ToLocalTime().ToString("yyyy-MM-dd") + " #" + ((uint)e.Color).ToString("X8"));
                    tail.Add("calendar " + DateTimeOffset.FromUnixTimeMilliseconds(month.Time).ToLocalTime().ToString("yyyy-MM") + ": " + string.Join(", ", days));
                    break;
                case PieChart chart when chart.Data?.DataSet != null:
                    var colors = chart.Data.DataSet.Colors;
                    // Like MPAndroidChart, a slice takes the colour at its index, the colours repeating.
                    tail.Add("chart: " + string.Join(", ", chart.Data.DataSet.Values.Select((e, i) => e.Label + " " + e.Value + " #" + ((uint)colors[i % colors.Count]).ToString("X8"))));
                    break;
            }
        }

        // An intent sent out of the app; a chooser or viewer intent shows the file it opens.
        static string Sent(Intent intent)
        {
            var target = intent.Action == Intent.ActionChooser ? (Intent)intent.GetParcelableExtra(Intent.ExtraIntent) : intent;
            var data = target?.Data;
            if (target?.Action == Intent.ActionView && data != null)
            {
                var path = data.Scheme == ContentResolver.SchemeFile ? data.Path : FileProvider.GetPathForUri(data) ?? data.ToString();
                return "opened in a viewer: " + path + " (" + (target.Type ?? "no type") + ")";
            }
            return "sent: " + intent;
        }
    }

    // A host command that cannot be carried out (bad usage, no such view, nothing to answer).
    public class CommandException : Exception
    {
        public CommandException(string message) : base(message)
        {
        }
    }
}
