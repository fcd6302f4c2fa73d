/*
 * Wraps a Java easing class and its nested types so that C# code can create an easing manager with
 * a callback, start it with a value range, a duration and an optional delay, and stop it. Every
 * wrapper finds its Java class through JNI on first use and keeps the handle in a static field.
 * Method and field IDs are cached the same way, in fields that stay zero until the first call that
 * needs them. The Java side reports back through the IEasingCallback interface. When that
 * interface is backed by a Java object, IEasingCallbackInvoker forwards each call across JNI; its
 * n_ methods carry calls from Java into managed code. Ticker and TickerStart wrap nested Java
 * Runnable classes, and EaseType exposes the Java enum constants and its valueOf and values
 * methods.
 */
using System;
using Android.Runtime;

namespace IT.Norlarix.Android.Library.Easing
{
	// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager']"
	[global::Android.Runtime.Register ("it/norlarix/android/library/easing/EasingManager", DoNotGenerateAcw=true)]
	public sealed class EasingManager : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class reference. FindClass fills it through the ref argument on the first
		/// call and reuses it afterwards; it stays zero until class_ref is first read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in EasingManager resolves against this class reference, so the
		/// class is loaded on the first construction or call rather than when the type loads.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("it/norlarix/android/library/easing/EasingManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for. The base uses them to choose between virtual
		/// and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EasingManager); }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java instance. The transfer
		/// argument decides whether the wrapper takes over the reference or leaves it with the
		/// caller.
		/// </summary>
		internal EasingManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the ID of the Java constructor that takes an EasingCallback. Only the direct
		/// construction path below fills it.
		/// </summary>
		static IntPtr id_ctor_Lit_norlarix_android_library_easing_EasingManager_EasingCallback_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager']/constructor[@name='EasingManager' and count(parameter)=1 and parameter[1][@type='it.norlarix.android.library.easing.EasingManager.EasingCallback']]"
		[Register (".ctor", "(Lit/norlarix/android/library/easing/EasingManager$EasingCallback;)V", "")]
		public unsafe EasingManager (global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already has a handle, a Java peer exists for this managed
			// object, for example when Java created it first. Returning here avoids creating a
			// second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer lives on the stack only for this constructor call.
			// JValue(callback) carries the Java handle of the callback object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			// When a managed subclass is being built, the instance is created from the runtime
			// type and a signature string. This runs the constructor of that subclass's Java peer
			// instead of the one on EasingManager.
			if (GetType () != typeof (EasingManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lit/norlarix/android/library/easing/EasingManager$EasingCallback;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance completes the construction begun by StartCreateInstance.
				// Both calls must pass the same signature and arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Lit/norlarix/android/library/easing/EasingManager$EasingCallback;)V", __args);
				return;
			}

			// Direct path for exactly EasingManager. The constructor ID is looked up once and
			// reused by later constructions.
			if (id_ctor_Lit_norlarix_android_library_easing_EasingManager_EasingCallback_ == IntPtr.Zero)
				id_ctor_Lit_norlarix_android_library_easing_EasingManager_EasingCallback_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lit/norlarix/android/library/easing/EasingManager$EasingCallback;)V");
			// TransferLocalRef makes the wrapper take over the local reference that
			// StartCreateInstance returns.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lit_norlarix_android_library_easing_EasingManager_EasingCallback_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lit_norlarix_android_library_easing_EasingManager_EasingCallback_, __args);
		}

		/// <summary>
		/// Caches the method ID for the five-argument start overload. Its signature ends in DDI:
		/// two doubles, then an int.
		/// </summary>
		static IntPtr id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDI;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager']/method[@name='start' and count(parameter)=5 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='it.norlarix.android.library.easing.EasingManager.EaseType'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='int']]"
		[Register ("start", "(Ljava/lang/Class;Lit/norlarix/android/library/easing/EasingManager$EaseType;DDI)V", "")]
		public unsafe void Start (global::Java.Lang.Class clazz, global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType type, double fromValue, double endValue, int durationMillis)
		{
			if (id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDI == IntPtr.Zero)
				id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDI = JNIEnv.GetMethodID (class_ref, "start", "(Ljava/lang/Class;Lit/norlarix/android/library/easing/EasingManager$EaseType;DDI)V");
			// The slots must follow the JNI signature order: Class, EaseType, fromValue, endValue,
			// durationMillis. The object arguments are passed as their Java handles.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (clazz);
			__args [1] = new JValue (type);
			__args [2] = new JValue (fromValue);
			__args [3] = new JValue (endValue);
			__args [4] = new JValue (durationMillis);
			// CallVoidMethod dispatches virtually on the Java instance behind Handle. The managed
			// method returns nothing.
			JNIEnv.CallVoidMethod  (Handle, id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDI, __args);
		}

