// Stand-in for Xamarin's Android.Runtime.TypeManager (Mono.Android): which managed type wraps a Java class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>[]> packages = new Dictionary<string, Converter<string, Type>[]>();
        static Dictionary<string, Type[]> registered;
        static int indexedAssemblies;

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages[packages[i]] = lookups;
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var entry = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
            return entry?.Substring(javaType.Length + 1);
        }

        // The managed class for a Java class name, through the registered packages' lookups, else any loaded class registered under that name.
        internal static IEnumerable<Type> GetJavaToManagedTypes(string javaName)
        {
            var package = javaName.Contains('/') ? javaName.Substring(0, javaName.LastIndexOf('/')) : "";
            lock (packages)
            {
                if (packages.TryGetValue(package, out var lookups))
                    foreach (var type in lookups.Select(l => l(javaName)).Where(t => t != null))
                        yield return type;
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                // Xamarin reads build-time type maps, while this index is rebuilt by reflection
                // whenever the count of loaded assemblies changes.
                if (registered == null || assemblies.Length != indexedAssemblies)
                {
                    indexedAssemblies = assemblies.Length;
                    var android = typeof(IJavaObject).Assembly;
                    registered = assemblies
                        .Where(a => a == android || a.GetReferencedAssemblies().Any(n => n.Name == android.GetName().Name))
                        .SelectMany(a => a.GetTypes())
                        .Where(t => t.IsClass && !t.IsAbstract && typeof(IJavaObject).IsAssignableFrom(t) && t.IsDefined(typeof(RegisterAttribute), false))
                        .GroupBy(t => t.GetCustomAttribute<RegisterAttribute>(false).Name)
                        .ToDictionary(g => g.Key, g => g.ToArray());
                }
                if (registered.TryGetValue(javaName, out var types))
                    foreach (var type in types)
                        yield return type;
            }
        }
    }
}
