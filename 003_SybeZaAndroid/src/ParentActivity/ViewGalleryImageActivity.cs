using Android.App;

namespace SybeZa.Android.ParentActivity
{
    /// <summary>
    /// The tapped gallery photo, which NewGallryAdapter hands over in AndroidStorage.mediaFile,
    /// shown zoomable as ImageviewActivity shows it.
    /// </summary>
    [Activity(Label = "ViewGalleryImageActivity")]
    public class ViewGalleryImageActivity : ImageviewActivity
    {
    }
}
