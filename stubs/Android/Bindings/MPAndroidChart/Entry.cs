// Stand-in for MikePhil.Charting.Data.Entry and PieEntry (MPAndroidChart binding): a chart value, and a pie slice's value with its label.
namespace MikePhil.Charting.Data
{
    public class Entry : Java.Lang.Object
    {
        public Entry(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }
    }

    public class PieEntry : Entry
    {
        public PieEntry(float value, string label)
            : base(0f, value)
        {
            Label = label;
        }

        public string Label { get; set; }

        public float Value => Y;
    }
}
