/*
 * Describes one homework entry for a class section and teacher, with its text, photo path, file
 * type, active flag and date.
 */
namespace SybeZa.Android.Model
{
    public class HomeworkList
    {
        public int HomeworkId { get; set; }
        public int TenantId { get; set; }
        public int ClassSectionId { get; set; }
        public int TeacherId { get; set; }
        public string Homework { get; set; }

        public string Homework_photos { get; set; }

        public int IsActive { get; set; }
        /// <summary>
        /// Uses the Date class, which holds a date plus timezone strings.
        /// </summary>
        public Date Date { get; set; }
        public string FileType { get; set; }
    }
}
