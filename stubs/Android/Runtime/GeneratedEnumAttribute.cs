// Stand-in for Xamarin's Android.Runtime.GeneratedEnumAttribute (Mono.Android): marks a parameter or return of a generated enum type.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
