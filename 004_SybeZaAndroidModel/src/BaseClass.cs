/*
 * Groups a user ID, an integer attendance value and a class section ID.
 */
namespace SybeZa.Android.Model
{
    public class BaseClass
    {
        public int userID { get; set; }
        public int attendance { get; set; }

        public int ClassSectionId { get; set; }

    }
}
