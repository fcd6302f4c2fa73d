/*
 * Pairs a status string with a list of EVENTLIST records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class EventListModel
    {
        public string status { get; set; }
        public IList<EVENTLIST> EVENTLIST { get; set; }

    }
}
