// Stand-in for Android.Util.Log (Mono.Android): writes logcat-style lines to standard error.
namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            var line = "D/" + tag + ": " + msg;
            System.Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}
