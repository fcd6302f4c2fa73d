// Stand-in for Android.Graphics.Color (Mono.Android): an ARGB colour value with the named colours the app uses.
namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int r, int g, int b)
        {
            argb = (255 << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color DarkGreen => new Color(0, 100, 0);
        public static Color LightGray => new Color(211, 211, 211);
        public static Color Orange => new Color(255, 165, 0);
        public static Color Red => new Color(255, 0, 0);
        public static Color White => new Color(255, 255, 255);

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }
}
