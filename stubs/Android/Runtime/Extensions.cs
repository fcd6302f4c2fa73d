// Stand-in for Xamarin's Android.Runtime.Extensions (Mono.Android): JavaCast, here a plain cast since every stand-in peer is its own managed type.
namespace Android.Runtime
{
    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return (TResult)instance;
        }
    }
}
