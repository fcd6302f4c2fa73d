// Stand-in for Android.Widget.LayoutRules (Mono.Android): the RelativeLayout rules (verbs) the app sets.
namespace Android.Widget
{
    public enum LayoutRules
    {
        AlignParentLeft = 9,
        AlignParentRight = 11,
    }
}
