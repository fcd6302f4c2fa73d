// Stand-in for the Android.Views.Animations namespace (Mono.Android): one app file imports it but calls nothing in it, so it only has to exist.
namespace Android.Views.Animations
{
    internal static class Namespace
    {
    }
}
