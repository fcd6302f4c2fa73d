/*
 * Pairs a status string with a list of HomeworkList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class HomeworkDetailModel
    {
        public string Status { get; set; }
        public IList<HomeworkList> HomeworkList { get; set; }
    }
}
