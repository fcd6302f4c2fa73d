/*
 * Pairs a status string with a list of OtherFeeList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class OtherFeeListModel
    {
        public string status { get; set; }
        public IList<OtherFeeList> OtherFeeList { get; set; }
    }
}
