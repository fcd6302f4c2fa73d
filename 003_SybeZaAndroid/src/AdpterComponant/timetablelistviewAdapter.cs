/*
 * Backs a ListView of ClassTimeTable rows. Each row shows the subject name and timing. A recycled
 * row view is reused when the ListView supplies one, and a new one is inflated otherwise.
 * Positions index straight into the list passed in.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using System.Collections.Generic;

namespace SybeZa.Android.AdpterComponant
{
    class timetablelistviewAdapter:BaseAdapter<ClassTimeTable>
    {
        Context context;
        List<ClassTimeTable> list;

        public timetablelistviewAdapter(Context _context, List<ClassTimeTable> _list)
        {
            this.context = _context;
            this.list = _list;
        }


        public override ClassTimeTable this[int index] => list[index];

        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count
        {
            get
            {
                return list.Count;
            }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            View view = convertView;
            // The inflater is fetched on every call, even when a recycled view makes it unneeded.
            LayoutInflater myInflater =context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();

            if (view == null)
            {
                // Inflation happens only when no recycled view was given. Both text fields are
                // looked up again on every call, because no holder caches them.
                view = myInflater.Inflate(Resource.Layout.single_time_tableItem, parent, false);

            }
            var data = this[position];

            view.FindViewById<TextView>(Resource.Id.txt_subject).Text = data.SubjectName;
            view.FindViewById<TextView>(Resource.Id.txt_time).Text = data.Timing;


            return view;


        }
    }
}
