using System.Collections.Generic;

namespace SybeZa.Android.Model
{
    /// <summary>
    /// Pairs a status string with a list of NoticeSMS records.
    /// </summary>
    public class NoticeDetailModel
    {
        public string Status { get; set; }
        public IList<NoticeSMS> NoticeSMS { get; set; }
    }
}
