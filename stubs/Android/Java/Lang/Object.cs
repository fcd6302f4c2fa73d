// Stand-in for Xamarin's Java.Lang.Object (Mono.Android): the managed peer of a Java object.
// A peer created from managed code gets a handle of its own; a handle maps back to its peer.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        static long lastHandle;
        static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();

        public Object()
        {
            SetHandle(NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            lock (peers)
            {
                if (Handle != IntPtr.Zero && peers.TryGetValue(Handle, out var old) && old == this)
                    peers.Remove(Handle);
                Handle = value;
                if (value != IntPtr.Zero)
                    peers[value] = this;
            }
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (peers)
            {
                return peers.TryGetValue(handle, out var peer) ? peer as T : null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
