/*
 * Describes one exam by name and description, with its date details kept as a string and scoped by
 * tenant, academic year and board.
 */
namespace SybeZa.Android.Model
{
    public class ExamDetail
    {
        public int Id { get; set; }
        public string DateDetail { get; set; }
        public string ExamName { get; set; }
        public string desc1 { get; set; }
        public int TenantId { get; set; }
        public int AcademicYearId { get; set; }
        public int TenantBoardId { get; set; }
    }
}
