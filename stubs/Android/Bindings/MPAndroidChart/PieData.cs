// Stand-in for MikePhil.Charting.Data.PieData (MPAndroidChart binding): the chart data holding one pie data set.
using MikePhil.Charting.Formatter;

namespace MikePhil.Charting.Data
{
    public class PieData : Java.Lang.Object
    {
        public PieData(PieDataSet dataSet)
        {
            DataSet = dataSet;
        }

        public PieDataSet DataSet { get; set; }

        public void SetValueFormatter(IValueFormatter formatter)
        {
            DataSet.ValueFormatter = formatter;
        }

        public void SetValueTextColor(int color)
        {
            DataSet.ValueTextColor = color;
        }
    }
}
