// Stand-in for Java.Util.Locale (Mono.Android): a language and country, held as the .NET culture that names months and days.
using System.Globalization;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        internal Locale(CultureInfo culture)
        {
            Culture = culture;
        }

        public static Locale Us => new Locale(CultureInfo.GetCultureInfo("en-US"));

        internal CultureInfo Culture { get; }
    }
}
