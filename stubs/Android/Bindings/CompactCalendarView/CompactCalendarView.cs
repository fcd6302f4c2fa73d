// Stand-in for Com.Github.Sundeepk.Compactcalendarview.CompactCalendarView (CompactCalendarView binding): a month calendar keeping its
// events and shown month (local time zone); showing the next or previous month tells the listener the first day of the new month.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Com.Github.Sundeepk.Compactcalendarview.Domain;
using Java.Util;

namespace Com.Github.Sundeepk.Compactcalendarview
{
    /// <summary>
    /// This stub draws nothing and handles no touches, so nothing here ever calls OnDayClick; the
    /// real view draws the month and calls OnDayClick when a day is tapped.
    /// </summary>
    public class CompactCalendarView : View
    {
        public const int SmallIndicator = 3;

        readonly List<Event> events = new List<Event>();
        ICompactCalendarViewListener listener;
        DateTime month = FirstOfMonth(DateTime.Now);

        public CompactCalendarView(Context context)
            : base(context)
        {
        }

        public interface ICompactCalendarViewListener
        {
            void OnDayClick(Date p0);

            void OnMonthScroll(Date p0);
        }

        public int EventIndicatorStyle { get; private set; } = SmallIndicator;

        public Date FirstDayOfCurrentMonth => new Date(new DateTimeOffset(month).ToUnixTimeMilliseconds());

        public void AddEvent(Event ev)
        {
            events.Add(ev);
        }

        public IList<Event> GetEventsForMonth(Date date)
        {
            var first = FirstOfMonth(ToLocal(date.Time));
            return events.Where(e => FirstOfMonth(ToLocal(e.TimeInMillis)) == first).OrderBy(e => e.TimeInMillis).ToList();
        }

        public void SetEventIndicatorStyle(int eventIndicatorStyle)
        {
            EventIndicatorStyle = eventIndicatorStyle;
        }

        public void SetCurrentDate(Date dateTimeMonth)
        {
            month = FirstOfMonth(ToLocal(dateTimeMonth.Time));
        }

        public void SetListener(ICompactCalendarViewListener listener)
        {
            this.listener = listener;
        }

        public void ShowNextMonth()
        {
            month = month.AddMonths(1);
            listener?.OnMonthScroll(FirstDayOfCurrentMonth);
        }

        public void ShowPreviousMonth()
        {
            month = month.AddMonths(-1);
            listener?.OnMonthScroll(FirstDayOfCurrentMonth);
        }

        static DateTime ToLocal(long millis)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().DateTime;
        }

        static DateTime FirstOfMonth(DateTime time)
        {
            return new DateTime(time.Year, time.Month, 1, 0, 0, 0, DateTimeKind.Local);
        }
    }
}
