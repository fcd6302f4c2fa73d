/*
 * Links a board ID and a board name to a tenant.
 */
namespace SybeZa.Android.Model.LeaveModel
{
   public class EMPBoard
    {
        public int TenantBoardId { get; set; }

        public string BoardName { get; set; }

        public int TenantId { get; set; }

    }
}
