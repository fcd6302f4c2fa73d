/*
 * Pairs a status string with a list of DateAttendance records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class GetAttendance_ON_TAKE
    {
        public string status { get; set; }
        public IList<DateAttendance> DateAttendance { get; set; }
    }
}
