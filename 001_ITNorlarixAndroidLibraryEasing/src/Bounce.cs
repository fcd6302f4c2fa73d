/*
 * Lets managed code call a Java easing class's easeIn, easeOut and easeInOut methods, each taking
 * four doubles and returning one. The Java class reference and every method ID are cached in
 * static fields after their first lookup, and the constructor creates the backing Java object.
 * When Java calls one of these methods on an instance backed by a managed subclass, the matching
 * n_ callback passes the call to the managed virtual method.
 */
using Android.Runtime;
using System;

namespace IT.Norlarix.Android.Library.Easing
{
    /// <summary>
    /// Maps this type to the named Java class; DoNotGenerateAcw means no Java wrapper is emitted,
    /// so that class must exist at run time.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("it/norlarix/android/library/easing/Bounce", DoNotGenerateAcw = true)]
    public class Bounce : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Easing.IEasing
    {
        /// <summary>
        /// Starts at IntPtr.Zero and is set through FindClass's ref argument on the first lookup.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get { return global::Android.Runtime.JNIEnv.FindClass("it/norlarix/android/library/easing/Bounce", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Bounce); }
        }

        /// <summary>
        /// Used when a Java object already exists; transfer decides whether the wrapper owns or
        /// only borrows the reference.
        /// </summary>
        protected Bounce(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe Bounce() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a managed subclass the Java object is made from the subclass's own Java
                // type, so overrides are reachable from Java.
                if (GetType() != typeof(Bounce))
                {
                    SetHandle(
                            global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // Cached after the first construction of a plain Bounce; later constructions reuse
                // the ID.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        static Delegate cb_easeIn_DDDD;
#pragma warning disable 0169
        /// <summary>
        /// Returns one shared delegate built on first use; the delegate type's two IntPtrs and four
        /// doubles mirror the JNI environment, the Java object and the "(DDDD)D" signature.
        /// </summary>
        static Delegate GetEaseIn_DDDDHandler()
        {
            if (cb_easeIn_DDDD == null)
                cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double>)n_EaseIn_DDDD);
            return cb_easeIn_DDDD;
        }

        /// <summary>
        /// GetObject finds the managed instance without taking ownership of the reference, then the
        /// virtual call lets a subclass override answer.
        /// </summary>
        static double n_EaseIn_DDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
        {
            global::IT.Norlarix.Android.Library.Easing.Bounce __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Bounce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseIn(t, b, c, d);
        }
#pragma warning restore 0169

        /// <summary>
        /// Resolved once on first call, then shared by every instance.
        /// </summary>
        static IntPtr id_easeIn_DDDD;
        [global::Android.Runtime.RegisterAttribute("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
        public virtual unsafe double EaseIn(double t, double b, double c, double d)
        {
            if (id_easeIn_DDDD == IntPtr.Zero)
                id_easeIn_DDDD = JNIEnv.GetMethodID(class_ref, "easeIn", "(DDDD)D");
            try
            {
                // Arguments are placed in parameter order t, b, c, d, which must match the JNI
                // signature; the buffer lives on the stack for this call only.
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                // A plain Bounce uses a virtual Java call. A subclass calls Bounce's Java method
                // nonvirtually so that base.EaseIn from an override does not come back into the
                // override, and in that case the method ID is looked up on each call.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeIn_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeIn", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_easeInOut_DDDD;
#pragma warning disable 0169
        static Delegate GetEaseInOut_DDDDHandler()
        {
            if (cb_easeInOut_DDDD == null)
                cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double>)n_EaseInOut_DDDD);
            return cb_easeInOut_DDDD;
        }

        static double n_EaseInOut_DDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
        {
            global::IT.Norlarix.Android.Library.Easing.Bounce __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Bounce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseInOut(t, b, c, d);
        }
#pragma warning restore 0169

        static IntPtr id_easeInOut_DDDD;
        /// <summary>
        /// Same marshalling and dispatch as EaseIn, aimed at Java easeInOut.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
        public virtual unsafe double EaseInOut(double t, double b, double c, double d)
        {
            if (id_easeInOut_DDDD == IntPtr.Zero)
                id_easeInOut_DDDD = JNIEnv.GetMethodID(class_ref, "easeInOut", "(DDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                // The exact type gets a virtual call; subclasses reach Bounce's Java easeInOut
                // directly.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeInOut_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeInOut", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_easeOut_DDDD;
#pragma warning disable 0169
        static Delegate GetEaseOut_DDDDHandler()
        {
            if (cb_easeOut_DDDD == null)
                cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double>)n_EaseOut_DDDD);
            return cb_easeOut_DDDD;
        }

        static double n_EaseOut_DDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
        {
            global::IT.Norlarix.Android.Library.Easing.Bounce __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Bounce>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseOut(t, b, c, d);
        }
#pragma warning restore 0169

        static IntPtr id_easeOut_DDDD;
        /// <summary>
        /// Same pattern for Java easeOut; the result is whatever the Java method returns.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
        public virtual unsafe double EaseOut(double t, double b, double c, double d)
        {
            if (id_easeOut_DDDD == IntPtr.Zero)
                id_easeOut_DDDD = JNIEnv.GetMethodID(class_ref, "easeOut", "(DDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                // Virtual for the exact type, nonvirtual for subclasses, as in EaseIn.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeOut_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeOut", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

    }
}
