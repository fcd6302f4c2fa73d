// Stand-in for Android.Content.ContextWrapper (Mono.Android): the base of activities, services and the application.
namespace Android.Content
{
    public class ContextWrapper : Context
    {
    }
}
