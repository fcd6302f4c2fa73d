using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace SybeZa.Tests
{
    public class ParentScreenTests : AppTest
    {
        [Fact]
        public void AttendanceShowsTheMonthWithUnrecordedDaysAsNA()
        {
            ParentHome();
            var screen = Run("tap btnAttendance");
            var today = DateTime.Now;
            // The seed records the first five days of this month: 1, 1, 1, 0, 1.
            Assert.Contains("TextView textMonthandYear \"" + today.ToString("MMM - yyyy") + "\"", screen);
            Assert.Contains("chart: P 4 #FF006400, A 1 #FFFF0000, NA " + (DateTime.DaysInMonth(today.Year, today.Month) - 5) + " #FFD3D3D3", screen);
            Assert.Contains(today.ToString("yyyy-MM") + "-04 #FFFF0000, " + today.ToString("yyyy-MM") + "-05 #FF006400, " + today.ToString("yyyy-MM") + "-06 #FFD3D3D3", screen);
        }

        [Fact]
        public void ChartSlicesKeepTheirColoursWhenAKindOfDayIsMissing()
        {
            ParentHome(1);
            // The seed records four absent days for Diya this month and none present.
            Assert.Contains("chart: A 4 #FFFF0000, NA ", Run("tap btnAttendance"));
        }

        [Fact]
        public void SwipingTheCalendarLoadsThatMonth()
        {
            ParentHome();
            Run("tap btnAttendance");
            var previous = DateTime.Now.AddMonths(-1);
            var screen = Run("swipe compactcalendar_view prev");
            Assert.Contains("TextView textMonthandYear \"" + previous.ToString("MMM - yyyy") + "\"", screen);
            Assert.Contains("calendar " + previous.ToString("yyyy-MM") + ": ", screen);
            Assert.Contains(", A 3 #FFFF0000, NA ", screen);

            // A month with no record at all empties the chart.
            Assert.EndsWith("chart:", Run("swipe compactcalendar_view prev"));
        }

        [Fact]
        public void NoticeImageOpensInTheImageViewer()
        {
            ParentHome();
            Assert.Contains("Annual day rehearsal timings for class 5-A.", Run("tap btnNotice"));
            var viewer = Run("tap img_notice_list 1");
            Assert.StartsWith("ImageviewActivity", viewer);
            Assert.Contains("ViewPager view_pager page 0 of 1 image " + ApiUrl + "UploadNotice/rehearsal.png", viewer);
        }

        [Fact]
        public void HomeworkImageOpensInTheImageViewer()
        {
            ParentHome();
            Assert.Contains("Maths: exercise 4.2, questions 1 to 10.", Run("tap btnHomework"));
            var viewer = Run("tap img_homework 1");
            Assert.StartsWith("ImageviewActivity", viewer);
            Assert.Contains("image " + ApiUrl + "UploadHomework/maths.jpg", viewer);
        }

        [Fact]
        public void HomeworkVideoIsDownloadedAndPlayed()
        {
            ParentHome(1);
            Run("tap btnHomework");
            var player = Run("tap imgDownload 1");
            Assert.StartsWith("VideoviewActivity", player);
            var video = Regex.Match(player, @"video: (\S+/Download/experiment\.mp4) \(playing\)");
            Assert.True(video.Success, player);
            Assert.True(new FileInfo(video.Groups[1].Value).Length > 0);
        }

        [Fact]
        public void CircularPdfIsDownloadedAndHandedToAViewer()
        {
            ParentHome();
            Assert.Contains("Class 5-A picnic consent form", Run("tap btnCircular"));
            var screen = Run("tap imgdownload 1");
            Assert.Contains("toast: Downloaded picnic.pdf", screen);
            var opened = Regex.Match(screen, @"opened in a viewer: (\S+/Download/picnic\.pdf) \(application/pdf\)");
            Assert.True(opened.Success, screen);
            var served = new HttpClient().GetByteArrayAsync(ApiUrl + "UploadCircular/picnic.pdf").Result;
            Assert.Equal(served, File.ReadAllBytes(opened.Groups[1].Value));
        }

        [Fact]
        public void EventCalendarShowsEachMonthsEvents()
        {
            ParentHome();
            Assert.StartsWith("EventcalendarActivity", Run("tap btnEventCalendar"));
            // Page 8 is December: the months run from April.
            var december = Run("swipe viewPager 8");
            Assert.Contains("ListView eventcalendarListview (2 rows)", december);
            Assert.Contains("TextView txt_title \"Annual Day\"", december);
            Assert.Contains("TextView txt_title \"Christmas Party\"", december);
        }

        [Fact]
        public void ExamScheduleAndHolidaysShowThisAcademicYear()
        {
            ParentHome();
            var exams = Run("tap btnExamSchedule");
            Assert.Contains("ListView examdetails (2 rows)", exams);
            Assert.Contains("TextView txtdate \"05-01-2027 to 09-01-2027\"", exams);
            Assert.DoesNotContain("2026 to", exams);

            var holidays = Run("back", "tap btnHoliday");
            Assert.Contains("ListView listholidayview (3 rows)", holidays);
            Assert.Contains("TextView txt_date_day \"25-12-2026 (Friday)\"", holidays);
        }

        [Fact]
        public void GalleryPhotoOpensZoomableWithTheEventsOtherPhotos()
        {
            ParentHome();
            Assert.Contains("TextView txtCategoryname \"Annual Day\"", Run("tap btnGallery"));
            var viewer = Run("tap grdiview 0");
            Assert.Contains("TextView txtHeader \"Annual Day\"", viewer);
            Assert.Contains("ViewPager view_pager page 0 of 2 image " + ApiUrl + "UploadGallery/annualday1.png", viewer);
            Assert.Contains("page 1 of 2 image " + ApiUrl + "UploadGallery/annualday2.jpg", Run("swipe view_pager next"));
        }

        [Fact]
        public void NewGalleryPhotoOpensInViewGalleryImageActivity()
        {
            ParentHome();
            Run("start NewGalleryActivity");
            var viewer = Run("tap img_news 1");
            Assert.StartsWith("ViewGalleryImageActivity", viewer);
            Assert.Contains("image " + ApiUrl + "UploadGallery/sportsday1.png", viewer);
        }

        [Fact]
        public void ParentSendsAChatMessage()
        {
            ParentHome();
            Run("tap btnChat", "type messageEdit Please send the homework sheet again.");
            var chat = Run("tap chatSendButton");
            Assert.Contains("RecyclerView list_test (3 rows)", chat);
            Assert.Contains("TextView txtMessage \"Please send the homework sheet again.\"", chat);
            Assert.Contains("EditText messageEdit \"\"", chat);
            var stored = new HttpClient().GetStringAsync(ApiUrl + "NEWPHP/Parent/GetParentChat.php?StudentId=1&TenantId=1").Result;
            Assert.Contains("Please send the homework sheet again.", stored);
        }
    }
}
