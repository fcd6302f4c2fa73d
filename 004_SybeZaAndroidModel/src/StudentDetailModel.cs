/*
 * Pairs a status string with a list of Login records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    public class StudentDetailModel
    {
        public string Status { get; set; }
        public IList<Login> Login { get; set; }

    }
}
