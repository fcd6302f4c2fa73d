/*
 * Holds one teacher's feedback text under an ID, scoped by school section, tenant, board and
 * academic year.
 */
namespace SybeZa.Android.Model
{
    public class TeacherDailworkModel
    {

        public int ID { get; set; }

        public string TeacherFeedback { get; set; }
        public int SchoolSectionId { get; set; }
        public int TenantId { get; set; }
        public int TenantBoardId { get; set; }

        public int AcademicYearId { get; set; }

        public int TeacherID { get; set; }
    }
}
