/*
 * Pairs a status string with a list of ExamDetail records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class ExamDetailModel
    {
        public string status { get; set; }
        public IList<ExamDetail> ExamDetail { get; set; }
    }
}
