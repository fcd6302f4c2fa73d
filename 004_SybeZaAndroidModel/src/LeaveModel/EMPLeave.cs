/*
 * Describes one leave application: its application, start and end dates, leave type, day count,
 * attachment and description. It also keeps separate status and comment fields for principal and
 * CEO review.
 */
namespace SybeZa.Android.Model.LeaveModel
{
   public class EMPLeave
    {
        public int LeaveAppId { get; set; }
        public ApplicationDate ApplicationDate { get; set; }
        public LeaveFrom LeaveFrom { get; set; }
        public LeaveTo LeaveTo { get; set; }
        public int TeacherId { get; set; }
        /// <summary>
        /// Stored as a double, so fractional day counts such as 1.5 fit.
        /// </summary>
        public double TotalDays { get; set; }
        public string AttachmentPath { get; set; }
        public string Description { get; set; }
        public int LeaveTypeId { get; set; }
        /// <summary>
        /// The principal and the CEO each have their own status and comment strings. The paid or
        /// unpaid outcome is kept apart in PaidUnpaidStatus.
        /// </summary>
        public string PrincipalStatus { get; set; }
        public string CEOComment { get; set; }
        public string PrincipalComment { get; set; }
        public string LeaveType { get; set; }
        public string CEOStatus { get; set; }
        public string NameDisplayLabel { get; set; }
        public string BoardName { get; set; }
        public string PaidUnpaidStatus { get; set; }
        public int TenantBoardId { get; set; }

        public string FileType { get; set; }
    }
}
