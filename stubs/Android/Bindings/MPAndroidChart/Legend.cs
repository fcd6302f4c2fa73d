// Stand-in for MikePhil.Charting.Components.Legend (MPAndroidChart binding): the chart legend and its form.
namespace MikePhil.Charting.Components
{
    public class Legend : Java.Lang.Object
    {
        public LegendForm Form { get; set; } = LegendForm.Square;

        public enum LegendForm
        {
            Square,
            Circle
        }
    }
}
