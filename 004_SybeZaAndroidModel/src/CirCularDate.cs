/*
 * Holds a date value together with its timezone type and timezone name as strings.
 */
using System;

namespace SybeZa.Android.Model
{
    public class CirCularDate
    {
        public DateTime date { get; set; }
        public string timezone_type { get; set; }
        public string timezone { get; set; }
    }
}
