/*
 * Describes one circular: its ID, text, optional document, academic year, class section, student
 * and tenant, plus the setter's ID.
 */
namespace SybeZa.Android.Model
{
    public class CircularList
    {
        public int ACircularId { get; set; }
        /// <summary>
        /// Nests a date with its timezone strings rather than holding a plain DateTime.
        /// </summary>
        public ACirCularDate ACirCularDate { get; set; }
        public string ACircular { get; set; }
        public int AcademicYearId { get; set; }
        public int ClassSectionId { get; set; }
        public int StudentId { get; set; }
        public int TenantId { get; set; }
        public string ADoc { get; set; }
        public int SetupBy { get; set; }

    }
}
