// Stand-in for Xamarin's Java.Lang.String (Mono.Android): a peer of a java.lang.String of the stand-in JVM.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef)
        {
        }

        internal String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
