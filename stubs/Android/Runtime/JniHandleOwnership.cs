// Stand-in for Xamarin's Android.Runtime (Mono.Android): how a wrapper takes over a JNI reference.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}
