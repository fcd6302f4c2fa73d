// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds a view tree from the app's layout XML
// (Resources/layout/<name>.xml beside the build), ids and resources resolved through the app's Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static Type resourceClass;

        LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceName("Layout", resource);
            // The layout is read as plain XML from disk, where Android inflates the compiled
            // layout resource from the package.
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name.ToLowerInvariant() + ".xml");
            var view = CreateView(XDocument.Load(file).Root);
            if (root == null)
                return view;
            // These are the root's default params, so layout_ attributes in the XML are not read,
            // while Android builds them from those attributes through the root's
            // GenerateLayoutParams.
            view.LayoutParameters = root.GenerateDefaultLayoutParams();
            if (!attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        View CreateView(XElement element)
        {
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), Context);
            foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == android))
                Apply(view, attribute.Name.LocalName, attribute.Value);
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                    group.AddView(CreateView(child));
            }
            return view;
        }

        void Apply(View view, string name, string value)
        {
            // Only these attributes take effect and every other android: attribute is skipped,
            // where Android's views read their whole attribute set.
            switch (name)
            {
                case "id":
                    view.Id = ResourceId(value);
                    break;
                case "text" when view is TextView text:
                    text.Text = Text(value);
                    break;
                case "hint" when view is TextView text:
                    text.Hint = Text(value);
                    break;
                case "visibility":
                    view.Visibility = Enum.Parse<ViewStates>(value, true);
                    break;
                case "checked" when view is CompoundButton button:
                    button.Checked = bool.Parse(value);
                    break;
                case "src" when view is ImageView image:
                    image.SetImageResource(ResourceId(value));
                    break;
            }
        }

        static Type ViewType(string elementName)
        {
            // Any loaded View subclass matches by simple name, ignoring case, and a full name only
            // breaks ties. merge and include get no special handling, unlike Android's inflater.
            var name = elementName.Substring(elementName.LastIndexOf('.') + 1);
            lock (viewTypes)
            {
                if (!viewTypes.ContainsKey(name))
                {
                    var found = AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => a == typeof(View).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(View).Assembly.GetName().Name))
                        .SelectMany(a => a.GetTypes())
                        .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(t => string.Equals(t.FullName, elementName, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();
                    if (found == null)
                        throw new InvalidOperationException("Error inflating class " + elementName);
                    viewTypes[name] = found;
                }
                return viewTypes[name];
            }
        }

        static Type ResourceClass
        {
            get
            {
                if (resourceClass == null)
                {
                    resourceClass = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(a => a.GetCustomAttributesData()
                            .Where(d => d.AttributeType.FullName == "Android.Runtime.ResourceDesignerAttribute"
                                && d.NamedArguments.Any(n => n.MemberName == "IsApplication" && (bool)n.TypedValue.Value))
                            .Select(d => a.GetType((string)d.ConstructorArguments[0].Value)))
                        .First(t => t != null);
                }
                return resourceClass;
            }
        }

        static Type ResourceKind(string kind)
        {
            return ResourceClass.GetNestedType(kind, BindingFlags.Public | BindingFlags.IgnoreCase);
        }

        // "@+id/x", "@id/x", "@string/x" or "@drawable/x": the int field x of the Resource class's Id, String or Drawable class.
        static int ResourceId(string reference)
        {
            var parts = reference.TrimStart('@', '+').Split('/');
            var field = ResourceKind(parts[0]).GetField(parts[1], BindingFlags.Public | BindingFlags.Static);
            if (field == null)
                throw new InvalidOperationException("No resource " + reference);
            return (int)field.GetValue(null);
        }

        static string ResourceName(string kind, int id)
        {
            var field = ResourceKind(kind).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null) is int value && value == id);
            if (field == null)
                throw new InvalidOperationException("No " + kind.ToLowerInvariant() + " resource 0x" + id.ToString("x"));
            return field.Name;
        }

        string Text(string value)
        {
            return value.StartsWith("@string/") ? Context.GetString(ResourceId(value)) : value;
        }
    }
}
