// Stand-in for Android.OS.IParcelable (Mono.Android): an object an Intent can carry as an extra.
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }
}
