/*
 * Pairs a status string with a single Attendence object.
 */
namespace SybeZa.Android.Model
{
    public class AttendanceModel
    {
        public string status { get; set; }
        public Attendence Attendence { get; set; }

    }
}
