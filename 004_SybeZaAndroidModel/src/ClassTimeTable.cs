namespace SybeZa.Android.Model
{
    /// <summary>
    /// One period of a class's week: its timing and the subject of each weekday.
    /// </summary>
    public class ClassTimeTable
    {
        public string SubjectName { get; set; }
        public string Timing { get; set; }
        public int ClassSectionId { get; set; }
        public int AcademicYearId { get; set; }
        public string Mon { get; set; }
        public string Tue { get; set; }
        public string Wed { get; set; }
        public string Thur { get; set; }
        public string Fri { get; set; }
        public string Sat { get; set; }
    }
}
