/*
 * Pairs a status string with a list of ClassTimeTable records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class ClassTimeTableModel
    {
        public string Status { get; set; }
        public IList<ClassTimeTable> ClassTimeTable { get; set; }
    }
}
