/*
 * Wraps the Java class it/norlarix/android/library/easing/Quad as an IEasing peer with three
 * methods, EaseIn, EaseInOut and EaseOut, each passing t, b, c and d to the Java object and
 * returning its double result. It uses the same JNI pattern as Linear: static caches for the class
 * handle, method IDs and callback delegates, filled on first use and shared by all instances.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[Register ("it/norlarix/android/library/easing/Quad", DoNotGenerateAcw = true)]
	public class Quad : global::Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Holds the Quad class handle once class_ref has looked it up.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/Quad", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Quad); }
		}

		/// <summary>
		/// Used when a Java object already exists, such as in the n_ callbacks; no new Java
		/// instance is created.
		/// </summary>
		protected Quad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public Quad () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this peer, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own registered type, not of Quad.
			if (GetType () != typeof (Quad)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle binds the handle between the two calls, so the peer is known before the
			// Java constructor runs.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		static Delegate cb_easeIn_DDDD;
		static IntPtr id_easeIn_DDDD;

		/// <summary>
		/// Returns the same delegate on every call, because it is built only once.
		/// </summary>
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			// Resolves the managed peer for the Java object that made the call; DoNotTransfer
			// leaves the reference with the caller.
			var __this = global::Java.Lang.Object.GetObject<Quad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (t, b, c, d);
		}

		/// <summary>
		/// Four doubles in and a double out, as the descriptor "(DDDD)D" states.
		/// </summary>
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual double EaseIn (double t, double b, double c, double d)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			var __args = new JValue [] { new JValue (t), new JValue (b), new JValue (c), new JValue (d) };
			// An exact Quad uses a normal virtual call, so Java picks the implementation.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
			// A subclass calls the Quad Java method nonvirtually, so a base call from a managed
			// override does not loop back into that override.
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
		}

		static Delegate cb_easeInOut_DDDD;
		static IntPtr id_easeInOut_DDDD;

		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseInOut_DDDD);
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			var __this = global::Java.Lang.Object.GetObject<Quad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (t, b, c, d);
		}

		[Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual double EaseInOut (double t, double b, double c, double d)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			var __args = new JValue [] { new JValue (t), new JValue (b), new JValue (c), new JValue (d) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

		static Delegate cb_easeOut_DDDD;
		static IntPtr id_easeOut_DDDD;

		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			var __this = global::Java.Lang.Object.GetObject<Quad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (t, b, c, d);
		}

		[Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual double EaseOut (double t, double b, double c, double d)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			var __args = new JValue [] { new JValue (t), new JValue (b), new JValue (c), new JValue (d) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}
	}
}
