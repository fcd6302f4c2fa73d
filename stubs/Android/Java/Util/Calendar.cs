// Stand-in for Java.Util.Calendar (Mono.Android): Instance holds the current time, read back as a Date.
namespace Java.Util
{
    public class Calendar : Java.Lang.Object
    {
        public static Calendar Instance => new Calendar { Time = new Date() };

        public Date Time { get; set; }
    }
}