		/// <summary>
		/// Caches the ID of the six-argument overload. Its signature ends in DDIJ, so the extra
		/// delayMillis argument is a Java long.
		/// </summary>
		static IntPtr id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDIJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager']/method[@name='start' and count(parameter)=6 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='it.norlarix.android.library.easing.EasingManager.EaseType'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='int'] and parameter[6][@type='long']]"
		[Register ("start", "(Ljava/lang/Class;Lit/norlarix/android/library/easing/EasingManager$EaseType;DDIJ)V", "")]
		public unsafe void Start (global::Java.Lang.Class clazz, global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType type, double fromValue, double endValue, int durationMillis, long delayMillis)
		{
			if (id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDIJ == IntPtr.Zero)
				id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDIJ = JNIEnv.GetMethodID (class_ref, "start", "(Ljava/lang/Class;Lit/norlarix/android/library/easing/EasingManager$EaseType;DDIJ)V");
			// For example, Start(cls, EaseType.EaseOut, 0, 100, 300, 50) fills the six slots as
			// cls, EaseOut, 0.0, 100.0, 300 and 50L, in that order.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (clazz);
			__args [1] = new JValue (type);
			__args [2] = new JValue (fromValue);
			__args [3] = new JValue (endValue);
			__args [4] = new JValue (durationMillis);
			__args [5] = new JValue (delayMillis);
			JNIEnv.CallVoidMethod  (Handle, id_start_Ljava_lang_Class_Lit_norlarix_android_library_easing_EasingManager_EaseType_DDIJ, __args);
		}

