// Stand-in for Xamarin's Android.Runtime.JNINativeWrapper (Mono.Android): the delegate that Java calls a managed method through.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        // No native frame lies between the stand-in JVM and managed code, so exceptions need no marshalling: the delegate is called as it is.
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
