// Stand-in for MikePhil.Charting.Data.PieDataSet (MPAndroidChart binding): the slices of a pie with their label, colours and value style.
using System.Collections.Generic;
using MikePhil.Charting.Formatter;

namespace MikePhil.Charting.Data
{
    public class PieDataSet : Java.Lang.Object
    {
        public PieDataSet(IList<PieEntry> yVals, string label)
        {
            // The stub copies the given list, so later changes to the caller's list are not seen,
            // whereas the real data set keeps the list it was given.
            Values = new List<PieEntry>(yVals);
            Label = label;
        }

        public IList<PieEntry> Values { get; }

        public string Label { get; set; }

        public IList<int> Colors { get; private set; } = new List<int> { unchecked((int)0xFF8CEAFF) };

        public float SliceSpace { get; set; }

        public float ValueTextSize { get; set; } = 17f;

        public int ValueTextColor { get; set; } = unchecked((int)0xFF000000);

        /// <summary>
        /// This stays null until set in the stub, whereas the real data set returns a default
        /// formatter when none is set.
        /// </summary>
        public IValueFormatter ValueFormatter { get; set; }

        public void SetColors(params int[] colors)
        {
            Colors = new List<int>(colors);
        }
    }
}
