// Stand-in for Xamarin's Java.Lang.Class (Mono.Android): a peer of a java.lang.Class of the stand-in JVM.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static Class FromType(Type type)
        {
            return GetObject<Class>(JNIEnv.FindClass(type), JniHandleOwnership.TransferLocalRef);
        }
    }
}
