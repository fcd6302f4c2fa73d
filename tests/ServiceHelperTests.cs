using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNetCore.Builder;
using SchoolApi;
using SybeZa.Android.Model;
using SybeZa.Android.Service;
using Xunit;

namespace SybeZa.Tests
{
    public class ServiceHelperTests : IAsyncLifetime
    {
        readonly ServiceHelper service = new ServiceHelper();
        WebApplication api;
        string url;

        public Task InitializeAsync()
        {
            api = SchoolApiServer.Start("http://127.0.0.1:0");
            url = api.Urls.First() + "/";
            return Task.CompletedTask;
        }

        public Task DisposeAsync()
        {
            return api.StopAsync();
        }

        [Fact]
        public async Task LoginAcceptsTheRightPasswordOnly()
        {
            var parent = await service.getParentLogin(url, "9876543210", "9876543210");
            Assert.Equal(new[] { "Aarav Sharma", "Diya Sharma" }, parent.Login.Select(l => l.NameDisplayLabel));
            Assert.Empty((await service.getParentLogin(url, "9876543210", "wrong")).Login);

            var teacher = await service.GetStaffLogin(url, "teacher", "teach123");
            Assert.Equal("Teacher", teacher.Login.Single().RoleName);
            Assert.Equal("Principal", (await service.GetStaffLogin(url, "principal", "princ123")).Login.Single().RoleName);
            Assert.Empty((await service.GetStaffLogin(url, "teacher", "princ123")).Login);
        }

        [Fact]
        public async Task AttendanceIsPerStudentAndMonthAndTakesTodaysSubmit()
        {
            var month = DateTime.Today.Month.ToString();
            var aarav = (await service.GetStudentAttendance(url, "1", month, "2")).Attendence;
            var diya = (await service.GetStudentAttendance(url, "2", month, "2")).Attendence;
            Assert.Equal("1", aarav.Day_2);
            Assert.Equal("0", diya.Day_2);
            Assert.Null((await service.GetStudentAttendance(url, "1", DateTime.Today.AddMonths(-3).Month.ToString(), "2")).Attendence);

            var today = typeof(Attendence).GetProperty("Day_" + DateTime.Today.Day);
            Assert.True(await service.SubmitAttendance(url, new[] { new BaseClass { userID = 1, attendance = 0, ClassSectionId = 1 }, new BaseClass { userID = 3, attendance = 1, ClassSectionId = 1 } }.ToList()));
            Assert.Equal("0", today.GetValue((await service.GetStudentAttendance(url, "1", month, "2")).Attendence));
            Assert.Equal("1", today.GetValue((await service.GetStudentAttendance(url, "3", month, "2")).Attendence));
            Assert.False(await service.SubmitAttendance(url, new[] { new BaseClass { userID = 2, attendance = 1, ClassSectionId = 1 } }.ToList()));
        }

        [Fact]
        public async Task PostedChatShowsInTheChat()
        {
            Assert.True(await service.PostChat(url, "1", "1", HttpUtility.UrlEncode("See you at 5?"), "", "0", "Stud"));
            Assert.True(await service.PostChat(url, "1", "1", HttpUtility.UrlEncode("Yes, at the gate."), "", "101", "Teacher"));
            var chat = (await service.GetParentChat(url, "1", "1")).ChatMessage;
            Assert.Equal(new[] { "See you at 5?", "Yes, at the gate." }, chat.TakeLast(2).Select(m => m.Desc1));
            Assert.Equal(new[] { 0, 101 }, chat.TakeLast(2).Select(m => m.ReplyId));
            Assert.DoesNotContain((await service.GetParentChat(url, "2", "1")).ChatMessage, m => m.Desc1 == "See you at 5?");
        }

        [Fact]
        public async Task UploadedPhotoIsListedAndDeletedPhotoIsGone()
        {
            using (var client = new HttpClient())
            using (var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 0xFF, 0xD8 }), "file", "stage.jpg" } })
            {
                var upload = await client.PostAsync(url + "NEWPHP/Teacher/UploadEventPhotoClasswise.php?EventId=3&TeacherId=101&TenantId=1&ClassSectionId=1", form);
                upload.EnsureSuccessStatusCode();
            }
            var photos = (await service.GetEventPhoto(url, "1", "1")).EventPhoto;
            var added = photos.Single(p => p.EventName == "Science Exhibition");
            Assert.EndsWith("stage.jpg", added.photopath);

            Assert.True(await service.DeleteEventPhoto(url, added.PhotoId.ToString()));
            Assert.True(await service.DeleteEventPhoto(url, "1"));
            Assert.Equal(photos.Count - 2, (await service.GetEventPhoto(url, "1", "1")).EventPhoto.Count);
            Assert.False(await service.DeleteEventPhoto(url, "1"));
        }

        [Fact]
        public async Task FailedCallThrows()
        {
            await Assert.ThrowsAsync<HttpRequestException>(() => service.GetStudentAttendance(url, "1", "13", "2"));
            await Assert.ThrowsAsync<HttpRequestException>(() => service.GetMonth(url + "elsewhere/"));
        }
    }
}
