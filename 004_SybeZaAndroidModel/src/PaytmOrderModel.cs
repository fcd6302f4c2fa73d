/*
 * Holds a status string and an error code string.
 */
namespace SybeZa.Android.Model
{
    public class PaytmOrderModel
    {
        public string status { get; set; }
        public string errorcode { get; set; }
    }
}
