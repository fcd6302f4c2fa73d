// Stand-in for Xamarin's Android.Runtime.JValue (Mono.Android): one JNI argument slot.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    /// <summary>
    /// Mono.Android's JValue also takes bool, sbyte, char, short and float; this one does not.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(int value) : this()
        {
            i = value;
        }

        public JValue(long value) : this()
        {
            j = value;
        }

        public JValue(double value) : this()
        {
            d = value;
        }

        public JValue(IntPtr value) : this()
        {
            l = value;
        }

        public JValue(IJavaObject value) : this()
        {
            l = value == null ? IntPtr.Zero : value.Handle;
        }
    }
}
