/*
 * Describes one fee receipt: the payer and class labels, receipt number and date, total and paid
 * amounts, and payment mode. It also holds cheque and bank details, the tenant, the fee head and
 * the receipt name and address.
 */
namespace SybeZa.Android.Model
{
    public class ReceiptList
    {
        public string NameDisplayLabel { get; set; }
        public string DisplayLabel { get; set; }
        public int ReceiptNo { get; set; }
        public ReceiptDate ReceiptDate { get; set; }
        public double TotalAmount { get; set; }
        public double PaidAmount { get; set; }
        public string PaymentMode { get; set; }
        public string AcademicYearName { get; set; }
        public string ChequeNo { get; set; }
        /// <summary>
        /// ChequeDate is a plain string, unlike ReceiptDate, which wraps a DateTime with timezone
        /// strings.
        /// </summary>
        public string ChequeDate { get; set; }
        public string Bank { get; set; }
        public string Branch { get; set; }
        public string TenantName { get; set; }
        public string FeeHeadName { get; set; }
        public string ReceiptAddress { get; set; }
        public string ReceiptName { get; set; }
    }
}
