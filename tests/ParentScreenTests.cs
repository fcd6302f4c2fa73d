/*
 * Exercises the parent's screens: attendance chart and calendar, notices, homework, circulars,
 * event calendar, exams, holidays, gallery and chat. Each test reaches the parent home with
 * ParentHome (ParentHome(1) for the second student), sends commands through Run and checks the
 * screen text it returns. ChangeSchool edits the school data, DeleteServedFile removes a file the
 * API serves, and Api.StopAsync cuts the server. Together these cover missing months, missing
 * files and lost connections. Attendance expectations are built from the current date, because the
 * seed records days relative to this month.
 */
using System;
using System.Globalization;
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
            // The chart lists each slice's count and colour: green for present, red for absent and
            // grey for not recorded. The recorded days 1, 1, 1, 0, 1 give 4 present and 1 absent,
            // and the rest of the month is unrecorded; a 30-day month gives 30 − 5 = 25.
            Assert.Contains("chart: P 4 #FF006400, A 1 #FFFF0000, NA " + (DateTime.DaysInMonth(today.Year, today.Month) - 5) + " #FFD3D3D3", screen);
            // Calendar days use the same colours: day 4 is red for its 0, day 5 is green and day 6
            // is grey as the first unrecorded day.
            Assert.Contains(today.ToString("yyyy-MM") + "-04 #FFFF0000, " + today.ToString("yyyy-MM") + "-05 #FF006400, " + today.ToString("yyyy-MM") + "-06 #FFD3D3D3", screen);
        }

        [Fact]
        public void AttendanceWorksWhateverTheDevicesLanguageAndTimeZone()
        {
            ParentHome();
            // Taken before the culture and time zone change, so the expected month key stays in
            // the usual form.
            var month = DateTime.Now.ToString("yyyy-MM");
            var language = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            // Setting TZ and clearing TimeZoneInfo's cache makes the local zone get read again,
            // now as New York.
            Environment.SetEnvironmentVariable("TZ", "America/New_York");
            TimeZoneInfo.ClearCachedData();
            try
            {
                var screen = Run("tap btnAttendance");
                Assert.Contains("chart: P 4 #FF006400, A 1 #FFFF0000", screen);
                // Day 1 is green, day 4 red and day 5 green, so no day's mark has moved to a
                // neighbouring date under the other language and zone.
                Assert.Contains(month + "-01 #FF006400, " + month + "-02", screen);
                Assert.Contains(month + "-04 #FFFF0000, " + month + "-05 #FF006400", screen);
                Assert.Contains(", A 3 #FFFF0000, NA ", Run("swipe compactcalendar_view prev"));
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave later tests
                // running under this culture and zone.
                CultureInfo.CurrentCulture = language;
                Environment.SetEnvironmentVariable("TZ", null);
                TimeZoneInfo.ClearCachedData();
            }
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
            // The calendar line names the loaded month as yyyy-MM, which shows that the calendar
            // moved to the previous month.
            Assert.Contains("calendar " + previous.ToString("yyyy-MM") + ": ", screen);
            Assert.Contains(", A 3 #FFFF0000, NA ", screen);

            // A month with no record at all empties the chart.
            Assert.EndsWith("chart:", Run("swipe compactcalendar_view prev"));
        }

        [Fact]
        public void SwipingLoadsOtherMonthsWhenThisMonthHasNoRecord()
        {
            // Removes only student 1's record for the current month and leaves the earlier months
            // in place.
            ChangeSchool(school => school.Attendance.RemoveAll(a => a.StudentId == 1 && a.Month == DateTime.Today.ToString("yyyy-MM")));
            ParentHome();
            // The screen still opens, with an empty chart, and swiping must still load the
            // previous month.
            Assert.EndsWith("chart:", Run("tap btnAttendance"));
            var previous = DateTime.Now.AddMonths(-1);
            var screen = Run("swipe compactcalendar_view prev");
            Assert.Contains("TextView textMonthandYear \"" + previous.ToString("MMM - yyyy") + "\"", screen);
            Assert.Contains(", A 3 #FFFF0000, NA ", screen);
        }

        [Fact]
        public void NoticeImageOpensInTheImageViewer()
        {
            ParentHome();
            Assert.Contains("Annual day rehearsal timings for class 5-A.", Run("tap btnNotice"));
            // Row 1 of the notice list has an image, which the viewer shows as its only page,
            // loaded from the API's UploadNotice folder.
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
            // The player line gives the local path under Download where the video was saved, and
            // the file must not be empty.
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
            // The downloaded copy must match the served file byte for byte.
            var served = new HttpClient().GetByteArrayAsync(ApiUrl + "UploadCircular/picnic.pdf").Result;
            Assert.Equal(served, File.ReadAllBytes(opened.Groups[1].Value));
        }

        [Fact]
        public void AFailedDownloadIsReportedAndTheScreenStays()
        {
            ParentHome(1);
            // Each deleted file sits behind one of the download icons tried below.
            DeleteServedFile("UploadCircular/fees.pdf");
            DeleteServedFile("UploadNotice/ptm.pdf");
            DeleteServedFile("UploadHomework/experiment.mp4");
            foreach (var (tile, icon) in new[] { ("btnCircular", "imgdownload 2"), ("btnNotice", "imgDownload 0"), ("btnHomework", "imgDownload 1") })
            {
                // Taps the tile, then its icon. A failed download must show the toast, leave no
                // progress bar and open neither a viewer nor the player.
                var screen = Run("tap " + tile, "tap " + icon);
                Assert.Contains("toast: Sorry File Not Available", screen);
                Assert.DoesNotContain("progressBar1", screen);
                Assert.DoesNotContain("opened in a viewer", screen);
                Assert.DoesNotContain("VideoviewActivity", screen);
                Run("back");
            }
        }

        [Fact]
        public void ParentScreensReportALostConnection()
        {
            ParentHome();
            // Waited on synchronously, so the server is down before the first tap.
            Api.StopAsync().Wait();
            var notices = Run("tap btnNotice");
            Assert.StartsWith("InformationListActivity", notices);
            Assert.Contains("toast: ", notices);
            // Each screen's own back control returns to the parent home after the error.
            Assert.StartsWith("ParenthomeActiity", Run("tap back_event"));
            Assert.Contains("toast: ", Run("tap btnCircular"));
            Assert.StartsWith("ParenthomeActiity", Run("tap imgback"));
            var calendar = Run("tap btnEventCalendar");
            Assert.StartsWith("EventcalendarActivity", calendar);
            Assert.Contains("toast: ", calendar);
        }

        [Fact]
        public void ACircularDocumentWithoutAFileTypeIsListed()
        {
            // The circular's file name has no extension, and the list must still show it.
            ChangeSchool(school => school.Circulars.Find(c => c.ACircularId == 3).File = "UploadCircular/picnic");
            ParentHome();
            Assert.Contains("Class 5-A picnic consent form", Run("tap btnCircular"));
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

            // A school year whose months leave out this one opens on its first month.
            Run("back");
            // Removing this month from the school year leaves 11 months, so the calendar cannot
            // open on the current month; it must open on page 0 with no error toast.
            ChangeSchool(school => school.Months.RemoveAll(m => m.MonthId == DateTime.Now.Month));
            var firstMonth = Run("tap btnEventCalendar");
            Assert.Contains("ViewPager viewPager page 0 of 11", firstMonth);
            Assert.DoesNotContain("toast:", firstMonth);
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
            // Holiday dates are shown as day-month-year with the weekday in parentheses.
            Assert.Contains("TextView txt_date_day \"25-12-2026 (Friday)\"", holidays);
        }

        [Fact]
        public void GalleryPhotoOpensZoomableWithTheEventsOtherPhotos()
        {
            ParentHome();
            Assert.Contains("TextView txtCategoryname \"Annual Day\"", Run("tap btnGallery"));
            // Tapping the event's first photo opens a viewer titled with the event, paging through
            // that event's two photos.
            var viewer = Run("tap grdiview 0");
            Assert.Contains("TextView txtHeader \"Annual Day\"", viewer);
            Assert.Contains("ViewPager view_pager page 0 of 2 image " + ApiUrl + "UploadGallery/annualday1.png", viewer);
            Assert.Contains("page 1 of 2 image " + ApiUrl + "UploadGallery/annualday2.jpg", Run("swipe view_pager next"));
        }

        [Fact]
        public void NewGalleryPhotoOpensInViewGalleryImageActivity()
        {
            ParentHome();
            // NewGalleryActivity is started directly, not from a home tile.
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
            // After sending there are three rows, the new message is among them and the input box
            // is cleared.
            Assert.Contains("RecyclerView list_test (3 rows)", chat);
            Assert.Contains("TextView txtMessage \"Please send the homework sheet again.\"", chat);
            Assert.Contains("EditText messageEdit \"\"", chat);
            // Reading the chat back from the API shows the message was stored on the server, not
            // only added to the list.
            var stored = new HttpClient().GetStringAsync(ApiUrl + "NEWPHP/Parent/GetParentChat.php?StudentId=1&TenantId=1").Result;
            Assert.Contains("Please send the homework sheet again.", stored);
        }
    }
}
