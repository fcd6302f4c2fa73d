/*
 * Pairs a status string with a list of EmpBalanceLeave records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class EmpBalanceLeaveModel
    {
        public string status { get; set; }
        public IList<EmpBalanceLeave> EmpBalanceLeave { get; set; }
    }
}
