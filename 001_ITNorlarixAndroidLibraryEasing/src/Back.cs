/*
 * Gives managed code access to a Java easing class through JNI: each EaseIn, EaseOut and EaseInOut
 * overload packs its doubles into a JValue array and calls the Java method of the same name,
 * returning the double that Java computes. The Java class reference and every method ID are looked
 * up on first use and kept in static fields shared by all instances. Calls also run the other way:
 * when Java invokes one of these methods on an instance backed by a managed subclass, the matching
 * n_ callback finds the managed object and calls its virtual method, so managed overrides take
 * effect. A constructor has to give the object a Java handle before any method is called.
 */
using Android.Runtime;
using System;

namespace IT.Norlarix.Android.Library.Easing
{
    /// <summary>
    /// Ties this type to the named Java class for the runtime's type mapping; DoNotGenerateAcw
    /// stops a Java wrapper class from being emitted for it, so that Java class must already exist
    /// at run time.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("it/norlarix/android/library/easing/Back", DoNotGenerateAcw = true)]
    public class Back : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Easing.IEasing
    {
        /// <summary>
        /// Caches the JNI class reference; it starts as IntPtr.Zero and FindClass fills it through
        /// the ref argument on the first lookup.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Each read goes through FindClass, which can reuse java_class_handle once it is set, so
        /// every method ID lookup below shares one class reference.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return global::Android.Runtime.JNIEnv.FindClass("it/norlarix/android/library/easing/Back", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together tell the call sites whether the running object
        /// is exactly this type or a managed subclass, which picks the virtual or nonvirtual JNI
        /// call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Back); }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the JNI reference or only borrows it.
        /// </summary>
        protected Back(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the Java no-argument constructor, found once and then reused.
        /// </summary>
        static IntPtr id_ctor;
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe Back() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor is passed IntPtr.Zero, so a handle that is already set here
            // means another path has bound this object, and creating a second Java instance would
            // orphan it.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A managed subclass is built from its own Java type, found from GetType(), so
                // that Java calls reach the subclass's overrides instead of a plain Back.
                if (GetType() != typeof(Back))
                {
                    SetHandle(
                            global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // When the type is exactly Back, the constructor ID is found once and cached, so
                // later constructions skip the JNI lookup.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // TransferLocalRef hands the new local reference to this wrapper, which then holds
                // the only reference it needs; FinishCreateInstance runs the Java constructor on
                // the allocated object.
                SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Holds the wrapped delegate for the 4-argument easeIn callback, created on first request
        /// and reused afterwards.
        /// </summary>
        static Delegate cb_easeIn_DDDD;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given in the third argument of the
        /// RegisterAttribute on EaseIn; the cast's two IntPtrs and five doubles mirror the JNI
        /// environment, the Java object and the "(DDDD)D" signature.
        /// </summary>
        static Delegate GetEaseIn_DDDDHandler()
        {
            if (cb_easeIn_DDDD == null)
                cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double>)n_EaseIn_DDDD);
            return cb_easeIn_DDDD;
        }

        /// <summary>
        /// Entry point for Java calls: GetObject maps the Java reference to its managed instance
        /// without taking ownership of the reference (DoNotTransfer), and the virtual EaseIn call
        /// lets a subclass override answer.
        /// </summary>
        static double n_EaseIn_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseIn(time, start, end, duration);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for easeIn "(DDDD)D", resolved on the first call and shared across all
        /// instances.
        /// </summary>
        static IntPtr id_easeIn_DDDD;
        [global::Android.Runtime.RegisterAttribute("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
        public virtual unsafe double EaseIn(double time, double start, double end, double duration)
        {
            // Zero means the ID has not been looked up yet; any nonzero value is reused as is.
            if (id_easeIn_DDDD == IntPtr.Zero)
                id_easeIn_DDDD = JNIEnv.GetMethodID(class_ref, "easeIn", "(DDDD)D");
            try
            {
                // The four values fill the slots in parameter order, which must match the four D's
                // of the JNI signature; the stack buffer is released when the method returns.
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(time);
                __args[1] = new JValue(start);
                __args[2] = new JValue(end);
                __args[3] = new JValue(duration);
                // An object that is exactly Back gets a normal virtual Java call. A subclass gets
                // a nonvirtual call to Back's own Java method, so a managed override that calls
                // base.EaseIn runs the Java code instead of looping back into itself.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeIn_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeIn", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_easeIn_DDDDD;
#pragma warning disable 0169
        static Delegate GetEaseIn_DDDDDHandler()
        {
            if (cb_easeIn_DDDDD == null)
                cb_easeIn_DDDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double, double>)n_EaseIn_DDDDD);
            return cb_easeIn_DDDDD;
        }

        /// <summary>
        /// Callback for the 5-argument easeIn; all five doubles, including s, are forwarded
        /// unchanged to the managed virtual method.
        /// </summary>
        static double n_EaseIn_DDDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double s)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseIn(t, b, c, d, s);
        }
#pragma warning restore 0169

        static IntPtr id_easeIn_DDDDD;
        /// <summary>
        /// Overload that maps to Java easeIn "(DDDDD)D" and keeps its own cached method ID,
        /// separate from the 4-argument one.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeIn", "(DDDDD)D", "GetEaseIn_DDDDDHandler")]
        public virtual unsafe double EaseIn(double t, double b, double c, double d, double s)
        {
            if (id_easeIn_DDDDD == IntPtr.Zero)
                id_easeIn_DDDDD = JNIEnv.GetMethodID(class_ref, "easeIn", "(DDDDD)D");
            try
            {
                // Five slots this time; argument s fills the last, matching the fifth D in the
                // signature.
                JValue* __args = stackalloc JValue[5];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                __args[4] = new JValue(s);
                // The nonvirtual branch calls GetMethodID on every call instead of using the
                // cached field, so a subclass call costs one extra JNI lookup each time.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeIn_DDDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeIn", "(DDDDD)D"), __args);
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

        static double n_EaseInOut_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseInOut(time, start, end, duration);
        }
#pragma warning restore 0169

        static IntPtr id_easeInOut_DDDD;
        /// <summary>
        /// Same marshalling and dispatch as EaseIn, aimed at Java easeInOut "(DDDD)D".
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
        public virtual unsafe double EaseInOut(double time, double start, double end, double duration)
        {
            if (id_easeInOut_DDDD == IntPtr.Zero)
                id_easeInOut_DDDD = JNIEnv.GetMethodID(class_ref, "easeInOut", "(DDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(time);
                __args[1] = new JValue(start);
                __args[2] = new JValue(end);
                __args[3] = new JValue(duration);
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeInOut_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeInOut", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_easeInOut_DDDDD;
#pragma warning disable 0169
        static Delegate GetEaseInOut_DDDDDHandler()
        {
            if (cb_easeInOut_DDDDD == null)
                cb_easeInOut_DDDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double, double>)n_EaseInOut_DDDDD);
            return cb_easeInOut_DDDDD;
        }

        static double n_EaseInOut_DDDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double s)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseInOut(t, b, c, d, s);
        }
#pragma warning restore 0169

