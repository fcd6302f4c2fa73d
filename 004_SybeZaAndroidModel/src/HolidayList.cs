/*
 * Describes one holiday by its date, day and event text, scoped by tenant, academic year and
 * board.
 */
namespace SybeZa.Android.Model
{
    public class HolidayList
    {
        public int Id { get; set; }
        /// <summary>
        /// This Date1 is a plain string, not the Date1 class.
        /// </summary>
        public string Date1 { get; set; }
        public string day1 { get; set; }
        public string events1 { get; set; }
        public int TenantId { get; set; }
        public int AcademicYearId { get; set; }
        public int TenantBoardId { get; set; }
    }
}
