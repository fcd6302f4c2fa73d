// Stand-in for the school's PHP web API (NEWPHP/...): answers each page the app calls from the school's data, in the JSON shapes of the app's models.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.FileProviders;

namespace SchoolApi
{
    /// <summary>
    /// Serves each page under /NEWPHP/ for GET and POST from a SchoolData opened on a data folder,
    /// and serves static files from that folder's files subfolder. A temporary data folder is
    /// deleted when the app stops. Every request is answered under a lock on the data, so reads
    /// never overlap with the writes that end in Save. Query values are read through Call, whose
    /// Int throws ArgumentException on a missing or unparsable value, and Page turns that into a
    /// 400. List pages answer with a status of "1" or "0", depending on whether any row matched,
    /// alongside the rows.
    /// </summary>
    public static class SchoolApiServer
    {
        static readonly JsonSerializerOptions output = new JsonSerializerOptions();
        static readonly JsonSerializerOptions input = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        /// <summary>
        /// Starts the API on url over dataDir (a fresh copy of the seed in a new temp folder when null).
        /// </summary>
        public static WebApplication Start(string url, string dataDir = null)
        {
            var temporary = dataDir == null;
            dataDir ??= Directory.CreateTempSubdirectory("SchoolApi").FullName;
            var data = SchoolData.Open(dataDir);
            var files = Directory.CreateDirectory(Path.Combine(dataDir, "files")).FullName;
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(files) });
            new Pages(data, files).Map(app);
            if (temporary)
            {
                app.Lifetime.ApplicationStopped.Register(() => Directory.Delete(dataDir, true));
            }
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>
        /// One request: its query values, JSON body, uploaded file and the server's own host:port.
        /// </summary>
        class Call
        {
            public HttpRequest Request;
            public string Body;
            public string Host => Request.Host.Value;
            public string Text(string name) => Request.Query[name].ToString();
            public int Int(string name) => int.TryParse(Request.Query[name], out var value) ? value : throw new ArgumentException("Missing or bad " + name);
            public IFormFile File(string name) => (Request.HasFormContentType ? Request.Form.Files[name] : null) ?? throw new ArgumentException("Missing file " + name);
        }

        class Pages
        {
            readonly SchoolData data;
            readonly School school;
            readonly string files;

            public Pages(SchoolData data, string files)
            {
                this.data = data;
                this.school = data.School;
                this.files = files;
            }

