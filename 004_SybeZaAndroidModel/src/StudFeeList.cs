/*
 * Describes one fee head charged to a student for an academic year. It holds the category, the
 * charged amount and the paid amount as doubles, status text and an integer online flag.
 */
namespace SybeZa.Android.Model
{
   public class StudFeeList
    {
        public string FeeHeadName { get; set; }
        public int TermFeeStructId { get; set; }
        public int StudentId { get; set; }
        public int AcademicYearId { get; set; }
        public int FeeHeadId { get; set; }
        public int FeeCategoryId { get; set; }
        public double Amount { get; set; }
        public string Status { get; set; }
        public int TenantId { get; set; }
        public string FeeCategoryName { get; set; }
        public string AcademicYearName { get; set; }
        public double Paidamt { get; set; }
        public int OnlineActive { get; set; }
    }
}
