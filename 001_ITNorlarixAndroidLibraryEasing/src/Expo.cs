/*
 * Wraps the Java class it/norlarix/android/library/easing/Expo and exposes its easeIn, easeOut and
 * easeInOut methods. Each takes time, start, end and duration and returns a double. A managed call
 * packs the four values into a JValue array and invokes the Java method through a method ID cached
 * in a static field on first use. Calls coming from Java pass through the handler delegates named
 * in the Register attributes into the n_ methods, which find the managed peer and call its virtual
 * method.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/Expo", DoNotGenerateAcw=true)]
	public class Expo : Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Global class reference, filled by the first class_ref read.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;

		static Delegate cb_easeIn_DDDD;
		static IntPtr id_easeIn_DDDD;
		static Delegate cb_easeInOut_DDDD;
		static IntPtr id_easeInOut_DDDD;
		static Delegate cb_easeOut_DDDD;
		static IntPtr id_easeOut_DDDD;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("it/norlarix/android/library/easing/Expo", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Expo); }
		}

		protected Expo (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Expo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A preset handle means the runtime is wrapping a Java object that already exists, so
			// no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets a Java object of its own Java type so that Java calls reach
			// its overrides. Expo itself uses the cached no-argument constructor ID.
			if (GetType () != typeof (Expo)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Builds the delegate for Java's easeIn once and keeps it in cb_easeIn_DDDD for later
		/// bindings.
		/// </summary>
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseIn_DDDD));
			return cb_easeIn_DDDD;
		}

		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			// DoNotTransfer borrows native__this without taking its reference.
			var __this = Java.Lang.Object.GetObject<Expo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (time, start, end, duration);
		}

		[global::Android.Runtime.Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual unsafe double EaseIn (double time, double start, double end, double duration)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (time);
			__args [1] = new JValue (start);
			__args [2] = new JValue (end);
			__args [3] = new JValue (duration);

			// An instance that is exactly Expo calls virtually through the cached ID. A subclass
			// calls Expo's Java body non-virtually, so a base call from a managed override does
			// not loop back into that override. The non-virtual method ID is fetched on every
			// call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
		}

		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseInOut_DDDD));
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = Java.Lang.Object.GetObject<Expo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (time, start, end, duration);
		}

		[global::Android.Runtime.Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual unsafe double EaseInOut (double time, double start, double end, double duration)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			// Arguments follow the (DDDD)D order: time, start, end, duration.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (time);
			__args [1] = new JValue (start);
			__args [2] = new JValue (end);
			__args [3] = new JValue (duration);

			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseOut_DDDD));
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = Java.Lang.Object.GetObject<Expo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (time, start, end, duration);
		}

		[global::Android.Runtime.Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual unsafe double EaseOut (double time, double start, double end, double duration)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (time);
			__args [1] = new JValue (start);
			__args [2] = new JValue (end);
			__args [3] = new JValue (duration);

			// Same dispatch rule as in EaseIn.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}
	}
}
