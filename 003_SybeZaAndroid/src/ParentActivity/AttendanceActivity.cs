/*
 * Shows a student's attendance for one month as coloured day markers on a compact calendar and as
 * a pie chart of present, absent and unmarked days. OnCreate loads the current month, and
 * OnMonthScroll loads each month the user swipes to; both turn the month into a number string and
 * call GetAttendance. GetAttendance fetches that month from the service. RenderCalender then fills
 * the three counters and the calendar, and addChartDataSet draws the chart from those counters.
 * The counters are static, so every instance of this activity shares them, and they are reset
 * before each month is counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;
using Com.Github.Sundeepk.Compactcalendarview;
using Com.Github.Sundeepk.Compactcalendarview.Domain;
using MikePhil.Charting.Animation;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using SybeZa.Android.AdpterComponant;
using SybeZa.Android.Model;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Service;


namespace SybeZa.Android.ParentActivity
{

    [Activity(Label = "AttendanceActivity")]
    public class AttendanceActivity : Activity, CompactCalendarView.ICompactCalendarViewListener
    {

       
        /// <summary>
        /// Assigned in OnCreate and read by addChartDataSet, which runs only after GetAttendance
        /// resumes from its service call.
        /// </summary>
        private MikePhil.Charting.Charts.PieChart pieChart;
        /// <summary>
        /// Days marked 1 in the month just loaded. Together with absentcount and totalNa, this is
        /// reset and refilled by RenderCalender, or zeroed by GetAttendance when no data arrives,
        /// just before addChartDataSet reads them.
        /// </summary>
        public static int presentCount;
        public static int absentcount;
        public static int totalNa;
        #region Service connection
        ServiceHelper serObj = new ServiceHelper();
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {

                base.OnCreate(savedInstanceState);
                this.SetContentView(Resource.Layout.Activity_StudentAttendance);
                this.FindViewById<ImageView>(Resource.Id.imgProfilePic).SetImageBitmap(AndroidStorage.profilePicture);
                this.FindViewById<TextView>(Resource.Id.txtUserName).Text = AppSession.NameDisplayLabel;
                this.FindViewById<TextView>(Resource.Id.txtClassandSection).Text = AppSession.DisplayLabel;
                this.FindViewById<TextView>(Resource.Id.txtClassandSection).Visibility = global::Android.Views.ViewStates.Visible;
                // Today's date on the device; its month picks the first month loaded, and the same
                // date later sets the header text and the calendar position.
                var currDate = GetDate();
                var monthId = "";
                // The "MMM" pattern is read in US English, so these comparisons match whatever the
                // device's locale.
                var monthName = new Java.Text.SimpleDateFormat("MMM", Java.Util.Locale.Us).Format(currDate.Time);
                // Maps the short month name to the month number the service takes, e.g. "Mar"
                // gives "3"; at most one of the twelve branches matches.
                if (monthName == "Jan")
                {
                    monthId = "1";
                }
                if (monthName == "Feb")
                {
                    monthId = "2";
                }
                if (monthName == "Mar")
                {
                    monthId = "3";
                }
                if (monthName == "Apr")
                {
                    monthId = "4";
                }
                if (monthName == "May")
                {
                    monthId = "5";
                }
                if (monthName == "Jun")
                {
                    monthId = "6";
                }
                if (monthName == "Jul")
                {
                    monthId = "7";
                }
                if (monthName == "Aug")
                {
                    monthId = "8";
                }
                if (monthName == "Sep")
                {
                    monthId = "9";
                }
                if (monthName == "Oct")
                {
                    monthId = "10";
                }
                if (monthName == "Nov")
                {
                    monthId = "11";
                }
                if (monthName == "Dec")
                {
                    monthId = "12";
                }
                // Starts the load without waiting for it: GetAttendance runs up to its await and
                // returns here, and its chart step later reads pieChart, which is assigned below.
                GetAttendance(monthId, currDate);

                

                var back = this.FindViewById<ImageView>(Resource.Id.imgback);
                back.Click += Back_event_Click;
                // Month swipes call OnMonthScroll on this activity; RenderCalender sets the same
                // listener again after each load.
                this.FindViewById<CompactCalendarView>(Resource.Id.compactcalendar_view).SetListener(this);

                pieChart = FindViewById<PieChart>(Resource.Id.pieChart1);
                pieChart.RotationEnabled = true;
                // A zero hole radius and a transparent circle with zero alpha draw a full pie
                // rather than a ring.
                pieChart.HoleRadius = 0f;
                pieChart.SetTransparentCircleAlpha(0);

                pieChart.SetCenterTextSize(20);
                pieChart.SetDrawEntryLabels(true);
                // Slices show the raw day counts, not percentages.
                pieChart.SetUsePercentValues(false);
                pieChart.AnimateX(1000, Easing.EasingOption.EaseInOutCubic);


                pieChart.Description.Text = "";

                pieChart.SetTouchEnabled(true);

            }
            catch (Exception ex)
            {
                // Any exception during setup is caught and kept only in this local, so the screen
                // opens without any message.
                var st = ex;
            }
        }
        /// <summary>
        /// Returns the current moment from the default Java calendar, in the device's time zone.
        /// </summary>
        private Java.Util.Date GetDate()
        {
            Java.Util.Calendar calendar = Java.Util.Calendar.Instance;

            return calendar.Time;

        }

        /// <summary>
        /// Opens the parent home screen as a new activity; this activity is not finished, so it
        /// stays on the back stack.
        /// </summary>
        private void Back_event_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ParenthomeActiity));
            StartActivity(intent);


        }

        /// <summary>
        /// Day taps do nothing; data changes only when the month changes.
        /// </summary>
        public void OnDayClick(Java.Util.Date p0)
        {
        }

        /// <summary>
        /// Called by the calendar with a date in the month now shown. The header label uses the
        /// device's locale, while the month number below comes from the US English name.
        /// </summary>
        public void OnMonthScroll(Java.Util.Date p0)
        {
            var monthName = new Java.Text.SimpleDateFormat("MMM").Format(p0.Time);
            var year = new Java.Text.SimpleDateFormat("yyyy").Format(p0.Time);
            this.FindViewById<TextView>(Resource.Id.textMonthandYear).Text = monthName + " - " + year;
            // The month is matched by its US English name, whatever the device's locale.
            monthName = new Java.Text.SimpleDateFormat("MMM", Java.Util.Locale.Us).Format(p0.Time);
            var monthId = "";
            // Same month mapping as in OnCreate, e.g. a swipe to October gives "10".
            if (monthName == "Jan")
            {
                monthId = "1";
            }
            if (monthName == "Feb")
            {
                monthId = "2";
            }
            if (monthName == "Mar")
            {
                monthId = "3";
            }
            if (monthName == "Apr")
            {
                monthId = "4";
            }
            if (monthName == "May")
            {
                monthId = "5";
            }
            if (monthName == "Jun")
            {
                monthId = "6";
            }
            if (monthName == "Jul")
            {
                monthId = "7";
            }
            if (monthName == "Aug")
            {
                monthId = "8";
            }
            if (monthName == "Sep")
            {
                monthId = "9";
            }
            if (monthName == "Oct")
            {
                monthId = "10";
            }
            if (monthName == "Nov")
            {
                monthId = "11";
            }
            if (monthName == "Dec")
            {
                monthId = "12";
            }
            // Reloads the counters, calendar markers and chart for the new month.
            this.GetAttendance(monthId, p0);
        }


        /// <summary>
        /// Fetches one month of attendance for the session's student and academic year, where
        /// MonthId is "1" to "12". With data, RenderCalender counts and marks the days before the
        /// chart is rebuilt. Without data, all three counters are zeroed, so the chart is drawn
        /// with no slices and only the header is updated. Any exception, including one thrown
        /// inside RenderCalender, ends as an error toast.
        /// </summary>
        public async void GetAttendance(string MonthId, Java.Util.Date currDate)
        {
            try
            {
                var attendance = await serObj.GetStudentAttendance(AppSession.ApiUrl, AppSession.StudentId.ToString(), MonthId, AppSession.AcademicYearId.ToString());
                if (attendance.Attendence != null)
                {
                    RenderCalender(attendance.Attendence, MonthId, currDate);
                    addChartDataSet();
                }
                else
                {
                    presentCount = 0;
                    absentcount = 0;
                    totalNa = 0;
                    addChartDataSet();
                    var monthName = new Java.Text.SimpleDateFormat("MMM").Format(currDate.Time);
                    var year = new Java.Text.SimpleDateFormat("yyyy").Format(currDate.Time);
                    this.FindViewById<TextView>(Resource.Id.textMonthandYear).Text = monthName + " - " + year;
                }

            }
            catch (Exception ex)
            {
                ToastNotification.TostMessage("Error " + ex.Message);
            }
        }


        /// <summary>
        /// Walks every public property of the attendance object by reflection, treating each as one
        /// day. The part of the name after the first underscore must be a day number: a name like
        /// X_15 gives day 15. A name without an underscore, or without a number there, throws, and
        /// GetAttendance turns that into a toast. Days past the month's end are skipped; in a
        /// 28-day February the properties for days 29 to 31 are ignored.
        /// </summary>
        private void RenderCalender(Attendence attendence, string MonthId, Java.Util.Date currDate)
        {
            var year = new Java.Text.SimpleDateFormat("yyyy").Format(currDate.Time);
            var compactCalender = this.FindViewById<CompactCalendarView>(Resource.Id.compactcalendar_view);
            var days = DateTime.DaysInMonth(Convert.ToInt32(year), Convert.ToInt32(MonthId));
            var firstDate = Convert.ToInt32(year).ToString() + "-" + MonthId + "-" + 1.ToString();
            DateTime FirstDateOfMonth = DateTime.Parse(firstDate);
            presentCount = 0;
            absentcount = 0;
            totalNa = 0;
            foreach (var pi in attendence.GetType().GetProperties())
            {
                var dayname = pi.Name.Split("_")[1];
                if (Convert.ToInt32(dayname) <= days)
                {
                    // Builds the day's date as year-month-day with no zero padding, e.g. the year
                    // followed by -3-15 for the 15th of March.
                    var date = Convert.ToInt32(year).ToString() + "-" + MonthId + "-" + dayname;
                    DateTime mDate = DateTime.Parse(date);
                    var propValue = pi.GetValue(attendence);
                    // Event times are milliseconds since 1970, taken from midnight of the day in
                    // the device's time zone, as the calendar reads them.
                    var timestamp = new DateTimeOffset(mDate).ToUnixTimeMilliseconds();
                    // Value 1 counts as present (green), 0 as absent (red), and null or any other
                    // value as not available (grey).
                    if (Convert.ToInt32(propValue) == 1)
                    {
                        presentCount = presentCount + 1;
                        Event ev1 = new Event(Color.DarkGreen, timestamp);
                        compactCalender.AddEvent(ev1);
                    }
                    else if (propValue != null && Convert.ToInt32(propValue) == 0)

                    {
                        absentcount = absentcount + 1;
                        Event ev1 = new Event(Color.Red, timestamp);
                        compactCalender.AddEvent(ev1);
                    }

                    else
                    {
                        totalNa = totalNa + 1;
                        Event ev1 = new Event(Color.LightGray, timestamp);
                        compactCalender.AddEvent(ev1);

                    }
                    compactCalender.SetEventIndicatorStyle(1);
                }


            }
            // The header shows the short month name in the device's locale, a dash and the year.
            var monthName = new Java.Text.SimpleDateFormat("MMM").Format(currDate.Time);
            var years = new Java.Text.SimpleDateFormat("yyyy").Format(currDate.Time);
            this.FindViewById<TextView>(Resource.Id.textMonthandYear).Text = monthName + " - " + years;
            // Moves the calendar to the month that was loaded; the listener is also set in OnCreate,
            // so month scrolling works after a first load without data.
            compactCalender.SetCurrentDate(currDate);
            compactCalender.SetListener(this);

        }
        /// <summary>
        /// Builds the pie from the three counters and leaves out any counter that is zero. Entries
        /// and colours are filtered by the same test so they stay aligned: with 18 present, 0
        /// absent and 4 not available, the pie has P = 18 in dark green and NA = 4 in light grey.
        /// When all three counters are zero, the data set is empty.
        /// </summary>
        private void addChartDataSet()
        {

            int[] counts = new int[] { presentCount, absentcount, totalNa };
            string[] labels = new string[] { "P", "A", "NA" };
            List<PieEntry> entries = new List<PieEntry>();
            List<string> xAxisValues = new List<string>();
            for (var i = 0; i < counts.Length; i++)
            {
                // Zero counts are left out so no empty slice is drawn; so are their colours below.
                if (counts[i] != 0)
                {
                    entries.Add(new PieEntry(counts[i], labels[i]));
                }
            }
            for (var i = 0; i < labels.Length; i++)
            {
                xAxisValues.Add(labels[i]);
            }
            PieDataSet dataset = new PieDataSet(entries, "Attendance Chart");
            // Keeps the colour at index i only when counts[i] is non-zero, which matches the
            // entries built above.
            var customColors = new int[] { Color.DarkGreen, Color.Red, Color.LightGray }.Where((color, i) => counts[i] != 0).ToArray();
            dataset.SliceSpace = 0;
            dataset.ValueTextSize = 10;
            dataset.SetColors(customColors);

            Legend legend = pieChart.Legend;
            legend.Form = Legend.LegendForm.Circle;

            var data = new PieData(dataset);
            // Draws slice values with no decimal places, e.g. 18 rather than 18.0.
            data.SetValueFormatter(new DefaultValueFormatter(0));
            data.SetValueTextColor(Color.White);


            pieChart.Data = data;
            // Redraws the chart so the new data shows.
            pieChart.Invalidate();
        }

    }

}
