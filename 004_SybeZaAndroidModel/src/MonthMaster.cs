/*
 * Names one month by ID, with an integer Sequence value.
 */
namespace SybeZa.Android.Model
{
   public class MonthMaster
    {
        public int MonthId { get; set; }
        public string MonthName { get; set; }
        public int Sequence { get; set; }
    }
}
