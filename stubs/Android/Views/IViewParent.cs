// Stand-in for Android.Views.IViewParent (Mono.Android): what a view's Parent is.
namespace Android.Views
{
    public interface IViewParent
    {
        IViewParent Parent { get; }
    }
}
