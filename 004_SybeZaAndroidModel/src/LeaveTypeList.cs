/*
 * Links a leave type ID and name to a tenant.
 */
namespace SybeZa.Android.Model
{
    public class LeaveTypeList
    {

        public int LeaveTypeId { get; set; }
        public string LeaveType { get; set; }
        public int TenantId { get; set; }
    }
}
