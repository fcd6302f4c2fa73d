/*
 * Caches one student row's photo, name, roll number and attendance checkbox from an inflated item
 * view. ClasswiseStudentAdapter sets these and attaches a fresh check listener on every bind. Any
 * id missing from the row layout leaves its property null, and the adapter's first use of it would
 * throw.
 */
using Refractored.Controls;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.App;

namespace SybeZa.Android.AdpterComponant.Teacher
{
   public class ClasswiseStudenHolder:RecyclerView.ViewHolder
    {
        public CircleImageView img_student { get; set; }
        public TextView txt_student_name { get; set; }
        public TextView txt_roll_no { get; set; }
        public CheckBox checkbox_attendance { get; set; }

        public ClasswiseStudenHolder(View itemview):base(itemview)
        {

            checkbox_attendance = itemview.FindViewById<CheckBox>(Resource.Id.checkbox_attendance);
            img_student = itemview.FindViewById<CircleImageView>(Resource.Id.img_student);
            txt_student_name = itemview.FindViewById<TextView>(Resource.Id.txt_student_name);
            txt_roll_no = itemview.FindViewById<TextView>(Resource.Id.txt_roll_no);
        }

       
    }
}
