using System.Net.Http;
using System.Threading.Tasks;
using SybeZa.Android.Service;
using Xunit;

namespace SybeZa.Tests
{
    public class ServiceHelperTests : AppTest
    {
        [Fact]
        public async Task FailedCallThrows()
        {
            var service = new ServiceHelper();
            await Assert.ThrowsAsync<HttpRequestException>(() => service.GetStudentAttendance(ApiUrl, "1", "13", "2"));
            await Assert.ThrowsAsync<HttpRequestException>(() => service.GetMonth(ApiUrl + "elsewhere/"));
        }
    }
}
