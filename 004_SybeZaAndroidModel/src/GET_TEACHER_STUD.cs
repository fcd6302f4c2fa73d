/*
 * Describes one student with roll number, PRN, contact, board, image path and class section, plus
 * a private check flag.
 */
namespace SybeZa.Android.Model
{
    public class GET_TEACHER_STUD
    {
        /// <summary>
        /// Starts false. IsChecked reads it and setChecked is the only way to change it, unlike the
        /// auto-properties around it.
        /// </summary>
        private bool isChecked;
        public string NameDisplayLabel { get; set; }
        public int AcademicYearId { get; set; }
        public string RollNo { get; set; }
        public string FatherContact1 { get; set; }
        public string DisplayLabel { get; set; }
        public string BoardName { get; set; }
        public string PRN { get; set; }
        public int StudentId { get; set; }
        public string GCMID { get; set; }
        public string UploadImagePath { get; set; }
        public int ClassSectionId { get; set; }
        public bool IsChecked()
        {
            return isChecked;
        }

        public void setChecked(bool ischecked)
        {
            this.isChecked = ischecked;
        }

    }
}
