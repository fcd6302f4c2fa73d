using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace SybeZa.Tests
{
    public class TeacherScreenTests : AppTest
    {
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        const string Present = " #FF006400", Absent = " #FFFF0000";

        /// <summary>Copies a small PNG of the app's art into a fresh folder under these names, for the gallery or camera.</summary>
        static string[] Photos(params string[] names)
        {
            var folder = Directory.CreateTempSubdirectory("photos").FullName;
            var art = Path.Combine(AppContext.BaseDirectory, "Resources", "drawable", "delete.png");
            return names.Select(n => Path.Combine(folder, n)).Select(p => { File.Copy(art, p); return p; }).ToArray();
        }

        string TeacherOpens(string tile)
        {
            LoginAs("teacher", "teach123");
            return Run("tap " + tile);
        }

        string ParentAttendance()
        {
            ParentHome(0);
            return Run("tap btnAttendance");
        }

        [Fact]
        public void ClassNoticesFollowTheChosenClass()
        {
            Assert.Contains("Annual day rehearsal timings for class 5-A.", TeacherOpens("btnClassNotice"));
            var notices = Run("choose spinnerclass 1");
            Assert.Contains("Spinner spinnerclass selected 1 \"8-B\"", notices);
            Assert.Contains("Parent-teacher meeting agenda for class 8-B.", notices);
            Assert.DoesNotContain("class 5-A", notices);
        }

        [Fact]
        public void TeacherUploadsAndDeletesAnEventPhoto()
        {
            Assert.Contains("txtEventName \"Sports Day\"", TeacherOpens("btnEvents"));
            Assert.Contains("(1 rows)", Run("tap txtEventName 1"));
            var grid = Run("tap fabCreateEvent", "dialog Choose from Library", "pick " + Photos("relay.png")[0]);
            Assert.Contains("toast: Success", grid);
            Assert.Matches("\\[1\\]\\s+ImageView imageView_event image http://\\S+/UploadGallery/\\S+relay.png", grid);

            // Back closes the delete dialog, and the next tap opens it again.
            Assert.DoesNotContain("dialog:", Run("choose gridview 1", "back"));
            grid = Run("choose gridview 1", "dialog YES");
            Assert.Contains("(1 rows)", grid);
            Assert.DoesNotContain("relay.png", grid);

            // A server that answers the upload with an error status is not a success.
            Api.StopAsync().Wait();
            var busy = WebApplication.Create();
            busy.Urls.Add(ApiUrl.TrimEnd('/'));
            busy.Run(c => { c.Response.StatusCode = 503; return Task.CompletedTask; });
            busy.StartAsync().Wait();
            grid = Run("tap fabCreateEvent", "dialog Choose from Library", "pick " + Photos("long-jump.png")[0]);
            busy.StopAsync().Wait();
            Assert.Contains("toast: Upload failed: Service Unavailable", grid);
            Assert.DoesNotContain("toast: Success", grid);
            Assert.StartsWith("EventTeacherActivity", Run("tap backbtn"));
        }

        [Fact]
        public void TeacherScreensReportALostConnection()
        {
            TeacherOpens("btnEvents");
            Api.StopAsync().Wait();
            var photos = Run("tap txtEventName 1");
            Assert.StartsWith("UploadEventPhotoActivity", photos);
            Assert.Contains("toast: ", photos);
            var notices = Run("back", "back", "tap btnClassNotice");
            Assert.StartsWith("TeacherNoticeListActivity", notices);
            Assert.Contains("toast: ", notices);
        }

        [Fact]
        public void PhotoUploadTakesAtMostFourPicksAndTheCamerasShot()
        {
            TeacherOpens("btnEvents");
            Run("tap txtEventName 1", "tap fabCreateEvent", "dialog Choose from Library");
            var grid = Run("pick " + string.Join(" ", Photos("a.png", "b.png", "c.png", "d.png", "e.png")));
            Assert.Contains("toast: Only the top 4 images will be uploaded at a time", grid);
            Assert.Contains("(5 rows)", grid);
            Assert.DoesNotContain("e.png", grid);

            Assert.Contains("(5 rows)", Run("tap fabCreateEvent", "dialog Choose from Library", "pick"));
            Assert.Contains("(5 rows)", Run("choose gridview 0", "dialog CANCEL"));
            Assert.Matches("UploadGallery/\\S+myPhoto_\\S+.jpg", Run("tap fabCreateEvent", "dialog Take Photo", "pick " + Photos("shot.png")[0]));
        }

        [Fact]
        public void TeacherTakesAttendanceAndTheParentSeesIt()
        {
            Assert.Contains("txt_student_name \"Aarav Sharma\"", TeacherOpens("btnTakeAttendance"));
            Assert.Contains("toast: Attendance submitted", Run("check checkbox_attendance 1", "tap btn_submit"));

            Run("tap backbtn", "tap btnLogout");
            Assert.Contains(Today + Present, ParentAttendance());
        }

        [Fact]
        public void AnUncheckedStudentIsAbsentAndASecondSubmitReplacesTheMark()
        {
            TeacherOpens("btnTakeAttendance");
            Run("check checkbox_attendance 1", "tap btn_submit", "check checkbox_attendance 1", "tap btn_submit");
            Run("tap backbtn", "tap btnLogout");
            var calendar = ParentAttendance();
            Assert.Contains(Today + Absent, calendar);
            Assert.DoesNotContain(Today + Present, calendar);
        }

        [Fact]
        public void TeacherRepliesInChatAndTheParentSeesIt()
        {
            var students = TeacherOpens("btnChat");
            Assert.Matches("\"Diya Sharma\"\\s+TextView txt_standard \"8-B\"\\s+TextView img_newMessage \"New\"", students);
            Assert.Contains("Is the science kit to be bought from the school?", Run("tap img_view_attachment 0"));
            Assert.Matches("\"Yes, from the office & the store\"\\s+TextView txtInfo \"you ", Run("type messageEdit Yes, from the office & the store", "tap chatSendButton"));
            Assert.DoesNotContain("img_newMessage", Run("tap backbtn"));

            Run("tap backbtn", "tap btnLogout");
            ParentHome(1);
            Assert.Matches("\"Yes, from the office & the store\"\\s+TextView txtInfo \"Neha Kulkarni ", Run("tap btnChat"));
        }

        [Fact]
        public void ABlankReplyIsNotPosted()
        {
            TeacherOpens("btnChat");
            Assert.Contains("(1 rows)", Run("tap img_view_attachment 0", "type messageEdit  ", "tap chatSendButton"));
        }

        [Fact]
        public void TeacherOpensOwnLeaveWithItsPdf()
        {
            Assert.Contains("txt_LeaveType \"Sick Leave(", TeacherOpens("btnMyLeaves"));
            var details = Run("tap img_view_attachment 0");
            Assert.StartsWith("ApplyLeaveDetailsActivity", details);
            Assert.Contains("txt_remark \"Medical certificate attached.\"", details);
            Assert.Contains("imgPreview @drawable/the_pdf_icon", details);
            Assert.Matches("opened in a viewer: \\S+/certificate.pdf \\(application/pdf\\)", Run("tap imgPreview"));

            DeleteServedFile("UploadLeave/certificate.pdf");
            var failed = Run("tap imgPreview");
            Assert.Contains("toast: Error The remote server returned an error: (404) Not Found.", failed);
            Assert.DoesNotContain("opened in a viewer", failed);
            Assert.StartsWith("EMPLeaveActivity", Run("tap break_back"));
        }

        [Fact]
        public void PrincipalOpensAStaffLeave()
        {
            LoginAs("principal", "princ123");
            Assert.Contains("txt_LeaveType \"Sunil Rao\"", Run("tap btnStaffLeaves"));
            var details = Run("tap img_view_attachment 1");
            Assert.StartsWith("ApprovedLeaveDetailActivity", details);
            Assert.Contains("txt_remark \"Personal work.\"", details);
            Assert.Contains("txt_PrincComment \"Exam week.\"", details);
            Assert.StartsWith("StaffLeaveActivity", Run("tap break_back"));
        }

        [Fact]
        public void LeaveAttachmentShowsByItsKind()
        {
            LoginAs("teacher", "teach123");
            Assert.DoesNotContain("imgPreview", Run("tap btnMyLeaves", "tap img_view_attachment 1"));

            Run("tap break_back", "tap backbtn", "tap btnLogout");
            LoginAs("principal", "princ123");
            Assert.StartsWith("ImageviewActivity", Run("tap btnStaffLeaves", "tap img_view_attachment 1", "tap imgPreview"));
        }
    }
}
