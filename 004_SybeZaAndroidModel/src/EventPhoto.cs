/*
 * Links a photo ID and a photo path to the name of its event.
 */
namespace SybeZa.Android.Model
{
   public  class EventPhoto
    {
        public string EventName { get; set; }

        public string photopath { get; set; }


        public int PhotoId { get; set; }
    }
}
