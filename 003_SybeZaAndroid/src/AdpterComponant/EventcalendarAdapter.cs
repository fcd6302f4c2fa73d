/*
 * Shows one pager page per month, each holding a list of that month's calendar events fetched from
 * the service. InstantiateItem inflates the page, starts the fetch for the month at that position
 * and adds the page to the pager at once. The list adapter is attached only when the fetch
 * completes, so a page can appear empty for a moment. DestroyItem removes the same view object
 * that InstantiateItem returned, and IsViewFromObject matches the two by identity.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace SybeZa.Android.AdpterComponant
{
    public class EventcalendarAdapter : PagerAdapter
    {
        Context context;
        List<MonthMaster> list;
        ServiceHelper objserv = new ServiceHelper();
        public EventcalendarAdapter(Context context, List<MonthMaster> _list)
        {
            this.context = context;
            list = _list;
        }
        /// <summary>
        /// The number of pages equals the number of months given, so an empty month list gives a
        /// pager with no pages.
        /// </summary>
        public override int Count => list.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            View view = global::Android.Views.LayoutInflater.From(container.Context).Inflate(Resource.Layout.eventcalendarlayout, container, false);

            // The returned task is not awaited, so AddView and the return below run before the
            // network call finishes.
            getEventData(list[position].MonthId.ToString(), view);

            container.AddView(view);
            return view;
        }

        public async Task<IList<EventCalendar>> getEventData(string MonthId, View view)
        {
            try
            {
                EventCalendarDetailModel calendarDetail = await objserv.GetEventCalendar(AppSession.ApiUrl,
                    AppSession.TenantBoardId.ToString(), "2", MonthId);
                // A month with no events leaves the freshly inflated ListView without an adapter,
                // so that page stays blank.
                if (calendarDetail.EventCalendar.Any())
                {
                    view.FindViewById<ListView>(Resource.Id.eventcalendarListview).Adapter = new eventcalendarlistviewAdapter(context, calendarDetail.EventCalendar.ToList());
                }
                return calendarDetail.EventCalendar.ToList();
            }
            catch (System.Exception ex)
            {
                // Nothing awaits this task, so a failed call is reported here.
                ToastNotification.TostMessage(ex.Message);
                return new List<EventCalendar>();
            }
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // The title uses the same index that chose the month whose events fill the page.
            return new Java.Lang.String(list[position].MonthName);
        }
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object view)
        {
            // The container arrives as a ViewGroup and is cast with JavaCast, then the exact view
            // handed out by InstantiateItem is removed.
            ViewPager viewGroup = container.JavaCast<ViewPager>();
            viewGroup.RemoveView(view as View);
        }
    }
}
