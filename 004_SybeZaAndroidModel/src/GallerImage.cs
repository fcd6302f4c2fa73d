/*
 * Pairs an event name with an image address.
 */
namespace SybeZa.Android.Model
{
   public class GallerImage
    {
        public string eventName { get; set; }

        public string imageUrl { get; set; }
    }
}
