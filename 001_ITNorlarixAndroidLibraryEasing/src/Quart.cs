/*
 * Wraps the Java class it/norlarix/android/library/easing/Quart as an IEasing peer with three
 * methods, EaseIn, EaseInOut and EaseOut, each taking t, b, c and d and returning the double the
 * Java side gives back. Static fields cache the class handle, each method ID and each callback
 * delegate on first use, and every instance shares them; the constructor must bind a Java object
 * first, because each call uses Handle.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[Register ("it/norlarix/android/library/easing/Quart", DoNotGenerateAcw = true)]
	public class Quart : global::Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Zero until class_ref calls FindClass; that call then stores the handle here for later
		/// reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/Quart", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify Quart to the base object and choose between
		/// virtual and nonvirtual calls below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Quart); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether this peer owns it.
		/// </summary>
		protected Quart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public Quart () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a Java instance is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created from the Java type registered for GetType(), so they do not
			// become plain Quart objects.
			if (GetType () != typeof (Quart)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The "<init>" method ID is fetched once and kept in id_ctor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		static Delegate cb_easeIn_DDDD;
		static IntPtr id_easeIn_DDDD;

		/// <summary>
		/// Builds the JNI delegate for n_EaseIn_DDDD on the first request and reuses it afterwards.
		/// </summary>
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		/// <summary>
		/// Java calls into managed code here; the virtual EaseIn call lets a managed override
		/// handle the request.
		/// </summary>
		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			var __this = global::Java.Lang.Object.GetObject<Quart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (t, b, c, d);
		}

		/// <summary>
		/// The third Register argument is the name of the handler getter that Java calls use to
		/// reach managed code.
		/// </summary>
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual double EaseIn (double t, double b, double c, double d)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			var __args = new JValue [] { new JValue (t), new JValue (b), new JValue (c), new JValue (d) };
			// Virtual JNI dispatch is used only when the runtime type is exactly Quart.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
			// Otherwise the call targets Quart's own Java method nonvirtually, so a base call from
			// a subclass override runs the Java code instead of recursing; this method ID is
			// looked up on every call.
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
			var __this = global::Java.Lang.Object.GetObject<Quart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			var __this = global::Java.Lang.Object.GetObject<Quart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (t, b, c, d);
		}

		/// <summary>
		/// Same steps as EaseIn, bound to the Java method easeOut and its own cached ID.
		/// </summary>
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
