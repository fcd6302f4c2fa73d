/*
 * Describes one class section linked to a teacher, with a check flag that can mark it as selected.
 */
namespace SybeZa.Android.Model
{
    public class GET_TEACHER_CLASS
    {
        /// <summary>
        /// Kept as a plain field rather than a property, so it starts false and changes only
        /// through setChecked.
        /// </summary>
        private bool isChecked;
        public string DisplayLabel { get; set; }
        public int IsUse { get; set; }
        public string NameDisplayLabel { get; set; }
        public int TenantId { get; set; }
        public int ClassTeacherId { get; set; }
        public int TeacherId { get; set; }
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
