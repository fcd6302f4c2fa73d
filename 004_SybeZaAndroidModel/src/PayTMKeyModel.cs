/*
 * Pairs a status string with a list of PayTMKey records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class PayTMKeyModel
    {
        public string status { get; set; }
        public IList<PayTMKey> PayTMKey { get; set; }
    }
}
