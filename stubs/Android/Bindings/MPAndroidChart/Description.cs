// Stand-in for MikePhil.Charting.Components.Description (MPAndroidChart binding): the chart's description text.
namespace MikePhil.Charting.Components
{
    public class Description : Java.Lang.Object
    {
        public string Text { get; set; } = "Description Label";
    }
}
