// Stand-in for Android.App.Service (Mono.Android): the base of the app's services (a context).
using Android.Content;

namespace Android.App
{
    public class Service : ContextWrapper
    {
    }
}