            public void Map(WebApplication app)
            {
                Page(app, "Parent/ParentLogin.php", c => List("Status", "Login", data.Parents.Any(p => p.UserName == c.Text("UserName") && p.Password == c.Text("Password"))
                    ? data.Students.Where(s => s.FatherContact1 == c.Text("UserName")).Select(s => ParentLogin(c, s)) : Enumerable.Empty<object>()));
                Page(app, "Staff/StaffLogin.php", c => List("Status", "Login", data.Staff.Where(s => s.UserName == c.Text("UserName") && s.Password == c.Text("Password")).Select(s => StaffLogin(c, s))));
                Page(app, "Parent/GetStudentAttendance.php", c => Attendance(c.Int("StudentId"), c.Int("MonthId"), c.Int("AcademicYearId")));
                Page(app, "Parent/GetParentChat.php", c => List("status", "ChatMessage", Tenant(c) ? data.Chat.Where(m => m.StudentId == c.Int("StudentId")).OrderBy(m => m.Date).Select(m => ChatRow(c, m)) : null));
                Page(app, "Parent/PostChat.php", c => PostChat(c));
                Page(app, "Parent/GetStudentCircular.php", c => List("Status", "CircularList", Of(c.Int("StudentId")).SelectMany(s => data.Circulars.Where(a => a.AcademicYearId == c.Int("AcademicYearId")
                    && For(s, a.StudentId, a.ClassSectionId)).OrderByDescending(a => a.Date).Select(a => Circular(a)))));
                Page(app, "Parent/GetMonth.php", c => List("Status", "MonthMaster", data.Months.OrderBy(m => m.Sequence)));
                Page(app, "Parent/GetEventCalendar.php", c => List("Status", "EventCalendar", data.EventCalendar.Where(e => e.TenantBoardId == c.Int("TenantBoardId") && e.SchoolSectionId == c.Int("SchoolSectionId")
                    && e.Date.Month == c.Int("MonthId")).OrderBy(e => e.Date).Select(e => CalendarRow(e))));
                Page(app, "Parent/GetExamDetails.php", c => List("status", "ExamDetail", Tenant(c) ? data.Exams.Where(e => e.AcademicYearId == c.Int("AcademicYearId") && e.TenantBoardId == c.Int("TenantBoardId"))
                    .Select(e => new { e.Id, e.DateDetail, e.ExamName, e.desc1, school.TenantId, e.AcademicYearId, e.TenantBoardId }) : null));
                Page(app, "Parent/GetHolidayList.php", c => List("status", "HolidayList", Tenant(c) ? data.Holidays.Where(h => h.AcademicYearId == c.Int("AcademicYearId") && h.TenantBoardId == c.Int("TenantBoardId"))
                    .OrderBy(h => h.Date).Select(h => new { h.Id, Date1 = h.Date.ToString("dd-MM-yyyy"), day1 = h.Date.DayOfWeek.ToString(), events1 = h.Name, school.TenantId, h.AcademicYearId, h.TenantBoardId }) : null));
                Page(app, "Parent/GetEventPhoto.php", c => List("status", "EventPhoto", Tenant(c) ? data.Photos.Where(p => p.ClassSectionId == c.Int("ClassSectionId"))
                    .Select(p => new { EventName = data.Events.First(e => e.EventId == p.EventId).EventName, photopath = p.File, p.PhotoId }) : null));
                Page(app, "Parent/GetStudentHomework.php", c => List("Status", "HomeworkList", data.Homework.Where(h => h.ClassSectionId == c.Int("ClassSectionId")).OrderByDescending(h => h.Date)
                    .Select(h => new { h.HomeworkId, school.TenantId, h.ClassSectionId, h.TeacherId, Homework = h.Text, Homework_photos = Link(c, h.File), Date = D(h.Date), FileType = Extension(h.File) })));
                Page(app, "Parent/GetStudentNoticeList.php", c => List("Status", "NoticeSMS", Of(c.Int("StudentId")).SelectMany(s => data.Notices.Where(n => n.AcademicYearId == c.Int("AcademicYearId")
                    && For(s, n.StudentId, n.ClassSectionId)).OrderByDescending(n => n.Date).Select(n => NoticeRow(c, n)))));
                Page(app, "Parent/GetClassTimeTable.php", c => List("Status", "ClassTimeTable", data.Timetable.Where(p => p.ClassSectionId == c.Int("ClassSectionId") && p.AcademicYearId == c.Int("AcademicYearId"))));
                Page(app, "Parent/GetStudentFees.php", c => List("Status", "StudFeeList", data.Fees.Where(f => f.StudentId == c.Int("StudentId") && f.AcademicYearId == c.Int("AcademicYearId") && f.Paidamt < f.Amount)
                    .Select(f => new { f.FeeHeadName, f.TermFeeStructId, f.StudentId, f.AcademicYearId, f.FeeHeadId, f.FeeCategoryId, f.Amount, Status = f.Paidamt > 0 ? "Part paid" : "Unpaid",
                        school.TenantId, f.FeeCategoryName, AcademicYearName = Year(f.AcademicYearId), f.Paidamt, f.OnlineActive })));
                Page(app, "Parent/GetOtherFees.php", c => List("status", "OtherFeeList", Of(c.Int("StudentId")).SelectMany(s => data.OtherFees.Where(o => o.TenantClassId == Class(s.ClassSectionId).TenantClassId
                    && o.AcademicYearId == c.Int("AcademicYearId")).Select(o => OtherFeeRow(o, Class(s.ClassSectionId))))));
                Page(app, "Parent/GetReceiptList.php", c => Receipts(c, "School"));
                Page(app, "Parent/GetOtherFeesReceiptList.php", c => Receipts(c, "Other"));
                Page(app, "Teacher/GetTeacherClassList.php", c => List("status", "GET_TEACHER_CLASS", data.Staff.Where(t => t.UserId == c.Int("TeacherId")).SelectMany(t => t.ClassSectionIds.Select(id => Class(id))
                    .Select(k => new { k.DisplayLabel, NameDisplayLabel = t.Name, school.TenantId, k.ClassTeacherId, TeacherId = t.UserId, k.ClassSectionId }))));
                Page(app, "Teacher/GetTeacherNoticeList.php", c => List("Status", "NoticeSMS", data.Notices.Where(n => n.ClassSectionId == c.Int("ClassSectionId") || n.ClassSectionId == 0)
                    .OrderByDescending(n => n.Date).Select(n => NoticeRow(c, n))));
                Page(app, "Teacher/GetClassStudentList.php", c => List("status", "StudentList", data.Students.Where(s => s.ClassSectionId == c.Int("ClassSectionId")).OrderBy(s => int.Parse(s.RollNo))
                    .Select(s => new { NameDisplayLabel = s.Name, s.AcademicYearId, s.RollNo, s.FatherContact1, Class(s.ClassSectionId).DisplayLabel, school.BoardName, s.PRN, s.StudentId, s.GCMID,
                        UploadImagePath = Link(c, s.Photo), CurrentClassSectionId = s.ClassSectionId })));
                Page(app, "Teacher/SubmitAttendance.php", c => SubmitAttendance(JsonSerializer.Deserialize<List<Mark>>(c.Body, input)));
                Page(app, "Teacher/GetTeacherChatList.php", c => List("status", "ChatMessage", Tenant(c) ? data.Staff.Where(t => t.UserId == c.Int("TeacherId")).SelectMany(t => data.Chat
                    .Where(m => t.ClassSectionIds.Contains(Of(m.StudentId).First().ClassSectionId)).GroupBy(m => m.StudentId).Select(g => g.OrderBy(m => m.Date).Last()))
                    .OrderByDescending(m => m.Date).Select(m => ChatRow(c, m)) : null));
                Page(app, "Teacher/GetEventList.php", c => List("status", "EVENTLIST", Tenant(c) ? data.Events.Where(e => e.AcademicYearId == c.Int("AcademicYearId"))
                    .Select(e => new { e.EventId, e.EventName, e.EventDescripation, school.TenantId, SetupBy = StaffName(e.SetupBy), LastUpdatedBy = StaffName(e.SetupBy) }) : null));
                Page(app, "Teacher/UploadEventPhotoClasswise.php", c => UploadPhoto(c));
                Page(app, "Teacher/DeleteEventPhoto.php", c => DeletePhoto(c.Int("PhotoId")));
                Page(app, "Leave/GetEMPLeaveDetails.php", c => List("status", "EMPLeave", data.Leaves.Where(l => l.LeaveAppId == c.Int("LeaveAppId")).Select(l => LeaveRow(l))));
                Page(app, "Leave/GetEMPLeaveList.php", c => List("status", "EMPLeave", data.Leaves.Where(l => l.TeacherId == c.Int("UserId")).OrderByDescending(l => l.ApplicationDate).Select(l => LeaveRow(l))));
                Page(app, "Leave/GetStaffLeaveList.php", c => List("status", "EMPLeave", Tenant(c) ? data.Leaves.OrderByDescending(l => l.ApplicationDate).Select(l => LeaveRow(l)) : null));
                Page(app, "Common/UpdateGCMID.php", c => UpdateGcmId(c.Int("UserId"), c.Text("RoleName"), c.Text("Token")));
                Page(app, "Payment/PayFees.php", c => PaymentPage(c, data.Fees.Where(f => f.StudentId == c.Int("StudentId") && f.FeeHeadId == c.Int("FeeHeadId")).Select(f => f.FeeHeadName).FirstOrDefault()));
                Page(app, "Payment/PayOtherFees.php", c => PaymentPage(c, data.OtherFees.Where(o => o.FeeHeadId == c.Int("FeeHeadId")).Select(o => o.FeeHeadName).FirstOrDefault()));
            }

