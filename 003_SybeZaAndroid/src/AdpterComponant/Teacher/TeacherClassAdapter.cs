/*
 * Shows the teacher's classes as a checkbox list and records which ones are ticked. Every bind
 * gives the row's checkbox a new MyListener tied to that row's position. That listener keeps two
 * things in step: the item's own flag, set through setChecked, and the adapter's map of ticked
 * positions. The row's tick is then restored from the map. Callers read the selection back through
 * getListOfClasses, which returns the same list whose items carry the flags.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using static Android.Support.V7.Widget.RecyclerView;

namespace SybeZa.Android.AdpterComponant.Teacher
{
    class TeacherClassAdapter : RecyclerView.Adapter
    {
        global::Android.App.Activity context;
        List<GET_TEACHER_CLASS> list;
        /// <summary>
        /// Keys are the positions of ticked rows; only the keys are checked, and the bool values
        /// are never read. The map is shared by reference with every MyListener.
        /// </summary>
        Dictionary<int, bool> map = new Dictionary<int, bool>();

        public TeacherClassAdapter(global::Android.App.Activity _context, List<GET_TEACHER_CLASS> _list)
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
            TeacherClassAdapterViewHolder VH = holder as TeacherClassAdapterViewHolder;

            VH.txt_class_name.Text = list[position].DisplayLabel;

            // The listener is replaced before Checked is set, and the order matters. Setting
            // Checked fires whichever listener is attached, and a recycled holder still carries
            // the listener from its old position. Swapping it first means the change below updates
            // this row's item and key, not the old row's.
            VH.checkbox_class.SetOnCheckedChangeListener(new MyListener(map, position, list));


            if (map != null && map.ContainsKey(position))
            {
                VH.checkbox_class.Checked = true;
            }
            else
            {
                VH.checkbox_class.Checked = false;
            }

        }


        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TeacherClassListViewer, parent, false);

            TeacherClassAdapterViewHolder pvh = new TeacherClassAdapterViewHolder(itemView);
            return pvh;
        }

        /// <summary>
        /// Returns the adapter's own list and not a copy, so each item's checked flag shows the
        /// ticks made so far.
        /// </summary>
        public List<GET_TEACHER_CLASS> getListOfClasses()
        {
            return list;
        }
        class MyListener : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
        {
            public Dictionary<int, bool> map;
            public int mPosotion;
            private List<GET_TEACHER_CLASS> list;

            public MyListener(Dictionary<int, bool> map, int position, List<GET_TEACHER_CLASS> _list)
            {
                this.map = map;
                mPosotion = position;
                this.list = _list;
            }

            public void OnCheckedChanged(CompoundButton buttonView, bool isChecked)
            {
                // if checkbox is checked 

                if (isChecked)
                {
                    // set is checked is equal to true
                    list[mPosotion].setChecked(true);
                    // Dictionary.Add throws on a key that is already there, and a bind that
                    // restores a tick fires this path again for the same position.
                    if (!map.ContainsKey(mPosotion))
                        map.Add(mPosotion, true);
                }
                else
                {
                    list[mPosotion].setChecked(false);
                    
                     // Remove does nothing if the position is not in the map, so unchecking a row
                     // that was never ticked is harmless.
                     map.Remove(mPosotion);
                }
            }
        }


    }

    public class TeacherClassAdapterViewHolder : RecyclerView.ViewHolder
    {

        public CheckBox checkbox_class { get; set; }
        public TextView txt_class_name { get; set; }
        public CardView cardView { get; set; }

        public TeacherClassAdapterViewHolder(View itemview) : base(itemview)
        {
            checkbox_class = itemview.FindViewById<CheckBox>(Resource.Id.checkbox_class);
            cardView = itemview.FindViewById<CardView>(Resource.Id.cardView);
            txt_class_name = itemview.FindViewById<TextView>(Resource.Id.txt_class_name);
        }
    }



}
