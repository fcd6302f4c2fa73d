/*
 * Shows a class's students for attendance as checkbox rows, each with a photo, a name and a roll
 * number. Each bind attaches a new MyListener for the row's position; it writes ticks into the
 * student item through setChecked and tracks ticked positions in a shared map. The row's tick is
 * then restored from the item's own IsChecked flag. GetListofStudent hands back that same list so
 * the ticks can be read out. setStudentList swaps in a new list and asks the RecyclerView to
 * rebind every row.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Refractored.Controls;
using Square.Picasso;
using SybeZa.Android.Model;
using static Android.Support.V7.Widget.RecyclerView;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class TeacherStudListAdapter : RecyclerView.Adapter
    {
        global::Android.App.Activity context;
        List<GET_TEACHER_STUD> list;
        Dictionary<int, bool> map = new Dictionary<int, bool>();

        public TeacherStudListAdapter(global::Android.App.Activity _context, List<GET_TEACHER_STUD> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override int ItemCount
        {
            get
            {
                return list.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            TeacherwiseStudenHolder VH = holder as TeacherwiseStudenHolder;
            VH.img_student.SetImageResource(list[position].StudentId);
            VH.txt_student_name.Text = list[position].NameDisplayLabel;
            VH.txt_roll_no.Text = list[position].RollNo;
            GET_TEACHER_STUD student = list[position];
            if (!(student.UploadImagePath == "") && student.UploadImagePath != null)
            {

                Picasso.With(context).Load("http://" + student.UploadImagePath).Fit().Placeholder(Resource.Drawable.procees).Into(VH.img_student);
            }
            else
            {
                VH.img_student.SetImageResource(Resource.Drawable.borderCircle);
            }


            // The new listener must be attached before Checked is set below. Setting Checked fires
            // the attached listener, and a recycled holder would otherwise still hold the previous
            // row's listener, so the previous student's flag would be changed instead of this
            // one's.
            VH.checkbox_attendance.SetOnCheckedChangeListener(new MyListener(map, position, list));
            // The map holds positions only. Both branches take the tick from the item's IsChecked,
            // so that flag alone decides the checkbox state.
            if (map != null && map.ContainsKey(position))
            {
                if (list[position].IsChecked() == true)
                {
                    VH.checkbox_attendance.Checked = true;
                }
                else
                {
                    VH.checkbox_attendance.Checked = false;
                }
            }
            else
            {
                if (list[position].IsChecked() == true)
                {
                    VH.checkbox_attendance.Checked = true;
                }
                else
                {
                    VH.checkbox_attendance.Checked = false;
                }
            }
        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.StudentListViewer, parent, false);

            TeacherwiseStudenHolder pvh = new TeacherwiseStudenHolder(itemView);
            return pvh;
        }

        /// <summary>
        /// Returns the live list, so each student's IsChecked reflects every tick and untick made
        /// in the rows.
        /// </summary>
        public List<GET_TEACHER_STUD> GetListofStudent()
        {
            return list;
        }

        /// <summary>
        /// The position map is kept as it is, but rebinding takes each tick from the new items'
        /// IsChecked. Listeners created from then on use the new list.
        /// </summary>
        public void setStudentList(List<GET_TEACHER_STUD> list)
        {
            this.list = list;
            this.NotifyDataSetChanged();
        }

        class MyListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {
            public Dictionary<int, bool> map;
            public int mPosotion;
            private List<GET_TEACHER_STUD> list;

            public MyListener(Dictionary<int, bool> map, int position, List<GET_TEACHER_STUD> _list)
            {
                this.map = map;
                mPosotion = position;
                list = _list;
            }

            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                // if checkbox is checked 

                if (isChecked)
                {
                    // set is checked is equal to true
                    list[mPosotion].setChecked(true);
                    // This guard stops Dictionary.Add from throwing when a rebind ticks a row
                    // whose position is already recorded.
                    if (!map.ContainsKey(mPosotion))
                        map.Add(mPosotion, true);
                }
                else
                {
                    list[mPosotion].setChecked(false);
                    // save student Checked value as a false
                    map.Remove(mPosotion);
                }
            }
        }
    }

    public class TeacherwiseStudenHolder : RecyclerView.ViewHolder
    {
        public CircleImageView img_student { get; set; }
        public TextView txt_student_name { get; set; }
        public TextView txt_roll_no { get; set; }

        public Button btn_submit_attendance { get; set; }

        public CheckBox checkbox_attendance { get; set; }

        public TeacherwiseStudenHolder(View itemview) : base(itemview)
        {
            checkbox_attendance = itemview.FindViewById<CheckBox>(Resource.Id.checkbox_attendance);
            img_student = itemview.FindViewById<CircleImageView>(Resource.Id.img_student);
            txt_student_name = itemview.FindViewById<TextView>(Resource.Id.txt_student_name);
            txt_roll_no = itemview.FindViewById<TextView>(Resource.Id.txt_roll_no);
            // The lookup gives null if the row layout has no view with this ID.
            btn_submit_attendance = itemview.FindViewById<Button>(Resource.Id.btn_submit_attendance);
        }
    }
}