		/// <summary>
		/// Caches the ID of the no-argument stop method. Stop passes no argument buffer.
		/// </summary>
		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stop);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.Ticker']"
		[global::Android.Runtime.Register ("it/norlarix/android/library/easing/EasingManager$Ticker", DoNotGenerateAcw=true)]
		public class Ticker : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// The class handle is kept separately for Ticker. Its class_ref hides the outer one,
			/// so method IDs here resolve against the nested Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("it/norlarix/android/library/easing/EasingManager$Ticker", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Ticker); }
			}

			/// <summary>
			/// The only constructor is protected and adopts an existing handle. Managed code gets
			/// Ticker instances only by wrapping Java objects or through subclasses.
			/// </summary>
			protected Ticker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the delegate that GetRunHandler creates once.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on Run names this method. The runtime calls it when it
			/// registers a managed override of run, so that Java calls to run() reach n_Run.
			/// </summary>
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Entry point from Java into managed code. It finds the managed peer for native__this
			/// without taking over the reference, then calls the virtual Run, so an override runs.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::IT.Norlarix.Android.Library.Easing.EasingManager.Ticker __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.Ticker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.Ticker']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// For an exact Ticker, a virtual Java call is used. For a managed subclass the
				// virtual call would route back into the override, so the code calls the Java base
				// run non-virtually on ThresholdClass instead. This lets base.Run() in an override
				// reach Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.TickerStart']"
		[global::Android.Runtime.Register ("it/norlarix/android/library/easing/EasingManager$TickerStart", DoNotGenerateAcw=true)]
		public class TickerStart : global::Java.Lang.Object, global::Java.Lang.IRunnable {

			/// <summary>
			/// The class handle for TickerStart works the same way as Ticker's.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("it/norlarix/android/library/easing/EasingManager$TickerStart", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TickerStart); }
			}

			protected TickerStart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the constructor ID. Its signature takes the enclosing EasingManager and a
			/// double.
			/// </summary>
			static IntPtr id_ctor_Lit_norlarix_android_library_easing_EasingManager_D;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.TickerStart']/constructor[@name='EasingManager.TickerStart' and count(parameter)=2 and parameter[1][@type='it.norlarix.android.library.easing.EasingManager'] and parameter[2][@type='double']]"
			[Register (".ctor", "(Lit/norlarix/android/library/easing/EasingManager;D)V", "")]
			public unsafe TickerStart (global::IT.Norlarix.Android.Library.Easing.EasingManager __self, double value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in EasingManager's constructor, an existing peer stops a second Java instance
				// from being created.
				if (Handle != IntPtr.Zero)
					return;

				// The first slot holds the outer instance, as Java inner-class constructors
				// require. The second holds value.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (__self);
				__args [1] = new JValue (value);
				// For a subclass, the JNI signature is built from the declaring type's JNI name,
				// because the first constructor argument is the enclosing EasingManager instance.
				// With EasingManager as the declaring type, the string reads
				// "(Lit/norlarix/android/library/easing/EasingManager;D)V".
				if (GetType () != typeof (TickerStart)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";D)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";D)V", __args);
					return;
				}

				// Direct path for exactly TickerStart. It uses the fixed signature and the cached
				// constructor ID.
				if (id_ctor_Lit_norlarix_android_library_easing_EasingManager_D == IntPtr.Zero)
					id_ctor_Lit_norlarix_android_library_easing_EasingManager_D = JNIEnv.GetMethodID (class_ref, "<init>", "(Lit/norlarix/android/library/easing/EasingManager;D)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lit_norlarix_android_library_easing_EasingManager_D, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lit_norlarix_android_library_easing_EasingManager_D, __args);
			}

			/// <summary>
			/// Holds the run delegate, with the same lazy creation as in Ticker.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Carries a Java call to run() into the managed Run of the matching peer.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::IT.Norlarix.Android.Library.Easing.EasingManager.TickerStart __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.TickerStart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.TickerStart']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// Uses the same dispatch rule as Ticker.Run: non-virtual for subclasses, so
				// overrides can call down into Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']"
		[global::Android.Runtime.Register ("it/norlarix/android/library/easing/EasingManager$EaseType", DoNotGenerateAcw=true)]
		public sealed class EaseType : global::Java.Lang.Enum {

			/// <summary>
			/// Caches the static field ID of the EaseIn constant. It is resolved once through
			/// class_ref.
			/// </summary>
			static IntPtr EaseIn_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/field[@name='EaseIn']"
			[Register ("EaseIn")]
			public static global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType EaseIn {
				get {
					// Each read fetches the static field again. GetObject takes over the new local
					// reference and returns a managed EaseType for it.
					if (EaseIn_jfieldId == IntPtr.Zero)
						EaseIn_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EaseIn", "Lit/norlarix/android/library/easing/EasingManager$EaseType;");
					return global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType> (JNIEnv.GetStaticObjectField (class_ref, EaseIn_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The field ID cache for EaseInOut follows the same pattern as EaseIn.
			/// </summary>
			static IntPtr EaseInOut_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/field[@name='EaseInOut']"
			[Register ("EaseInOut")]
			public static global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType EaseInOut {
				get {
					if (EaseInOut_jfieldId == IntPtr.Zero)
						EaseInOut_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EaseInOut", "Lit/norlarix/android/library/easing/EasingManager$EaseType;");
					return global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType> (JNIEnv.GetStaticObjectField (class_ref, EaseInOut_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The field ID cache for EaseNone follows the same pattern as EaseIn.
			/// </summary>
			static IntPtr EaseNone_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/field[@name='EaseNone']"
			[Register ("EaseNone")]
			public static global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType EaseNone {
				get {
					if (EaseNone_jfieldId == IntPtr.Zero)
						EaseNone_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EaseNone", "Lit/norlarix/android/library/easing/EasingManager$EaseType;");
					return global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType> (JNIEnv.GetStaticObjectField (class_ref, EaseNone_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The field ID cache for EaseOut follows the same pattern as EaseIn.
			/// </summary>
			static IntPtr EaseOut_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/field[@name='EaseOut']"
			[Register ("EaseOut")]
			public static global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType EaseOut {
				get {
					if (EaseOut_jfieldId == IntPtr.Zero)
						EaseOut_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EaseOut", "Lit/norlarix/android/library/easing/EasingManager$EaseType;");
					return global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType> (JNIEnv.GetStaticObjectField (class_ref, EaseOut_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The four constant getters above use this class reference, so the first of them that
			/// is read also loads the Java enum class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("it/norlarix/android/library/easing/EasingManager$EaseType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (EaseType); }
			}

			/// <summary>
			/// The constructor is internal, so EaseType values come only from the Java constants,
			/// valueOf or values, never from new.
			/// </summary>
			internal EaseType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lit/norlarix/android/library/easing/EasingManager$EaseType;", "")]
			public static unsafe global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType ValueOf (string name)
			{
				// Resolves the static valueOf method once. The lookup uses GetStaticMethodID
				// because there is no instance.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lit/norlarix/android/library/easing/EasingManager$EaseType;");
				// The managed string is copied into a new Java string, which is a local reference.
				// The finally block frees it whether the call returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_name);
					// The returned Java reference is handed to GetObject. A name that matches no
					// constant makes Java's valueOf throw, so no value is returned.
					var __rsval = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __rsval;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/class[@name='EasingManager.EaseType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lit/norlarix/android/library/easing/EasingManager$EaseType;", "")]
			public static unsafe global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType[] Values ()
			{
				// Resolves the static values method once.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lit/norlarix/android/library/easing/EasingManager$EaseType;");
				// GetArray turns the returned Java array into a managed EaseType[] and takes over
				// the array's local reference.
				return (global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::IT.Norlarix.Android.Library.Easing.EasingManager.EaseType));
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='EasingManager.EasingCallback']"
		[Register ("it/norlarix/android/library/easing/EasingManager$EasingCallback", "", "IT.Norlarix.Android.Library.Easing.EasingManager/IEasingCallbackInvoker")]
		public interface IEasingCallback : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='EasingManager.EasingCallback']/method[@name='onEasingFinished' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("onEasingFinished", "(D)V", "GetOnEasingFinished_DHandler:IT.Norlarix.Android.Library.Easing.EasingManager/IEasingCallbackInvoker, Naxam.Norlarix.Easing.Droid")]
			void OnEasingFinished (double p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='EasingManager.EasingCallback']/method[@name='onEasingStarted' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("onEasingStarted", "(D)V", "GetOnEasingStarted_DHandler:IT.Norlarix.Android.Library.Easing.EasingManager/IEasingCallbackInvoker, Naxam.Norlarix.Easing.Droid")]
			void OnEasingStarted (double p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='it.norlarix.android.library.easing']/interface[@name='EasingManager.EasingCallback']/method[@name='onEasingValueChanged' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
			[Register ("onEasingValueChanged", "(DD)V", "GetOnEasingValueChanged_DDHandler:IT.Norlarix.Android.Library.Easing.EasingManager/IEasingCallbackInvoker, Naxam.Norlarix.Easing.Droid")]
			void OnEasingValueChanged (double p0, double p1);

		}

		/// <summary>
		/// This class carries the same Java name as the interface. The interface's Register
		/// attribute names it as the invoker, so the runtime can present a Java EasingCallback
		/// object as IEasingCallback.
		/// </summary>
		[global::Android.Runtime.Register ("it/norlarix/android/library/easing/EasingManager$EasingCallback", DoNotGenerateAcw=true)]
		internal class IEasingCallbackInvoker : global::Java.Lang.Object, IEasingCallback {

			/// <summary>
			/// Holds the interface class, found once when the type initializes. Validate checks
			/// every wrapped handle against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("it/norlarix/android/library/easing/EasingManager$EasingCallback");

			/// <summary>
			/// Holds a per-instance global reference to the concrete class of the wrapped object.
			/// The method IDs below are resolved against it, and Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed IEasingCallback for a handle, using the given ownership
			/// transfer.
			/// </summary>
			public static IEasingCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEasingCallback> (handle, transfer);
			}

			/// <summary>
			/// This runs before the base constructor takes the handle. A handle whose object does
			/// not implement EasingCallback raises InvalidCastException, and the message includes
			/// the object's real class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "it.norlarix.android.library.easing.EasingManager.EasingCallback"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted once. Zeroing it afterwards means a second
			/// Dispose skips the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid briefly. It is promoted
			/// to a global reference before the local one is deleted.
			/// </summary>
			public IEasingCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// ThresholdClass is the concrete class of this instance rather than a shared static,
			/// because each wrapped object may be of a different class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IEasingCallbackInvoker); }
			}

			/// <summary>
			/// Holds the Java-to-managed delegate for onEasingFinished. The handler name in the
			/// interface's Register attribute points to the getter below.
			/// </summary>
			static Delegate cb_onEasingFinished_D;
#pragma warning disable 0169
			static Delegate GetOnEasingFinished_DHandler ()
			{
				if (cb_onEasingFinished_D == null)
					cb_onEasingFinished_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnEasingFinished_D);
				return cb_onEasingFinished_D;
			}

			/// <summary>
			/// Finds the managed IEasingCallback behind native__this without taking over the
			/// reference, and passes p0 on unchanged.
			/// </summary>
			static void n_OnEasingFinished_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEasingFinished (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is an instance field, not a static, because it is resolved against
			/// this instance's class_ref, which can differ between instances.
			/// </summary>
			IntPtr id_onEasingFinished_D;
			public unsafe void OnEasingFinished (double p0)
			{
				if (id_onEasingFinished_D == IntPtr.Zero)
					id_onEasingFinished_D = JNIEnv.GetMethodID (class_ref, "onEasingFinished", "(D)V");
				// Calls the Java onEasingFinished on the wrapped object, passing the double in a
				// one-slot buffer.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onEasingFinished_D, __args);
			}

			/// <summary>
			/// Holds the delegate for onEasingStarted, created on first request as with
			/// onEasingFinished.
			/// </summary>
			static Delegate cb_onEasingStarted_D;
#pragma warning disable 0169
			static Delegate GetOnEasingStarted_DHandler ()
			{
				if (cb_onEasingStarted_D == null)
					cb_onEasingStarted_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnEasingStarted_D);
				return cb_onEasingStarted_D;
			}

			static void n_OnEasingStarted_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEasingStarted (p0);
			}
#pragma warning restore 0169

			IntPtr id_onEasingStarted_D;
			/// <summary>
			/// Calls the Java onEasingStarted with p0 through the per-instance method ID.
			/// </summary>
			public unsafe void OnEasingStarted (double p0)
			{
				if (id_onEasingStarted_D == IntPtr.Zero)
					id_onEasingStarted_D = JNIEnv.GetMethodID (class_ref, "onEasingStarted", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onEasingStarted_D, __args);
			}

			/// <summary>
			/// Holds the delegate for the two-double onEasingValueChanged handler.
			/// </summary>
			static Delegate cb_onEasingValueChanged_DD;
#pragma warning disable 0169
			static Delegate GetOnEasingValueChanged_DDHandler ()
			{
				if (cb_onEasingValueChanged_DD == null)
					cb_onEasingValueChanged_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_OnEasingValueChanged_DD);
				return cb_onEasingValueChanged_DD;
			}

			/// <summary>
			/// Passes both doubles to the managed implementation in the same order Java sent them.
			/// </summary>
			static void n_OnEasingValueChanged_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
			{
				global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback __this = global::Java.Lang.Object.GetObject<global::IT.Norlarix.Android.Library.Easing.EasingManager.IEasingCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEasingValueChanged (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onEasingValueChanged_DD;
			public unsafe void OnEasingValueChanged (double p0, double p1)
			{
				if (id_onEasingValueChanged_DD == IntPtr.Zero)
					id_onEasingValueChanged_DD = JNIEnv.GetMethodID (class_ref, "onEasingValueChanged", "(DD)V");
				// The slots keep the p0, p1 order of the (DD)V signature. Swapping them would swap
				// the values the Java side receives.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onEasingValueChanged_DD, __args);
			}

		}
	}
}
