// Stand-in for Xamarin's Java.Lang.ICharSequence (Mono.Android): a Java char sequence; its text is its ToString().
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/CharSequence", "", "")]
    public interface ICharSequence : IJavaObject
    {
    }
}