            /// <summary>
            /// Maps NEWPHP/page for GET and POST: one request at a time over the data; a missing or bad
            /// parameter or body answers 400.
            /// </summary>
            void Page(WebApplication app, string page, Func<Call, object> answer)
            {
                app.MapMethods("/NEWPHP/" + page, new[] { "GET", "POST" }, async (HttpRequest request) =>
                {
                    var call = new Call { Request = request };
                    if (request.HasFormContentType)
                    {
                        await request.ReadFormAsync();
                    }
                    else
                    {
                        call.Body = await new StreamReader(request.Body).ReadToEndAsync();
                    }
                    try
                    {
                        lock (data)
                        {
                            var result = answer(call);
                            return result as IResult ?? Results.Json(result, output);
                        }
                    }
                    catch (Exception e) when (e is ArgumentException || e is JsonException)
                    {
                        return Results.BadRequest(e.Message);
                    }
                });
            }

            static Dictionary<string, object> List(string statusName, string listName, IEnumerable<object> rows)
            {
                var list = (rows ?? Enumerable.Empty<object>()).ToList();
                return new Dictionary<string, object> { [statusName] = list.Count > 0 ? "1" : "0", [listName] = list };
            }

            static object D(DateTime date)
            {
                return new { date = date.ToString("yyyy-MM-dd HH:mm:ss.ffffff"), timezone_type = 3, timezone = "Asia/Kolkata" };
            }

