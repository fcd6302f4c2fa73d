// Stand-in for Java.Text.SimpleDateFormat (Mono.Android): formats milliseconds since 1970 in the local time zone, with the names
// of the given locale or else of the device's (the current culture).
using System.Globalization;
using System.Text;

namespace Java.Text
{
    public class SimpleDateFormat : Java.Lang.Object
    {
        readonly string pattern;
        readonly CultureInfo culture;

        public SimpleDateFormat(string pattern)
            : this(pattern, new Java.Util.Locale(CultureInfo.CurrentCulture))
        {
        }

        public SimpleDateFormat(string pattern, Java.Util.Locale locale)
        {
            this.pattern = pattern;
            culture = locale.Culture;
        }

        public string Format(long millis)
        {
            var time = System.DateTimeOffset.FromUnixTimeMilliseconds(millis).ToLocalTime().DateTime;
            return time.ToString(ToDotNet(pattern), culture);
        }

        static string ToDotNet(string javaPattern)
        {
            var result = new StringBuilder();
            for (var i = 0; i < javaPattern.Length; i++)
            {
                var c = javaPattern[i];
                if (c == '\'')
                {
                    // A doubled quote inside quoted text is lost here, where Java prints one
                    // quote.
                    var end = javaPattern.IndexOf('\'', i + 1);
                    end = end < 0 ? javaPattern.Length : end;
                    result.Append(end == i + 1 ? "\\'" : "'" + javaPattern.Substring(i + 1, end - i - 1) + "'");
                    i = end;
                    continue;
                }
                // Letters outside this set, such as S or z, come out literally here; Java formats
                // them and throws on letters it does not know.
                if ("yMdHhmsEa".IndexOf(c) < 0)
                {
                    result.Append('\\').Append(c);
                    continue;
                }
                var run = 1;
                while (i + run < javaPattern.Length && javaPattern[i + run] == c)
                    run++;
                i += run - 1;
                if (c == 'E')
                    result.Append(run >= 4 ? "dddd" : "ddd");
                else if (c == 'a')
                    result.Append("tt");
                else if (c == 'y')
                    result.Append(run == 2 ? "yy" : "yyyy");
                else
                    result.Append(c, run);
            }
            return result.Length == 1 ? "%" + result : result.ToString();
        }
    }
}
