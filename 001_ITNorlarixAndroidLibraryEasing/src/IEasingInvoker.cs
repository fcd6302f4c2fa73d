/*
 * Lets managed code call, through the IEasing interface, any Java object that implements
 * it/norlarix/android/library/easing/Easing. The constructor checks that the handle is an instance
 * of that Java type, then keeps a global reference to the object's actual runtime class. Each
 * method ID is looked up on that class on first use and stored per instance, and every call is a
 * plain virtual JNI call. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/Easing", DoNotGenerateAcw=true)]
	internal class IEasingInvoker : Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Class reference used only by Validate for the instance check, resolved once when the
		/// type initializes.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/easing/Easing");

		/// <summary>
		/// Global reference to the wrapped object's own class, which can differ between instances.
		/// For that reason the method ID fields below are per instance and not static.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_easeIn_DDDD;
		IntPtr id_easeIn_DDDD;
		static Delegate cb_easeInOut_DDDD;
		IntPtr id_easeInOut_DDDD;
		static Delegate cb_easeOut_DDDD;
		IntPtr id_easeOut_DDDD;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IEasingInvoker); }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle, typed as IEasing.
		/// </summary>
		public static IEasing GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IEasing> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the argument to base, so it runs before the base constructor. A
			// handle of the wrong type throws InvalidCastException before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.easing.Easing"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from releasing the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEasingInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is valid only in the current JNI frame. It
			// is promoted to a global reference, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseIn_DDDD));
			return cb_easeIn_DDDD;
		}

		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			// Java calls land here through the handler; the peer is looked up as IEasing without
			// taking ownership of native__this.
			var __this = Java.Lang.Object.GetObject<IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (p0, p1, p2, p3);
		}

		public unsafe double EaseIn (double p0, double p1, double p2, double p3)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// There is no non-virtual branch, so the wrapped Java object's own easeIn runs.
			return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
		}

		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseInOut_DDDD));
			return cb_easeInOut_DDDD;
		}

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			var __this = Java.Lang.Object.GetObject<IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (p0, p1, p2, p3);
		}

		public unsafe double EaseInOut (double p0, double p1, double p2, double p3)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDD, __args);
		}

		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double, double, double, double, double> (n_EaseOut_DDDD));
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			var __this = Java.Lang.Object.GetObject<IEasing> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (p0, p1, p2, p3);
		}

		public unsafe double EaseOut (double p0, double p1, double p2, double p3)
		{
			// The ID is resolved against this instance's runtime class, not the interface.
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDD, __args);
		}
	}
}