            static string Link(Call c, string file)
            {
                return string.IsNullOrEmpty(file) ? "" : c.Host + "/" + file;
            }

            static string Extension(string file)
            {
                return string.IsNullOrEmpty(file) ? "" : Path.GetExtension(file);
            }

            bool Tenant(Call c)
            {
                return c.Int("TenantId") == school.TenantId;
            }

            IEnumerable<Student> Of(int studentId)
            {
                return data.Students.Where(s => s.StudentId == studentId);
            }

            static bool For(Student s, int studentId, int classSectionId)
            {
                return studentId == s.StudentId || studentId == 0 && (classSectionId == 0 || classSectionId == s.ClassSectionId);
            }

            ClassSection Class(int classSectionId)
            {
                return data.Classes.First(k => k.ClassSectionId == classSectionId);
            }

            string Year(int academicYearId)
            {
                return data.AcademicYears.GetValueOrDefault(academicYearId);
            }

            string StaffName(int userId)
            {
                return data.Staff.FirstOrDefault(t => t.UserId == userId)?.Name;
            }

            object ParentLogin(Call c, Student s)
            {
                var k = Class(s.ClassSectionId);
                return new
                {
                    s.FirstName, s.MiddleName, s.LastName, NameDisplayLabel = s.Name, school.TenantId, s.StudentId, s.PRN, s.AcademicYearId, s.RollNo,
                    CurrentClassSectionId = s.ClassSectionId, s.LocalAddress, k.DisplayLabel, school.BoardName, school.TenantBoardId, AcademicYearName = Year(s.AcademicYearId),
                    DOB = D(s.DOB), data.Parents.First(p => p.UserName == s.FatherContact1).RoleId, UserName = s.FatherContact1, profilePicURL = "http://" + Link(c, s.Photo),
                    s.FatherContact1, school.SchoolSectionId, k.TenantClassId
                };
            }

            object StaffLogin(Call c, Staff t)
            {
                return new
                {
                    t.FirstName, t.LastName, NameDisplayLabel = t.Name, school.TenantId, school.AcademicYearId, AcademicYearName = Year(school.AcademicYearId), school.BoardName,
                    school.TenantBoardId, t.RoleId, t.UserName, profilePicURL = "http://" + Link(c, t.Photo), t.RoleName, t.UserId, school.SchoolSectionId
                };
            }

            object Circular(Circular a)
            {
                return new { a.ACircularId, ACirCularDate = D(a.Date), a.ACircular, a.AcademicYearId, a.ClassSectionId, a.StudentId, school.TenantId, ADoc = a.File ?? "", a.SetupBy };
            }

            object NoticeRow(Call c, Notice n)
            {
                return new
                {
                    n.CircularId, n.Circular, school.ContactNo, n.AcademicYearId, n.ClassSectionId, n.StudentId, school.TenantId, CirCularDate = D(n.Date),
                    FileType = Extension(n.File), Notice_photos = Link(c, n.File)
                };
            }

            object CalendarRow(CalendarEvent e)
            {
                return new { e.ID, e.EventDescription, e.EventTitle, e.SchoolSectionId, school.TenantId, e.TenantBoardId, e.AcademicYearId, EventDate = D(e.Date) };
            }

