/*
 * Pairs a status string with a list of HolidayList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class HolidayListModel
    {
        public string status { get; set; }
        public IList<HolidayList> HolidayList { get; set; }
    }
}
