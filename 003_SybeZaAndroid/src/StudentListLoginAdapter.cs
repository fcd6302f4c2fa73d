/*
 * A BaseAdapter over a caller's list of Login records. It reuses recycled row views, sets each
 * row's name and class, and loads each photo through Picasso.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using SybeZa.Android.Model;

namespace SybeZa.Android
{
    /// <summary>
    /// One row per child of the signed-in parent: photo, name and class.
    /// </summary>
    public class StudentListLoginAdapter : BaseAdapter<Login>
    {
        Activity context;
        List<Login> list;

        public StudentListLoginAdapter(Activity _context, List<Login> _list)
        {
            context = _context;
            // The list is kept by reference, not copied.
            list = _list;
        }

        public override Login this[int position] => list[position];

        public override int Count => list.Count;

        public override long GetItemId(int position)
        {
            // The row id is just the position, so ids do not follow items if the list is
            // reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is refilled in place; every field is set below, so no value from an
            // earlier row lingers.
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.StudentListLoginRow, parent, false);
            Login item = list[position];
            // The person drawable shows while the photo loads and stays if loading fails.
            Picasso.With(context).Load(item.profilePicURL).Placeholder(Resource.Drawable.person).Error(Resource.Drawable.person).Into(view.FindViewById<ImageView>(Resource.Id.imgambikacatalog1));
            view.FindViewById<TextView>(Resource.Id.txtStudentName).Text = item.NameDisplayLabel;
            view.FindViewById<TextView>(Resource.Id.txtClassName).Text = item.DisplayLabel;
            return view;
        }
    }
}
