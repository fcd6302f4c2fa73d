using SybeZa.Android.Model;
using Xunit;

namespace SybeZa.Tests
{
    public class AttendenceTests
    {
        [Fact]
        public void EveryDayOfAMonthHasItsProperty()
        {
            Assert.Equal(31, typeof(Attendence).GetProperties().Length);
        }
    }
}
