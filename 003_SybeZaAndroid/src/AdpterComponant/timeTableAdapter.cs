/*
 * Shows a class timetable as six day pages. Each page lists that day's subject for every row of
 * listData, together with the row's timing. When a page is created, it inflates time_table_item
 * and GetDataTime builds that day's rows. A timetablelistviewAdapter over those rows is set on the
 * page's ListView. Page titles come from the same day list that sets page order.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Java.Lang;
using SybeZa.Android.Model;
using SybeZa.Android.Service;
using System.Collections.Generic;
using System.Linq;

namespace SybeZa.Android.AdpterComponant
{
    class TimetableAdapter : PagerAdapter
    {
        Context context;
        List<ClassTimeTable> listData;
        /// <summary>
        /// The order of these strings sets page order and titles. Each string must match a
        /// comparison in GetDataTime exactly, such as "Thur", because any name that matches none of
        /// them falls through to the Saturday column.
        /// </summary>
        List<string> list = new List<string>();
        ServiceHelper objserv = new ServiceHelper();
        public TimetableAdapter(Context context, List<ClassTimeTable> _list)
        {
            this.context = context;
            list.Add("Mon");
            list.Add("Tue");
            list.Add("Wed");
            list.Add("Thur");
            list.Add("Fri");
            list.Add("Sat");
            listData = _list;
        }

        public override int Count
        {
            get
            {
                return list.Count;
            }
        }
        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // The view is inflated detached, added to the pager by hand and returned as the page
            // key for IsViewFromObject.
            View view = LayoutInflater.From(container.Context).Inflate(Resource.Layout.time_table_item, container, false);
            GetDataTime(list[position].ToString(), view);
            container.AddView(view);
            return view;
        }
        public void GetDataTime(string Dayname,View view)
        {
            List<ClassTimeTable> dayRows;
            if (Dayname == "Mon")
            {
                 // Each source row becomes a new ClassTimeTable whose SubjectName is that day's
                 // column. Timing, section and year are copied across. For example, a row with
                 // Timing "9:00-9:45", Mon "Maths" and Tue "Science" yields "Maths" on the Mon
                 // page at that time.
                 dayRows = (from c in listData select new ClassTimeTable {SubjectName = c.Mon,Timing=c.Timing,ClassSectionId=c.ClassSectionId,AcademicYearId=c.AcademicYearId }).ToList();
            }
            else if(Dayname == "Tue")
            {
                dayRows = (from c in listData select new ClassTimeTable { SubjectName = c.Tue, Timing = c.Timing, ClassSectionId = c.ClassSectionId, AcademicYearId = c.AcademicYearId }).ToList();

            }
            else if(Dayname == "Wed")
            {
                dayRows = (from c in listData select new ClassTimeTable { SubjectName = c.Wed, Timing = c.Timing, ClassSectionId = c.ClassSectionId, AcademicYearId = c.AcademicYearId }).ToList();

            }
            else if(Dayname=="Thur")
            {
                dayRows = (from c in listData select new ClassTimeTable { SubjectName = c.Thur, Timing = c.Timing, ClassSectionId = c.ClassSectionId, AcademicYearId = c.AcademicYearId }).ToList();

            }
            else if(Dayname == "Fri")
            {
                dayRows = (from c in listData select new ClassTimeTable { SubjectName = c.Fri, Timing = c.Timing, ClassSectionId = c.ClassSectionId, AcademicYearId = c.AcademicYearId }).ToList();

            }
            else
            {
                dayRows = (from c in listData select new ClassTimeTable { SubjectName = c.Sat, Timing = c.Timing, ClassSectionId = c.ClassSectionId, AcademicYearId = c.AcademicYearId }).ToList();
            }

            // When listData is empty, the ListView gets no adapter, and the page shows an empty
            // list.
            var finalData = dayRows.ToList();
            if (finalData.Any()) {
                view.FindViewById<ListView>(Resource.Id.listView).Adapter = new timetablelistviewAdapter(context, finalData.ToList());
            }
        }
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(list[position].ToString());
        }
        /// <summary>
        /// Removes the page's view so the pager can drop pages far from the current one and
        /// recreate them later through InstantiateItem.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            ViewPager viewPager = container.JavaCast<ViewPager>();
            viewPager.RemoveView(view as View);
        }
    }
}