        static IntPtr id_easeInOut_DDDDD;
        /// <summary>
        /// Five-double form of EaseInOut, with its own cached ID and callback.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeInOut", "(DDDDD)D", "GetEaseInOut_DDDDDHandler")]
        public virtual unsafe double EaseInOut(double t, double b, double c, double d, double s)
        {
            if (id_easeInOut_DDDDD == IntPtr.Zero)
                id_easeInOut_DDDDD = JNIEnv.GetMethodID(class_ref, "easeInOut", "(DDDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[5];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                __args[4] = new JValue(s);
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeInOut_DDDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeInOut", "(DDDDD)D"), __args);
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

        static double n_EaseOut_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseOut(time, start, end, duration);
        }
#pragma warning restore 0169

        static IntPtr id_easeOut_DDDD;
        /// <summary>
        /// Same pattern again for Java easeOut "(DDDD)D", returning the double Java computes.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
        public virtual unsafe double EaseOut(double time, double start, double end, double duration)
        {
            if (id_easeOut_DDDD == IntPtr.Zero)
                id_easeOut_DDDD = JNIEnv.GetMethodID(class_ref, "easeOut", "(DDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(time);
                __args[1] = new JValue(start);
                __args[2] = new JValue(end);
                __args[3] = new JValue(duration);
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeOut_DDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeOut", "(DDDD)D"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_easeOut_DDDDD;
#pragma warning disable 0169
        static Delegate GetEaseOut_DDDDDHandler()
        {
            if (cb_easeOut_DDDDD == null)
                cb_easeOut_DDDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double, double>)n_EaseOut_DDDDD);
            return cb_easeOut_DDDDD;
        }

        static double n_EaseOut_DDDDD(IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double s)
        {
            global::IT.Norlarix.Android.Library.Easing.Back __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Back>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseOut(t, b, c, d, s);
        }
#pragma warning restore 0169

        static IntPtr id_easeOut_DDDDD;
        /// <summary>
        /// Five-double form of EaseOut; s goes last in the argument buffer.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("easeOut", "(DDDDD)D", "GetEaseOut_DDDDDHandler")]
        public virtual unsafe double EaseOut(double t, double b, double c, double d, double s)
        {
            if (id_easeOut_DDDDD == IntPtr.Zero)
                id_easeOut_DDDDD = JNIEnv.GetMethodID(class_ref, "easeOut", "(DDDDD)D");
            try
            {
                JValue* __args = stackalloc JValue[5];
                __args[0] = new JValue(t);
                __args[1] = new JValue(b);
                __args[2] = new JValue(c);
                __args[3] = new JValue(d);
                __args[4] = new JValue(s);
                if (GetType() == ThresholdType)
                    return JNIEnv.CallDoubleMethod(Handle, id_easeOut_DDDDD, __args);
                else
                    return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "easeOut", "(DDDDD)D"), __args);
            }
            finally
            {
            }
        }

    }
}