            object OtherFeeRow(OtherFee o, ClassSection k)
            {
                return new
                {
                    o.OtherFeeId, o.FeeHeadId, o.FeeCategoryId, o.AcademicYearId, school.TenantId, o.TenantClassId, school.TenantBoardId, o.Amount, school.ReceiptName,
                    school.ReceiptAddress, school.MerchantKey, AcademicYearName = Year(o.AcademicYearId), o.FeeCategoryName, o.FeeHeadName,
                    TenantClassName = k.DisplayLabel, school.BoardName, school.MID, o.OnlineActive
                };
            }

            object ChatRow(Call c, Chat m)
            {
                var s = Of(m.StudentId).First();
                return new
                {
                    dateTime = m.Date.ToString("dd-MM-yyyy HH:mm"), m.ChatId, Date1 = D(m.Date), school.TenantId,
                    UserId = m.StudentId, m.Desc1, ShowName = m.ReplyId == 0 ? s.Name : StaffName(m.ReplyId), m.ReplyId, Attachment = m.Attachment ?? "",
                    Status = m.ReplyId == 0 ? "N" : "R", NameDisplayLabel = s.Name, Class(s.ClassSectionId).DisplayLabel, UploadImagePath = Link(c, s.Photo)
                };
            }

            object LeaveRow(Leave l)
            {
                return new
                {
                    l.LeaveAppId, ApplicationDate = D(l.ApplicationDate), LeaveFrom = D(l.LeaveFrom), LeaveTo = D(l.LeaveTo), l.TeacherId,
                    TotalDays = (l.LeaveTo - l.LeaveFrom).TotalDays + 1, AttachmentPath = l.File ?? "", l.Description, l.LeaveTypeId, l.PrincipalStatus, l.CEOComment,
                    l.PrincipalComment, l.LeaveType, l.CEOStatus, NameDisplayLabel = StaffName(l.TeacherId), school.BoardName, l.PaidUnpaidStatus, school.TenantBoardId,
                    FileType = string.IsNullOrEmpty(l.File) ? "NO" : Path.GetExtension(l.File)
                };
            }

            /// <summary>
            /// The month's days of the latest such month up to this one; no record gives a null Attendence.
            /// </summary>
            object Attendance(int studentId, int monthId, int academicYearId)
            {
                if (monthId < 1 || monthId > 12)
                {
                    throw new ArgumentException("Bad MonthId");
                }
                var today = DateTime.Today;
                var month = new DateTime(monthId <= today.Month ? today.Year : today.Year - 1, monthId, 1).ToString("yyyy-MM");
                var days = data.Attendance.FirstOrDefault(a => a.StudentId == studentId && a.AcademicYearId == academicYearId && a.Month == month)?.Days;
                return new
                {
                    status = days == null ? "0" : "1",
                    Attendence = days == null ? null : Enumerable.Range(1, 31).ToDictionary(d => "Day_" + d, d => d <= days.Length && days[d - 1] != '-' ? days[d - 1].ToString() : null)
                };
            }

            /// <summary>
            /// Marks today for each student of the class: the answer says whether every row was recorded.
            /// </summary>
            bool SubmitAttendance(List<Mark> marks)
            {
                var today = DateTime.Today;
                var recorded = 0;
                foreach (var mark in marks)
                {
                    var student = data.Students.FirstOrDefault(s => s.StudentId == mark.userID && s.ClassSectionId == mark.ClassSectionId);
                    if (student == null)
                    {
                        continue;
                    }
                    var key = today.ToString("yyyy-MM");
                    var month = data.Attendance.FirstOrDefault(a => a.StudentId == student.StudentId && a.AcademicYearId == student.AcademicYearId && a.Month == key);
                    if (month == null)
                    {
                        month = new AttendanceMonth { StudentId = student.StudentId, AcademicYearId = student.AcademicYearId, Month = key, Days = "" };
                        data.Attendance.Add(month);
                    }
                    var days = month.Days.PadRight(today.Day, '-').ToCharArray();
                    days[today.Day - 1] = mark.attendance == 1 ? '1' : '0';
                    month.Days = new string(days);
                    recorded++;
                }
                data.Save();
                return marks.Count > 0 && recorded == marks.Count;
            }

