/*
 * Gives managed code a wrapper over a Java easing class whose easeIn, easeOut and easeInOut
 * methods each take four doubles and return one, worked out on the Java side. Arguments are
 * marshalled into JValue arrays and sent through JNI using method IDs that are cached in static
 * fields on first use. Java calls on an instance backed by a managed subclass come back through
 * the n_ callbacks, which find the managed object and call its virtual methods, so overrides run
 * either way. The constructor must succeed before any method is called, since every call uses the
 * object's handle.
 */
using Android.Runtime;
using System;

namespace IT.Norlarix.Android.Library.Easing
{
    /// <summary>
    /// Binds this type to the named Java class; with DoNotGenerateAcw no Java wrapper is produced,
    /// so the class must already be present.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("it/norlarix/android/library/easing/Circ", DoNotGenerateAcw = true)]
    public class Circ : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Easing.IEasing
    {
        /// <summary>
        /// JNI class reference cache, filled by FindClass the first time class_ref is read.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref
        {
            get { return global::Android.Runtime.JNIEnv.FindClass("it/norlarix/android/library/easing/Circ", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(Circ); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer controls whether this wrapper takes over the JNI
        /// reference.
        /// </summary>
        protected Circ(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe Circ() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means the object is bound, so no second Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Subclasses get a Java object of their own Java type instead of Circ, so Java can
                // dispatch into managed overrides.
                if (GetType() != typeof(Circ))
                {
                    SetHandle(
                            global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // The no-argument constructor ID is looked up once and reused for later plain Circ
                // constructions.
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
        /// Builds the callback delegate on first request and returns the cached one after that; the
        /// delegate type must match the "(DDDD)D" signature plus the JNI environment and object
        /// pointers.
        /// </summary>
        static Delegate GetEaseIn_DDDDHandler()
        {
            if (cb_easeIn_DDDD == null)
                cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double, double, double, double, double>)n_EaseIn_DDDD);
            return cb_easeIn_DDDD;
        }

        /// <summary>
        /// Reached from Java; the managed instance is found without taking ownership of the
        /// reference, and the virtual call honours overrides.
        /// </summary>
        static double n_EaseIn_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Circ __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Circ>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseIn(time, start, end, duration);
        }
#pragma warning restore 0169

        static IntPtr id_easeIn_DDDD;
        [global::Android.Runtime.RegisterAttribute("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
        public virtual unsafe double EaseIn(double time, double start, double end, double duration)
        {
            // A zero ID means it has not been resolved yet; after the first lookup every instance
            // uses the cached value.
            if (id_easeIn_DDDD == IntPtr.Zero)
                id_easeIn_DDDD = JNIEnv.GetMethodID(class_ref, "easeIn", "(DDDD)D");
            try
            {
                // Four slots filled as time, start, end, duration, which must match the order Java
                // expects.
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(time);
                __args[1] = new JValue(start);
                __args[2] = new JValue(end);
                __args[3] = new JValue(duration);
                // The exact type dispatches virtually. A subclass calls Circ's Java method
                // nonvirtually, so a base call from an override does not recurse, and that path
                // repeats the method ID lookup on each call.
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

        static double n_EaseInOut_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Circ __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Circ>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseInOut(time, start, end, duration);
        }
#pragma warning restore 0169

        static IntPtr id_easeInOut_DDDD;
        /// <summary>
        /// Mirrors EaseIn, forwarding the same four values to Java easeInOut.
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
                // Virtual call for a plain Circ, nonvirtual for subclasses, as in EaseIn.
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

        static double n_EaseOut_DDDD(IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
        {
            global::IT.Norlarix.Android.Library.Easing.Circ __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Circ>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EaseOut(time, start, end, duration);
        }
#pragma warning restore 0169

        static IntPtr id_easeOut_DDDD;
        /// <summary>
        /// Mirrors EaseIn for Java easeOut, returning the Java result unchanged.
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
                // The same virtual or nonvirtual choice as the other methods.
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
