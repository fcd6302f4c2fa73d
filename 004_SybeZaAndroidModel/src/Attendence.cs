/*
 * Holds one month of a student's attendance as 31 separate string properties rather than a
 * collection, so the day of the month lives in the property name. There is no indexer: code that
 * needs day n must name Day_n. In a month with fewer days, the properties past its end have no
 * record.
 */
namespace SybeZa.Android.Model
{
    /// <summary>
    /// One month of a student's attendance: Day_1 ... Day_31 hold "1" (present), "0" (absent) or
    /// null where the day has no record.
    /// </summary>
    public class Attendence
    {
        /// <summary>
        /// Values are strings, so a present day is tested against "1", not the number 1.
        /// </summary>
        public string Day_1 { get; set; }
        public string Day_2 { get; set; }
        public string Day_3 { get; set; }
        public string Day_4 { get; set; }
        public string Day_5 { get; set; }
        public string Day_6 { get; set; }
        public string Day_7 { get; set; }
        public string Day_8 { get; set; }
        public string Day_9 { get; set; }
        public string Day_10 { get; set; }
        public string Day_11 { get; set; }
        public string Day_12 { get; set; }
        public string Day_13 { get; set; }
        public string Day_14 { get; set; }
        public string Day_15 { get; set; }
        public string Day_16 { get; set; }
        public string Day_17 { get; set; }
        public string Day_18 { get; set; }
        public string Day_19 { get; set; }
        public string Day_20 { get; set; }
        public string Day_21 { get; set; }
        public string Day_22 { get; set; }
        public string Day_23 { get; set; }
        public string Day_24 { get; set; }
        public string Day_25 { get; set; }
        public string Day_26 { get; set; }
        public string Day_27 { get; set; }
        public string Day_28 { get; set; }
        public string Day_29 { get; set; }
        public string Day_30 { get; set; }
        public string Day_31 { get; set; }
    }
}
