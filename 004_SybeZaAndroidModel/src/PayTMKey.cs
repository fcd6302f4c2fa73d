/*
 * Holds a merchant key and MID for one tenant, under its own ID.
 */
namespace SybeZa.Android.Model
{
    public class PayTMKey
    {
        public int Id { get; set; }
        public string merchantKey { get; set; }
        public int TenantId { get; set; }

        public string MID { get; set; }


    }
}
