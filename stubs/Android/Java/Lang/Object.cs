// Stand-in for Xamarin's Java.Lang.Object (Mono.Android): the managed peer of a Java object of the stand-in JVM (Jvm/).
// A peer made from managed code creates its Java object (an ACW) through JNIEnv; a Java object maps back to its one peer.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        static IntPtr java_class_handle;
        static IntPtr id_toString;

        public Object()
        {
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, "()V");
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object", ref java_class_handle);

        protected virtual Type ThresholdType => typeof(Object);

        // Takes over the reference as JNI does: the peer keeps a global reference of its own and releases a local one handed to it.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = transfer == JniHandleOwnership.TransferGlobalRef || value == IntPtr.Zero ? value : JNIEnv.NewGlobalRef(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(value);
            if (Handle != IntPtr.Zero)
                Jvm.Vm.Deref(Handle).Peer = this;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        // The Java object's peer, or a new one of the most derived managed type registered for its class (an interface's invoker
        // when no class is), which takes over the reference as transfer says.
        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var target = Jvm.Vm.Deref(handle);
            if (target.Peer != null)
            {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JNIEnv.DeleteLocalRef(handle);
                return target.Peer;
            }
            Type peerType = null;
            for (var cls = target.Class; peerType == null && cls != null; cls = cls.Super)
                peerType = TypeManager.GetJavaToManagedTypes(cls.Name).FirstOrDefault(type.IsAssignableFrom);
            if (peerType == null && type.IsInterface)
                peerType = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>(false).Connector.Replace('/', '+'), true);
            return (IJavaObject)Activator.CreateInstance(peerType ?? type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        public override string ToString()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID(JNIEnv.FindClass("java/lang/Object", ref java_class_handle), "toString", "()Ljava/lang/String;");
            return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_toString), JniHandleOwnership.TransferLocalRef);
        }

        public static implicit operator Object(int value)
        {
            return new Integer(value);
        }

        public void Dispose()
        {
            Dispose(true);
            if (Handle != IntPtr.Zero)
            {
                Jvm.Vm.Deref(Handle).Peer = null;
                JNIEnv.DeleteGlobalRef(Handle);
                Handle = IntPtr.Zero;
            }
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
