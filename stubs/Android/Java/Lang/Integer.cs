// Stand-in for Xamarin's Java.Lang.Integer (Mono.Android): a boxed int of the stand-in JVM, made by Object's implicit conversion.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        static IntPtr java_class_handle;
        static IntPtr id_ctor;

        /// <summary>
        /// Mono.Android's Integer also reads its value back through IntValue(); this stub can only
        /// create one.
        /// </summary>
        public unsafe Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            var cls = JNIEnv.FindClass("java/lang/Integer", ref java_class_handle);
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(cls, "<init>", "(I)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(value);
            SetHandle(JNIEnv.StartCreateInstance(cls, id_ctor, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, cls, id_ctor, args);
        }

        internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
