// Stand-in for Xamarin's Java.Lang.IRunnable (Mono.Android): java.lang.Runnable.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Runnable", "", "")]
    public interface IRunnable : IJavaObject
    {
        void Run();
    }
}
