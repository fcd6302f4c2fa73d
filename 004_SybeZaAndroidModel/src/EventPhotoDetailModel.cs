/*
 * Pairs a status string with a list of EventPhoto records.
 */
using System.Collections.Generic;

namespace SybeZa.Android.Model
{
   public class EventPhotoDetailModel
    {
        public string status { get; set; }
        public IList<EventPhoto> EventPhoto { get; set; }
    }
}
