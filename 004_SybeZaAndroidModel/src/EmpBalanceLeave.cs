/*
 * Holds one employee's leave balance as opening and remaining CL and SL counts. These are doubles,
 * so fractional values such as 0.5 fit.
 */
namespace SybeZa.Android.Model
{
   public class EmpBalanceLeave
    {
        public int LeaveBalanceId { get; set; }
        public int EmpId { get; set; }
        public int TenantId { get; set; }
        public double OpeningCL { get; set; }
        public double OpeningSL { get; set; }
        public double BalanceCL { get; set; }
        public double BalanceSL { get; set; }
    }
}
