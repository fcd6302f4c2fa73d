/*
 * Describes one notice: its text, contact number, date, file type and photo path, scoped by
 * academic year, class section, student and tenant.
 */
namespace SybeZa.Android.Model
{
   public class NoticeSMS
    {

        public int CircularId { get; set; }
        public string Circular { get; set; }
        public string ContactNo { get; set; }
        public int AcademicYearId { get; set; }
        public int ClassSectionId { get; set; }
        public int StudentId { get; set; }
        public int TenantId { get; set; }
        /// <summary>
        /// Wraps a date with its timezone strings.
        /// </summary>
        public CirCularDate CirCularDate { get; set; }
        public string FileType { get; set; }

        public string Notice_photos { get; set; }
    }
}
