// Stand-in for MikePhil.Charting.Formatter.IValueFormatter and DefaultValueFormatter (MPAndroidChart binding): a value's text with a fixed number of decimals.
using System.Globalization;
using MikePhil.Charting.Data;

namespace MikePhil.Charting.Formatter
{
    public interface IValueFormatter
    {
        string GetFormattedValue(float value, Entry entry, int dataSetIndex);
    }

    public class DefaultValueFormatter : Java.Lang.Object, IValueFormatter
    {
        readonly int digits;

        public DefaultValueFormatter(int digits)
        {
            this.digits = digits;
        }

        public string GetFormattedValue(float value, Entry entry, int dataSetIndex)
        {
            return value.ToString("#,##0" + (digits > 0 ? "." + new string('0', digits) : ""), CultureInfo.InvariantCulture);
        }
    }
}
