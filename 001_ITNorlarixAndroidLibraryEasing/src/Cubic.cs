/*
 * Wraps a Java object of the class it/norlarix/android/library/easing/Cubic so .NET code can call
 * its easeIn, easeInOut and easeOut methods, each taking four doubles and returning a double.
 * Calls out to Java find the Java method ID on first use and keep it in a static field. They then
 * pack the four arguments into a stack array and invoke the Java method on this object's handle.
 * Calls coming in from Java go through a handler getter named in each Register attribute, then a
 * static n_ method that finds the managed wrapper and calls the virtual method. That path lets
 * managed subclasses override the easing methods.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Cubic']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/Cubic", DoNotGenerateAcw=true)]
	public class Cubic : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Easing.IEasing {

		/// <summary>
		/// Cache for the Java class reference; JNIEnv.FindClass fills it through the ref argument
		/// on the first read of class_ref and reuses it afterward.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/Cubic", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls dispatch to when the runtime type is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Cubic); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// says whether this wrapper takes over the JNI reference.
		/// </summary>
		protected Cubic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Cubic']/constructor[@name='Cubic' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Cubic () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the instance already has its Java peer, so creating another
			// one would leak it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java type registered for that subclass is created
				// instead of Cubic, so Java-side calls can reach its overrides.
				if (GetType () != typeof (Cubic)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused by later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate so it is built only once and is not collected while Java may still
		/// call through it.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on EaseIn; the runtime calls it when binding the Java
		/// method to managed code for subclasses.
		/// </summary>
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		/// <summary>
		/// Reached from Java; DoNotTransfer is used because the native__this reference belongs to
		/// the JNI caller, not to the wrapper.
		/// </summary>
		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			global::IT.Norlarix.Android.Library.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (time, start, end, duration);
		}
#pragma warning restore 0169

		static IntPtr id_easeIn_DDDD;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Cubic']/method[@name='easeIn' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual unsafe double EaseIn (double time, double start, double end, double duration)
		{
			// Method ID resolved against Cubic's class on first call and kept for every later
			// call.
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			try {
				// Four slots in the same order as the (DDDD)D signature; the array lives only for
				// this call.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (time);
				__args [1] = new JValue (start);
				__args [2] = new JValue (end);
				__args [3] = new JValue (duration);

				// On an exact Cubic the call is virtual. On a subclass it is non-virtual on
				// Cubic's Java class, so a managed override that calls the base method runs the
				// Java implementation instead of looping back into itself. The method ID on that
				// branch is looked up on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_easeIn_DDDD, __args);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as EaseIn, for the Java easeInOut method.
		/// </summary>
		static Delegate cb_easeInOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseInOut_DDDD);
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			global::IT.Norlarix.Android.Library.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (time, start, end, duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for easeInOut, filled on the first call to EaseInOut.
		/// </summary>
		static IntPtr id_easeInOut_DDDD;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Cubic']/method[@name='easeInOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual unsafe double EaseInOut (double time, double start, double end, double duration)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (time);
				__args [1] = new JValue (start);
				__args [2] = new JValue (end);
				__args [3] = new JValue (duration);

				// Same virtual versus non-virtual choice as EaseIn.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_easeInOut_DDDD, __args);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as EaseIn, for the Java easeOut method.
		/// </summary>
		static Delegate cb_easeOut_DDDD;
#pragma warning disable 0169
		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			global::IT.Norlarix.Android.Library.Easing.Cubic __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Cubic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (time, start, end, duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for easeOut, filled on the first call to EaseOut.
		/// </summary>
		static IntPtr id_easeOut_DDDD;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Cubic']/method[@name='easeOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual unsafe double EaseOut (double time, double start, double end, double duration)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (time);
				__args [1] = new JValue (start);
				__args [2] = new JValue (end);
				__args [3] = new JValue (duration);

				// Same virtual versus non-virtual choice as EaseIn.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_easeOut_DDDD, __args);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
			} finally {
			}
		}

	}
}
