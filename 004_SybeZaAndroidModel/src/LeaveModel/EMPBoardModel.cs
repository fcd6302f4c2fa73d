/*
 * Pairs a status string with a list of EMPBoard records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model.LeaveModel
{
   public class EMPBoardModel
    {
        public string status { get; set; }
        public IList<EMPBoard> EMPBoard { get; set; }

    }
}
