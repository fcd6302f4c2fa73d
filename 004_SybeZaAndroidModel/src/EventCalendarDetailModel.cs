/*
 * Pairs a status string with a list of EventCalendar records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class EventCalendarDetailModel
    {
        public string Status { get; set; }
        public IList<EventCalendar> EventCalendar { get; set; }
    }
}
