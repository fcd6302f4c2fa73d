/*
 * Binds ExamDetail rows into an adapter-backed list. Each row is inflated from ExamListSheduleRow,
 * or reused from convertView, and filled with the exam's name, date text and description, with its
 * card styled by position.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SybeZa.Android.Model;
using System.Collections.Generic;

namespace SybeZa.Android.AdpterComponant
{
    class ExamSheduleListAdapter : BaseAdapter<ExamDetail>
    {
        Activity context;
        List<ExamDetail> list;
        public ExamSheduleListAdapter(Activity _context, List<ExamDetail> _list)
        {
            context = _context;
            list = _list;
        }
        /// <summary>
        /// Hands back the position itself rather than the row; the typed indexer below is what
        /// returns the ExamDetail.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count => list.Count;
        public override ExamDetail this[int index] => list[index];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // The list passes an earlier row as convertView when one can be recycled, so inflation
            // happens only while rows are still missing. attachToRoot is false because the list
            // adds the view itself.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.ExamListSheduleRow, parent, false);
            }
            ExamDetail item = this[position];
            ToastNotification.SetCardViewBackground(view.FindViewById<CardView>(Resource.Id.card_view), position);
            view.FindViewById<TextView>(Resource.Id.exam_title).Text = item.ExamName;
            view.FindViewById<TextView>(Resource.Id.txtdate).Text = item.DateDetail;
            view.FindViewById<TextView>(Resource.Id.txt_desc).Text = item.desc1;
            
            return view;
        }
    }
}
