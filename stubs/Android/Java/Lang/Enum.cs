// Stand-in for Xamarin's Java.Lang.Enum (Mono.Android): the base of bound Java enums; ToString gives the constant's name.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
