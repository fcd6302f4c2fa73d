/*
 * Holds the image view and category name view of one gallery tile, looked up once by id so
 * GalleryCategoryAdapter can fill them on each bind.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace SybeZa.Android.AdpterComponant
{
    public class GalleryPhotoViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; set; }
        public TextView txtCategoryName { get; set; }
        public GalleryPhotoViewHolder(View itemview) : base(itemview)
        {
            Image = itemview.FindViewById<ImageView>(Resource.Id.grdiview);
            txtCategoryName = itemview.FindViewById<TextView>(Resource.Id.txtCategoryname);
        }
    }
}
