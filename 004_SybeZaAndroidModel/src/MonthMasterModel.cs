using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   /// <summary>
   /// Pairs a status string with a list of MonthMaster records.
   /// </summary>
   public class MonthMasterModel
    {
        public string Status { get; set; }
        public IList<MonthMaster> MonthMaster { get; set; }
    }
}
