/*
 * Pairs a status string with a list of StudFeeList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class StudFeeListModel
    {
        public string Status { get; set; }
        public IList<StudFeeList> StudFeeList { get; set; }
    }
}
