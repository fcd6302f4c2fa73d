/*
 * Holds a leave application's date with its timezone type and timezone name.
 */
using System;

namespace SybeZa.Android.Model.LeaveModel
{
   public class ApplicationDate
    {
        public DateTime date { get; set; }
        public string timezone_type { get; set; }
        public string timezone { get; set; }
    }
}
