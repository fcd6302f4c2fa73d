/*
 * Describes one calendar event with a title, a description and an EventDate that wraps a date with
 * timezone strings. Each event is scoped by school section, tenant, board and academic year.
 */
namespace SybeZa.Android.Model
{
    public class EventCalendar
    {
        public int ID { get; set; }
        public string EventDescription { get; set; }
        public string EventTitle { get; set; }
        public int SchoolSectionId { get; set; }
        public int TenantId { get; set; }
        public int TenantBoardId { get; set; }
        public int AcademicYearId { get; set; }
        public EventDateModel EventDate { get; set; }

    }

}
