/*
 * Wraps the Java class it/norlarix/android/library/easing/Linear as a managed peer implementing
 * IEasing, with four methods that each pass four doubles to the Java object and return its double
 * result. A call from C# caches its JNI method ID on first use, packs the arguments into a JValue
 * array and invokes the Java method on Handle. Calls from Java into managed code go the other way:
 * the handler named in each Register attribute returns a delegate over a static n_ method, which
 * finds the managed object and calls its virtual method. The class handle, method IDs and
 * delegates are static, so every instance shares them.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	[Register ("it/norlarix/android/library/easing/Linear", DoNotGenerateAcw = true)]
	public class Linear : global::Java.Lang.Object, IEasing
	{
		/// <summary>
		/// Stays IntPtr.Zero until class_ref is first read, when JNIEnv.FindClass fills it in.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Because the field is passed by ref, FindClass looks the class up once and
				// returns the stored handle after that.
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/Linear", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base object which Java class and managed type this wrapper stands for; each
		/// method compares GetType() with ThresholdType to choose its call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Linear); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this peer
		/// takes over the JNI reference.
		/// </summary>
		protected Linear (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public Linear () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle may already be set, for example when the instance is being created from
			// the Java side, and then no second Java object is allocated.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the type that matches
			// GetType() rather than from Linear.
			if (GetType () != typeof (Linear)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and construction are split so that SetHandle binds this object to the new
			// Java instance before FinishCreateInstance runs its "()V" constructor.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Callback delegate and method ID for easeIn, both created once; each other method has its
		/// own pair.
		/// </summary>
		static Delegate cb_easeIn_DDDD;
		static IntPtr id_easeIn_DDDD;

		static Delegate GetEaseIn_DDDDHandler ()
		{
			if (cb_easeIn_DDDD == null)
				cb_easeIn_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseIn_DDDD);
			return cb_easeIn_DDDD;
		}

		static double n_EaseIn_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			// Java owns this reference, so DoNotTransfer is used; the virtual EaseIn call below
			// runs a managed override if one exists.
			var __this = global::Java.Lang.Object.GetObject<Linear> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseIn (time, start, end, duration);
		}

		/// <summary>
		/// "(DDDD)D" is the JNI descriptor for four double parameters and a double result; the
		/// third argument names the handler getter above.
		/// </summary>
		[Register ("easeIn", "(DDDD)D", "GetEaseIn_DDDDHandler")]
		public virtual double EaseIn (double time, double start, double end, double duration)
		{
			if (id_easeIn_DDDD == IntPtr.Zero)
				id_easeIn_DDDD = JNIEnv.GetMethodID (class_ref, "easeIn", "(DDDD)D");
			var __args = new JValue [] { new JValue (time), new JValue (start), new JValue (end), new JValue (duration) };
			// For an object whose type is exactly Linear, an ordinary virtual JNI call lets Java
			// dispatch to its own code.
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeIn_DDDD, __args);
			// For a managed subclass the call is nonvirtual against the Linear Java class, so a
			// base.EaseIn call from an override reaches the Java code instead of coming back into
			// the override; this method ID is looked up on every such call.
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

		static double n_EaseInOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = global::Java.Lang.Object.GetObject<Linear> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseInOut (time, start, end, duration);
		}

		[Register ("easeInOut", "(DDDD)D", "GetEaseInOut_DDDDHandler")]
		public virtual double EaseInOut (double time, double start, double end, double duration)
		{
			if (id_easeInOut_DDDD == IntPtr.Zero)
				id_easeInOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeInOut", "(DDDD)D");
			var __args = new JValue [] { new JValue (time), new JValue (start), new JValue (end), new JValue (duration) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeInOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeInOut", "(DDDD)D"), __args);
		}

		static Delegate cb_easeNone_DDDD;
		static IntPtr id_easeNone_DDDD;

		static Delegate GetEaseNone_DDDDHandler ()
		{
			if (cb_easeNone_DDDD == null)
				cb_easeNone_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseNone_DDDD);
			return cb_easeNone_DDDD;
		}

		static double n_EaseNone_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = global::Java.Lang.Object.GetObject<Linear> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseNone (time, start, end, duration);
		}

		[Register ("easeNone", "(DDDD)D", "GetEaseNone_DDDDHandler")]
		public virtual double EaseNone (double time, double start, double end, double duration)
		{
			if (id_easeNone_DDDD == IntPtr.Zero)
				id_easeNone_DDDD = JNIEnv.GetMethodID (class_ref, "easeNone", "(DDDD)D");
			var __args = new JValue [] { new JValue (time), new JValue (start), new JValue (end), new JValue (duration) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeNone_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeNone", "(DDDD)D"), __args);
		}

		static Delegate cb_easeOut_DDDD;
		static IntPtr id_easeOut_DDDD;

		static Delegate GetEaseOut_DDDDHandler ()
		{
			if (cb_easeOut_DDDD == null)
				cb_easeOut_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, double>) n_EaseOut_DDDD);
			return cb_easeOut_DDDD;
		}

		static double n_EaseOut_DDDD (IntPtr jnienv, IntPtr native__this, double time, double start, double end, double duration)
		{
			var __this = global::Java.Lang.Object.GetObject<Linear> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EaseOut (time, start, end, duration);
		}

		[Register ("easeOut", "(DDDD)D", "GetEaseOut_DDDDHandler")]
		public virtual double EaseOut (double time, double start, double end, double duration)
		{
			if (id_easeOut_DDDD == IntPtr.Zero)
				id_easeOut_DDDD = JNIEnv.GetMethodID (class_ref, "easeOut", "(DDDD)D");
			var __args = new JValue [] { new JValue (time), new JValue (start), new JValue (end), new JValue (duration) };
			if (GetType () == ThresholdType)
				return JNIEnv.CallDoubleMethod (Handle, id_easeOut_DDDD, __args);
			return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "easeOut", "(DDDD)D"), __args);
		}
	}
}
