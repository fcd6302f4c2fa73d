/*
 * Wraps the Java class it/norlarix/android/library/easing/Elastic so managed code can call its
 * easeIn, easeOut and easeInOut methods. Each comes in a four-argument and a six-argument form and
 * returns a double. Every managed method packs its arguments into a JValue array and calls the
 * Java method through a JNI method ID, which is cached in a static field on first use. Calls from
 * Java take the reverse path: the Get...Handler method named in each Register attribute gives the
 * runtime a delegate to an n_ method. That method finds the managed peer of the Java object and
 * calls the virtual managed method, so a managed subclass override can answer calls made from
 * Java.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/Elastic", DoNotGenerateAcw=true)]
	public class Elastic : Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Cached global reference to the Java class. The first class_ref read fills it, and later
		/// reads reuse it because FindClass receives it by ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI method ID of the no-argument Java constructor, looked up once by the public
		/// constructor and kept for all later instances.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Each cb_ field caches the delegate its handler returns, and each id_ field caches the
		/// JNI method ID of the matching Java overload. Both stay null or zero until first use.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
		static IntPtr id_easeIn_DDDD;
		static Delegate cb_easeIn_DDDDDD;
		static IntPtr id_easeIn_DDDDDD;
		static Delegate cb_easeInOut_DDDD;
		static IntPtr id_easeInOut_DDDD;
		static Delegate cb_easeInOut_DDDDDD;
		static IntPtr id_easeInOut_DDDDDD;
		static Delegate cb_easeOut_DDDD;
		static IntPtr id_easeOut_DDDD;
		static Delegate cb_easeOut_DDDDDD;
		static IntPtr id_easeOut_DDDDDD;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("it/norlarix/android/library/easing/Elastic", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together let each method tell whether this instance is
		/// exactly Elastic or a managed subclass. That test picks between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Elastic); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected Elastic (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Elastic ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime built this object to back a Java instance
			// created elsewhere, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of the subclass's own Java type, so it is
			// created from GetType() and not from the Elastic class. Otherwise Java calls would
			// never reach the subclass overrides.
			if (GetType () != typeof (Elastic)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef lets the wrapper take the new local reference as its handle.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// The runtime calls this, by the name given in the Register attribute, when it binds
		/// Java's easeIn(DDDD)D to managed code. The delegate is built once and reused for every
		/// later binding.
		/// </summary>
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseIn_DDDD));
			return cb_easeIn_DDDD;
		}

		/// <summary>
		/// native__this is only borrowed (DoNotTransfer), so the lookup does not take ownership of
		/// the Java reference. The call is virtual, so an override in a subclass runs.
		/// </summary>
		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (time, start, end, duration);
		}

		[global::Android.Runtime.Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual unsafe double EaseIn (double time, double start, double end, double duration)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			// The four values go in the order of the (DDDD)D signature. With time 0.5, start 0,
			// end 1 and duration 1, the Java method receives exactly those four doubles in that
			// order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (time);
			__args [1] = new JValue (start);
			__args [2] = new JValue (end);
			__args [3] = new JValue (duration);

			// A subclass must take the non-virtual branch. A virtual call would land in the
			// subclass's Java override, which calls back into this managed override and recurses
			// if that override calls base. The non-virtual call runs Elastic's own Java body; its
			// method ID is looked up again on every such call and is not cached.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
		}

		static Delegate GetEaseIn_DDDDDDHandler ()
		{
			if (cb_easeIn_DDDDDD == null)
				cb_easeIn_DDDDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double, double, double> (n_EaseIn_DDDDDD));
			return cb_easeIn_DDDDDD;
		}

		/// <summary>
		/// Same bridge as n_EaseIn_DDDD, for the overload that adds the a and p arguments.
		/// </summary>
		static double n_EaseIn_DDDDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double a, double p)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (t, b, c, d, a, p);
		}

		[global::Android.Runtime.Register ("easeIn", "(DDDDDD)D", "GetEaseIn_DDDDDDHandler")]
		public virtual unsafe double EaseIn (double t, double b, double c, double d, double a, double p)
		{
			if (id_easeIn_DDDDDD == IntPtr.Zero)
				id_easeIn_DDDDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDDDD)D");
			// Six slots in the order t, b, c, d, a, p, matching the (DDDDDD)D signature.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);
			__args [4] = new JValue (a);
			__args [5] = new JValue (p);

			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDDDD)D"), __args);
		}

		/// <summary>
		/// Handler for easeInOut(DDDD)D, built once and kept in cb_easeInOut_DDDD.
		/// </summary>
		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseInOut_DDDD));
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (t, b, c, d);
		}

		[global::Android.Runtime.Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual unsafe double EaseInOut (double t, double b, double c, double d)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);

			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

		static Delegate GetEaseInOut_DDDDDDHandler ()
		{
			if (cb_easeInOut_DDDDDD == null)
				cb_easeInOut_DDDDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double, double, double> (n_EaseInOut_DDDDDD));
			return cb_easeInOut_DDDDDD;
		}

		static double n_EaseInOut_DDDDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double a, double p)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (t, b, c, d, a, p);
		}

		[global::Android.Runtime.Register ("easeInOut", "(DDDDDD)D", "GetEaseInOut_DDDDDDHandler")]
		public virtual unsafe double EaseInOut (double t, double b, double c, double d, double a, double p)
		{
			if (id_easeInOut_DDDDDD == IntPtr.Zero)
				id_easeInOut_DDDDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDDDD)D");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);
			__args [4] = new JValue (a);
			__args [5] = new JValue (p);

			// Same virtual or non-virtual choice as in EaseIn, here against the six-argument
			// easeInOut.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDDDD)D"), __args);
		}

		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseOut_DDDD));
			return cb_easeOut_DDDD;
		}

		/// <summary>
		/// Bridges Java's easeOut(DDDD)D to the virtual EaseOut on the managed peer.
		/// </summary>
		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}

		static Delegate GetEaseOut_DDDDDDHandler ()
		{
			if (cb_easeOut_DDDDDD == null)
				cb_easeOut_DDDDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double, double, double> (n_EaseOut_DDDDDD));
			return cb_easeOut_DDDDDD;
		}

		static double n_EaseOut_DDDDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d, double a, double p)
		{
			var __this = Java.Lang.Object.GetObject<Elastic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (t, b, c, d, a, p);
		}

		[global::Android.Runtime.Register ("easeOut", "(DDDDDD)D", "GetEaseOut_DDDDDDHandler")]
		public virtual unsafe double EaseOut (double t, double b, double c, double d, double a, double p)
		{
			if (id_easeOut_DDDDDD == IntPtr.Zero)
				id_easeOut_DDDDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDDDD)D");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);
			__args [4] = new JValue (a);
			__args [5] = new JValue (p);

			// Same dispatch rule again; a subclass reaches Elastic's own six-argument easeOut
			// without re-entering its override.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDDDD)D"), __args);
		}
	}
}
