// Stand-in for the Android.Media namespace (Mono.Android): three app files import it but call nothing in it, so it only has to exist.
namespace Android.Media
{
    internal static class Namespace
    {
    }
}
