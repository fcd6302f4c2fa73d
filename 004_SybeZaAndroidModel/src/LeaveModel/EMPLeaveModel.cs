/*
 * Pairs a status string with a list of EMPLeave records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model.LeaveModel
{
   public class EMPLeaveModel
    {
        public string status { get; set; }
        public IList<EMPLeave> EMPLeave { get; set; }
    }
}
