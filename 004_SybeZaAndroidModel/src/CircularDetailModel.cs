/*
 * Pairs a status string with a list of CircularList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class CircularDetailModel
    {
        public string Status { get; set; }
        public IList<CircularList> CircularList { get; set; }
    }
}
