/*
 * Pairs a status string with a list of ReceiptList records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class ReceiptListModel
    {
        public string status { get; set; }
        public IList<ReceiptList> ReceiptList { get; set; }
    }
}
