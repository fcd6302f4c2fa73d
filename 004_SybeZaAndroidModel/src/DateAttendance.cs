/*
 * Links an integer attendance value to a student and a month by their IDs.
 */
namespace SybeZa.Android.Model
{
    public class DateAttendance
    {
        public int Attendance { get; set; }
        public int StudentId { get; set; }
        public int MonthId { get; set; }
    }
}
