/*
 * Pairs a status string with a list of LeaveTypeList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class LeaveTypeListModel
    {
        public string status { get; set; }
        public IList<LeaveTypeList> LeaveTypeList { get; set; }
    }
}
