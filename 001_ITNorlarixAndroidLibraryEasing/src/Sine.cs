/*
 * Wraps the Java class it/norlarix/android/library/easing/Sine so that C# code can build one and
 * run its easeIn, easeInOut and easeOut methods through JNI, and so that Java can reach C#
 * overrides. Construction creates a Java object, unless one is already bound, and attaches it to
 * this wrapper. Each public method places its four doubles in a JValue array and calls Java by a
 * method ID cached in a static field. The n_ methods receive calls from Java, find the C# peer and
 * forward to the matching virtual method.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing {
	// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Sine']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/Sine", DoNotGenerateAcw=true)]
	public class Sine : global::Java.Lang.Object, global::IT.Norlarix.Android.Library.Easing.IEasing {
		/// <summary>
		/// Set by JNIEnv.FindClass the first time class_ref is read, then reused by every instance
		/// and method of Sine.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/Sine", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class whose own method bodies run when a C# subclass calls through to
		/// Sine's implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method to tell an exact Sine from a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Sine); }
		}

		/// <summary>
		/// Attaches to an existing Java reference without creating a Java object; transfer says
		/// whether that reference now belongs to this wrapper.
		/// </summary>
		protected Sine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Sine']/constructor[@name='Sine' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Sine () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already present means the Java side exists, so the constructor
			// leaves it as it is.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass is created from its own Java type by JNI signature, so the cached Sine
			// constructor ID does not apply to it.
			if (GetType () != typeof (Sine)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// SetHandle adopts the local reference from StartCreateInstance before
			// FinishCreateInstance runs the Java constructor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate built over n_EaseIn_DDDD so that each request returns the same
		/// reachable instance.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
#pragma warning restore 0169

		static IntPtr id_easeIn_DDDD;
		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		/// <summary>
		/// Entry point for Java's easeIn: it looks up the C# peer without owning the reference and
		/// calls the virtual EaseIn.
		/// </summary>
		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			global::IT.Norlarix.Android.Library.Easing.Sine __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Sine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (t, b, c, d);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Sine']/method[@name='easeIn' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual unsafe double EaseIn (double t, double b, double c, double d)
		{
			// Resolved once against Sine's class; only the exact-type branch uses it.
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");

			// The four values are stored in parameter order to match "(DDDD)D".
			var __args = stackalloc JValue [4];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);

			// Example: for a subclass whose override calls base.EaseIn, GetType() differs from
			// Sine, so Sine's Java easeIn runs nonvirtually instead of bouncing back into the
			// override; the ID here is looked up on each call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeIn_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeIn", "(DDDD)D"), __args);
		}

#pragma warning disable 0169
		static Delegate cb_easeInOut_DDDD;
#pragma warning restore 0169

		static IntPtr id_easeInOut_DDDD;
		/// <summary>
		/// Builds the easeInOut delegate once and returns the cached one on later requests.
		/// </summary>
		static Delegate GetEaseInOut_DDDDHandler ()
		{
			if (cb_easeInOut_DDDD == null)
				cb_easeInOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseInOut_DDDD);
			return cb_easeInOut_DDDD;
		}

		/// <summary>
		/// Forwards a Java easeInOut call to the C# peer's virtual EaseInOut.
		/// </summary>
		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			global::IT.Norlarix.Android.Library.Easing.Sine __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Sine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (t, b, c, d);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Sine']/method[@name='easeInOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual unsafe double EaseInOut (double t, double b, double c, double d)
		{
			// Cached separately because a JNI method ID belongs to one name and signature.
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");

			var __args = stackalloc JValue [4];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);

			// The exact type dispatches virtually; subclasses call Sine's easeInOut nonvirtually
			// to avoid recursion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeInOut_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

#pragma warning disable 0169
		static Delegate cb_easeOut_DDDD;
#pragma warning restore 0169

		static IntPtr id_easeOut_DDDD;
		/// <summary>
		/// Lazily wraps n_EaseOut_DDDD and keeps the delegate in cb_easeOut_DDDD.
		/// </summary>
		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		/// <summary>
		/// Receives Java's easeOut call and runs the C# peer's virtual EaseOut.
		/// </summary>
		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double t, double b, double c, double d)
		{
			global::IT.Norlarix.Android.Library.Easing.Sine __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.Sine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (t, b, c, d);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='Sine']/method[@name='easeOut' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual unsafe double EaseOut (double t, double b, double c, double d)
		{
			// The easeOut ID is fetched on the first exact-type call and reused afterwards.
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");

			var __args = stackalloc JValue [4];
			__args [0] = new JValue (t);
			__args [1] = new JValue (b);
			__args [2] = new JValue (c);
			__args [3] = new JValue (d);

			// As in EaseIn, a subclass goes through the nonvirtual path so that Sine's Java
			// easeOut computes the result.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod  (Handle, id_easeOut_DDDD, __args);
			else
				return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}

	}
}
