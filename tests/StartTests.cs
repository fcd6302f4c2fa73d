using Xunit;

namespace SybeZa.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void ParentLogsInAndPicksAChild()
        {
            var children = LoginAs("9876543210", "9876543210");
            Assert.StartsWith("LoginstudentlistActivity", children);
            Assert.Contains("Diya Sharma", children);

            var home = Run("choose lstStudentlist 1");
            Assert.StartsWith("ParenthomeActiity", home);
            Assert.Contains("TextView txtStudentName \"Diya Sharma\"", home);
        }
    }
}
