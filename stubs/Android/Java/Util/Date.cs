// Stand-in for Java.Util.Date (Mono.Android): an instant in milliseconds since 1970 (UTC).
namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date()
            : this(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
        {
        }

        public Date(long date)
        {
            Time = date;
        }

        public long Time { get; set; }
    }
}
