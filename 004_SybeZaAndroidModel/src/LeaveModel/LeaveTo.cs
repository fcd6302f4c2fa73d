/*
 * Holds a leave end date with its timezone type and timezone name.
 */
using System;

namespace SybeZa.Android.Model.LeaveModel
{
    public class LeaveTo
    {
        public DateTime date { get; set; }
        public string timezone_type { get; set; }
        public string timezone { get; set; }
    }
}
