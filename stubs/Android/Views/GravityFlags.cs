// Stand-in for Android.Views.GravityFlags (Mono.Android): where a view sits in its cell.
using System;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        Left = 3,
        Right = 5,
    }
}
