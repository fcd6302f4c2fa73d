// Stand-in for Android.Content.Res.Resources (Mono.Android): the app's string resources, read from the
// Resources/values/strings.xml copied beside the build, by the ids of the app's generated Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Default = new Resources();
        static readonly Dictionary<string, string> overrides = new Dictionary<string, string>();
        static Dictionary<string, string> strings;
        static Type designer;

        // The app's assembly: the loaded one marked [ResourceDesigner(..., IsApplication = true)].
        public static Assembly AppAssembly => Designer.Assembly;

        static Type Designer
        {
            get
            {
                if (designer != null)
                    return designer;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    var data = assembly.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == "ResourceDesignerAttribute"
                        && a.NamedArguments.Any(n => n.MemberName == "IsApplication" && (bool)n.TypedValue.Value));
                    if (data != null)
                        return designer = assembly.GetType((string)data.ConstructorArguments[0].Value, true);
                }
                throw new InvalidOperationException("no application assembly with a ResourceDesignerAttribute is loaded");
            }
        }

        // Makes GetString answer value for the string resource name, or the resource again for null (the host points api_url elsewhere).
        public static void Override(string name, string value)
        {
            if (value == null)
                overrides.Remove(name);
            else
                overrides[name] = value;
        }

        public string GetResourceEntryName(int resid)
        {
            foreach (var kind in Designer.GetNestedTypes())
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (field.FieldType == typeof(int) && (int)field.GetValue(null) == resid)
                        return field.Name;
            throw new NotFoundException("Resource ID #0x" + resid.ToString("x"));
        }

        public string GetString(int id)
        {
            var name = GetResourceEntryName(id);
            if (overrides.TryGetValue(name, out var value))
                return value;
            // Only Resources/values/strings.xml is read, so no locale-qualified folder such as
            // values-fr ever applies, unlike Android, which picks strings by device configuration.
            strings ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "strings.xml"))
                .Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            if (strings.TryGetValue(name, out value))
                return value;
            throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
