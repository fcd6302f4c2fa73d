/*
 * Holds a leave start date with its timezone type and timezone name.
 */
using System;

namespace SybeZa.Android.Model.LeaveModel
{
    public class LeaveFrom
    {
        public DateTime date { get; set; }
        public string timezone_type { get; set; }
        public string timezone { get; set; }
    }
}
