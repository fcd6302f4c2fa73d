// Stand-in for MikePhil.Charting.Charts.PieChart (MPAndroidChart binding): a pie chart view keeping its data and settings; no drawing.
using Android.Content;
using Android.Views;
using MikePhil.Charting.Animation;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;

namespace MikePhil.Charting.Charts
{
    public class PieChart : View
    {
        public PieChart(Context context)
            : base(context)
        {
        }

        public PieData Data { get; set; }

        public Description Description { get; } = new Description();

        public Legend Legend { get; } = new Legend();

        public bool RotationEnabled { get; set; } = true;

        public float HoleRadius { get; set; } = 50f;

        public int TransparentCircleAlpha { get; private set; } = 100;

        public float CenterTextSize { get; private set; } = 12f;

        public bool DrawEntryLabels { get; private set; } = true;

        public bool UsePercentValues { get; private set; }

        public bool TouchEnabled { get; private set; } = true;

        public int AnimationDurationX { get; private set; }

        public Easing.EasingOption AnimationEasing { get; private set; }

        public void SetTransparentCircleAlpha(int alpha)
        {
            TransparentCircleAlpha = alpha;
        }

        public void SetCenterTextSize(float sizeDp)
        {
            CenterTextSize = sizeDp;
        }

        public void SetDrawEntryLabels(bool enabled)
        {
            DrawEntryLabels = enabled;
        }

        public void SetUsePercentValues(bool enabled)
        {
            UsePercentValues = enabled;
        }

        public void SetTouchEnabled(bool enabled)
        {
            TouchEnabled = enabled;
        }

        /// <summary>
        /// Only records the duration and easing in this stub; MPAndroidChart animates the chart
        /// along X over that time.
        /// </summary>
        public void AnimateX(int durationMillis, Easing.EasingOption option)
        {
            AnimationDurationX = durationMillis;
            AnimationEasing = option;
        }
    }
}
