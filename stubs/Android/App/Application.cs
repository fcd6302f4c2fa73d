// Stand-in for Android.App.Application (Mono.Android): the application's context.
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        static Application context;

        public static Context Context => context ??= new Application();
    }
}