            bool PostChat(Call c)
            {
                var replyId = c.Text("UserType") == "Teacher" ? c.Int("UserId") : 0;
                if (!Tenant(c) || !Of(c.Int("StudentId")).Any() || replyId != 0 && StaffName(replyId) == null)
                {
                    return false;
                }
                data.Chat.Add(new Chat
                {
                    ChatId = data.Chat.Select(m => m.ChatId).DefaultIfEmpty().Max() + 1, StudentId = c.Int("StudentId"), ReplyId = replyId,
                    Desc1 = WebUtility.UrlDecode(c.Text("Message")), Attachment = c.Text("Attachment"), Date = DateTime.Now
                });
                data.Save();
                return true;
            }

            bool UploadPhoto(Call c)
            {
                var file = c.File("file");
                var eventId = c.Int("EventId");
                if (!Tenant(c) || !data.Events.Any(e => e.EventId == eventId) || StaffName(c.Int("TeacherId")) == null || !data.Classes.Any(k => k.ClassSectionId == c.Int("ClassSectionId")))
                {
                    return false;
                }
                var photoId = data.Photos.Select(p => p.PhotoId).DefaultIfEmpty().Max() + 1;
                var name = photoId + "_" + Path.GetFileName(file.FileName);
                Directory.CreateDirectory(Path.Combine(files, "UploadGallery"));
                using (var stream = File.Create(Path.Combine(files, "UploadGallery", name)))
                {
                    file.CopyTo(stream);
                }
                data.Photos.Add(new Photo { PhotoId = photoId, EventId = eventId, ClassSectionId = c.Int("ClassSectionId"), File = name });
                data.Save();
                return true;
            }

            bool DeletePhoto(int photoId)
            {
                var photo = data.Photos.FirstOrDefault(p => p.PhotoId == photoId);
                if (photo == null)
                {
                    return false;
                }
                data.Photos.Remove(photo);
                File.Delete(Path.Combine(files, "UploadGallery", photo.File));
                data.Save();
                return true;
            }

            bool UpdateGcmId(int userId, string roleName, string token)
            {
                var student = roleName == "Parent" ? Of(userId).FirstOrDefault() : null;
                var staff = roleName == "Parent" ? null : data.Staff.FirstOrDefault(t => t.UserId == userId);
                if (student == null && staff == null)
                {
                    return false;
                }
                if (student != null)
                {
                    student.GCMID = token;
                }
                else
                {
                    staff.GCMID = token;
                }
                data.Save();
                return true;
            }

            object Receipts(Call c, string kind)
            {
                return List("status", "ReceiptList", Of(c.Int("StudentId")).SelectMany(s => data.Receipts.Where(r => r.StudentId == s.StudentId && r.AcademicYearId == c.Int("AcademicYearId") && r.Kind == kind)
                    .OrderByDescending(r => r.Date).Select(r => new
                    {
                        NameDisplayLabel = s.Name, Class(s.ClassSectionId).DisplayLabel, r.ReceiptNo, ReceiptDate = D(r.Date), r.TotalAmount, r.PaidAmount, r.PaymentMode,
                        AcademicYearName = Year(r.AcademicYearId), r.ChequeNo, r.ChequeDate, r.Bank, r.Branch, school.TenantName, r.FeeHeadName, school.ReceiptAddress, school.ReceiptName
                    })));
            }

            /// <summary>
            /// Stands in for the payment gateway, a billing service: it never takes a payment, so every fee stays unpaid.
            /// </summary>
            IResult PaymentPage(Call c, string feeHead)
            {
                var student = Of(c.Int("StudentId")).FirstOrDefault();
                var merchant = c.Request.Query.ContainsKey("MerchantKey") && (c.Text("MerchantKey") != school.MerchantKey || c.Text("MID") != school.MID)
                    ? "<p>Merchant not recognised.</p>" : "";
                var html = "<html><head><title>Payment</title></head><body><h1>" + WebUtility.HtmlEncode(school.TenantName) + "</h1>" + merchant
                    + "<p>Student: " + WebUtility.HtmlEncode(student?.Name ?? "unknown") + "</p><p>Fee: " + WebUtility.HtmlEncode(feeHead ?? "unknown") + "</p>"
                    + "<p>Amount: Rs. " + WebUtility.HtmlEncode(c.Text("Amount")) + "</p><p>Status: UNPAID. The payment gateway took no payment.</p></body></html>";
                return Results.Content(html, "text/html");
            }
        }

        class Mark
        {
            public int userID { get; set; }
            public int attendance { get; set; }
            public int ClassSectionId { get; set; }
        }
    }
}
