/*
 * Carries a school name, an API address and an active flag as one record.
 */
namespace SybeZa.Android.Model
{
   public class AppMetaData
    {
        public string schoolName { get; set; }
        public string ApiUrl { get; set; }

        public bool IsActive { get; set; }
    }
}
