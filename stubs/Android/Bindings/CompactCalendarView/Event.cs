// Stand-in for Com.Github.Sundeepk.Compactcalendarview.Domain.Event (CompactCalendarView binding): a coloured mark on a day.
namespace Com.Github.Sundeepk.Compactcalendarview.Domain
{
    public class Event : Java.Lang.Object
    {
        public Event(int color, long timeInMillis)
        {
            Color = color;
            TimeInMillis = timeInMillis;
        }

        public int Color { get; }

        public long TimeInMillis { get; }
    }
}
