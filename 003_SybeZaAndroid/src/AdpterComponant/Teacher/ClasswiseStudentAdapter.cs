/*
 * Shows a list of StudentList rows, each with a photo, name, roll number and attendance checkbox.
 * On each bind the checkbox is set from the item's own IsChecked. A MyListener created for that
 * position writes every later change back to the item and to a shared position map.
 * GetListofStudent hands out the same list object, so callers read the checked state the listeners
 * wrote. setStudentList swaps the list and redraws.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Refractored.Controls;
using SybeZa.Android.Model;
using Square.Picasso;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class ClasswiseStudentAdapter : RecyclerView.Adapter
    {
        private Activity context;
        private List<StudentList> list;
        /// <summary>
        /// Holds one entry per checked row, keyed by position. It is shared by reference with every
        /// MyListener. Entries are added on check and removed on uncheck, so every value stored is
        /// true.
        /// </summary>
        private Dictionary<int, bool> map = new Dictionary<int, bool>();

        public ClasswiseStudentAdapter(Activity _context, List<StudentList> _list)
        {
            this.context = _context;
            this.list = _list;
        }

        public override int ItemCount => list.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            ClasswiseStudenHolder viewholder = holder as ClasswiseStudenHolder;

            viewholder.img_student.SetImageResource(list[position].StudentId);
            viewholder.txt_student_name.Text = list[position].NameDisplayLabel;
            viewholder.txt_roll_no.Text = list[position].RollNo;

            var data = list[position];

            if (data.UploadImagePath != "" && data.UploadImagePath != null)
            {
                var img_path = "http://" + data.UploadImagePath;
                Picasso.With(context).Load(img_path).Fit().Placeholder(Resource.Drawable.background).Into(viewholder.img_student);
            }
            else
            {
                viewholder.img_student.SetImageResource(Resource.Drawable.person);
            }
            


            // The listener is attached before Checked is set below. Setting Checked fires it when
            // the state changes, for example when a reused checked box is bound to an unchecked
            // item. It must already hold this position, or it would write to the previous row's
            // item and map entry.
            viewholder.checkbox_attendance.SetOnCheckedChangeListener(new MyListener(map, position, list));

            // Both branches do the same thing: the item's own IsChecked value sets the checkbox,
            // whatever is in map.
            if (map != null && map.ContainsKey(position))
            {
                if (list[position].IsChecked())
                {
                    viewholder.checkbox_attendance.Checked = true;
                }
                else
                {
                    viewholder.checkbox_attendance.Checked = false;
                }
            }
            else
            {
                if (list[position].IsChecked())
                {
                    viewholder.checkbox_attendance.Checked = true;
                }
                else
                {
                    viewholder.checkbox_attendance.Checked = false;
                }
            }
            
            
        }

        /// <summary>
        /// Passes false for attachToRoot because RecyclerView adds the row view itself.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ClassWise_Student_attendance, parent, false);
            ClasswiseStudenHolder vh = new ClasswiseStudenHolder(itemView);
            return vh;
        }

        /// <summary>
        /// Returns the adapter's live list rather than a copy, so it reflects every checkbox change
        /// made so far.
        /// </summary>
        public List<StudentList> GetListofStudent()
        {
            return list;
        }

        /// <summary>
        /// NotifyDataSetChanged rebinds every visible row, so the checkboxes take the new items'
        /// IsChecked values.
        /// </summary>
        public void setStudentList(List<StudentList> list)
        {
            this.list = list;
            this.NotifyDataSetChanged();
        }

        #region Checkbox Listener Help Class

        // Checkbox Selection
        class MyListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {
            /// <summary>
            /// This is the adapter's own dictionary instance, not a copy, so changes made here are
            /// seen by every other listener.
            /// </summary>
            public Dictionary<int, bool> map;
            public int mPosotion;
            List<StudentList> list;

            

            public MyListener(Dictionary<int, bool> map, int position, List<StudentList> _list)
            {
                this.map = map;
                this.mPosotion = position;
                this.list = _list;
            }

            /// <summary>
            /// Updates the item first and then the map. ContainsKey guards the add, because
            /// Dictionary.Add throws on a duplicate key. Remove on a missing key simply returns
            /// false.
            /// </summary>
            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                if (isChecked)
                {
                    list[mPosotion].setChecked(true);
                    if (!map.ContainsKey(mPosotion))
                    {
                        map.Add(mPosotion, true);
                    }
                }
                else
                {
                    list[mPosotion].setChecked(false);
                    map.Remove(mPosotion);
                }
            }
        }
        #endregion
    }
}
