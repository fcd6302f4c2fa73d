/*
 * Describes one fee head for a class, board and academic year. It holds the amount, receipt name
 * and address, merchant fields and an online flag, plus name labels for the year, category, head,
 * class and board.
 */
namespace SybeZa.Android.Model
{
    public class OtherFeeList
    {
        public int OtherFeeId { get; set; }
        public int FeeHeadId { get; set; }
        public int FeeCategoryId { get; set; }
        public int AcademicYearId { get; set; }
        public int TenantId { get; set; }
        public int TenantClassId { get; set; }
        public int TenantBoardId { get; set; }
        public double Amount { get; set; }
        public string ReceiptName { get; set; }
        public string ReceiptAddress { get; set; }
        /// <summary>
        /// MerchantKey and MID arrive with each fee row, and the same pair of fields also appears
        /// in PayTMKey.
        /// </summary>
        public string MerchantKey { get; set; }
        public string RecordStatus { get; set; }

        public string AcademicYearName { get; set; }

        public string FeeCategoryName { get; set; }

        public string FeeHeadName { get; set; }

        public string TenantClassName { get; set; }

        public string BoardName { get; set; }
        public string MID { get; set; }
        /// <summary>
        /// Stored as an int, not a bool.
        /// </summary>
        public int OnlineActive { get; set; }
    }
}
