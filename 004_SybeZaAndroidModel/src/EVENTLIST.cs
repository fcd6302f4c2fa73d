/*
 * Describes one event by ID, name and description, with its tenant and its setup and last-update
 * users held as strings.
 */
namespace SybeZa.Android.Model
{
    public class EVENTLIST
    {
        public int EventId { get; set; }
        public string EventName { get; set; }
        public string EventDescripation { get; set; }
        public int TenantId { get; set; }
        public string SetupBy { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
