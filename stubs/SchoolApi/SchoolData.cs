// Stand-in for the school's database behind its PHP web API: the seed data, a working copy of it (data.json) and the files it names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SchoolApi
{
    public class SchoolData
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, WriteIndented = true };

        public School School { get; set; }
        public Dictionary<int, string> AcademicYears { get; set; }
        public List<ClassSection> Classes { get; set; }
        public List<Period> Timetable { get; set; }
        public List<Account> Parents { get; set; }
        public List<Student> Students { get; set; }
        public List<Staff> Staff { get; set; }
        public List<Notice> Notices { get; set; }
        public List<Homework> Homework { get; set; }
        public List<Circular> Circulars { get; set; }
        public List<Month> Months { get; set; }
        public List<CalendarEvent> EventCalendar { get; set; }
        public List<Exam> Exams { get; set; }
        public List<Holiday> Holidays { get; set; }
        public List<SchoolEvent> Events { get; set; }
        public List<Photo> Photos { get; set; }
        public List<Fee> Fees { get; set; }
        public List<OtherFee> OtherFees { get; set; }
        public List<Receipt> Receipts { get; set; }
        public List<Chat> Chat { get; set; }
        public List<Leave> Leaves { get; set; }
        public List<AttendanceMonth> Attendance { get; set; }

        string path;

        /// <summary>
        /// Opens dataDir/data.json; a new dataDir gets a copy of the seed first (attendance months given
        /// as offsets from this month become real months) and the small files that the data names.
        /// </summary>
        public static SchoolData Open(string dataDir)
        {
            var path = Path.Combine(dataDir, "data.json");
            var fresh = !File.Exists(path);
            var data = JsonSerializer.Deserialize<SchoolData>(File.ReadAllText(fresh ? Path.Combine(AppContext.BaseDirectory, "seed.json") : path), options);
            data.path = path;
            if (fresh)
            {
                foreach (var month in data.Attendance.Where(a => int.TryParse(a.Month, out _)))
                {
                    month.Month = DateTime.Today.AddMonths(int.Parse(month.Month)).ToString("yyyy-MM");
                }
                var names = data.Students.Select(s => s.Photo).Concat(data.Staff.Select(s => s.Photo)).Concat(data.Notices.Select(n => n.File))
                    .Concat(data.Homework.Select(h => h.File)).Concat(data.Circulars.Select(c => c.File)).Concat(data.Leaves.Select(l => l.File))
                    .Concat(data.Photos.Select(p => "UploadGallery/" + p.File));
                foreach (var name in names.Where(n => !string.IsNullOrEmpty(n)))
                {
                    var file = Path.Combine(dataDir, "files", name);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, SmallFile(Path.GetExtension(name)));
                }
                data.Save();
            }
            return data;
        }

        public void Save()
        {
            File.WriteAllText(path, JsonSerializer.Serialize(this, options));
        }

        /// <summary>
        /// The smallest valid file of each kind the data names: a 1x1 PNG or JPEG, a one-page PDF, an MP4 header.
        /// </summary>
        static byte[] SmallFile(string extension)
        {
            switch (extension.ToLowerInvariant())
            {
                case ".png":
                    return Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
                case ".jpg":
                    return Convert.FromBase64String("/9j/4AAQSkZJRgABAQEASABIAAD/2wBDAP//////////////////////////////////////////////////////////////////////////////////////wgALCAABAAEBAREA/8QAFBABAAAAAAAAAAAAAAAAAAAAAP/aAAgBAQABPxA=");
                case ".pdf":
                    return Encoding.ASCII.GetBytes("%PDF-1.1\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
                        + "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n");
                default:
                    return Convert.FromHexString("00000018667479706973366d0000020069736f6d6d703431");
            }
        }
    }

    public class School
    {
        public int TenantId { get; set; }
        public string TenantName { get; set; }
        public string ContactNo { get; set; }
        public int TenantBoardId { get; set; }
        public string BoardName { get; set; }
        public int SchoolSectionId { get; set; }
        public int AcademicYearId { get; set; }
        public string MerchantKey { get; set; }
        public string MID { get; set; }
        public string ReceiptName { get; set; }
        public string ReceiptAddress { get; set; }
    }

    public class ClassSection
    {
        public int ClassSectionId { get; set; }
        public int TenantClassId { get; set; }
        public string DisplayLabel { get; set; }
        public int ClassTeacherId { get; set; }
    }

    public class Period
    {
        public string Timing { get; set; }
        public int ClassSectionId { get; set; }
        public int AcademicYearId { get; set; }
        public string Mon { get; set; }
        public string Tue { get; set; }
        public string Wed { get; set; }
        public string Thur { get; set; }
        public string Fri { get; set; }
        public string Sat { get; set; }
    }

    public class Account
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int RoleId { get; set; }
    }

    public class Student
    {
        public int StudentId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PRN { get; set; }
        public string RollNo { get; set; }
        public int ClassSectionId { get; set; }
        public int AcademicYearId { get; set; }
        public DateTime DOB { get; set; }
        public string LocalAddress { get; set; }
        public string FatherContact1 { get; set; }
        public string Photo { get; set; }
        public string GCMID { get; set; }
        [JsonIgnore]
        public string Name => FirstName + " " + LastName;
    }

    public class Staff : Account
    {
        public int UserId { get; set; }
        public string RoleName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Photo { get; set; }
        public List<int> ClassSectionIds { get; set; }
        public string GCMID { get; set; }
        [JsonIgnore]
        public string Name => FirstName + " " + LastName;
    }

    public class Notice
    {
        public int CircularId { get; set; }
        public string Circular { get; set; }
        public DateTime Date { get; set; }
        public int AcademicYearId { get; set; }
        public int ClassSectionId { get; set; }
        public int StudentId { get; set; }
        public string File { get; set; }
    }

    public class Homework
    {
        public int HomeworkId { get; set; }
        public int ClassSectionId { get; set; }
        public int TeacherId { get; set; }
        public string Text { get; set; }
        public DateTime Date { get; set; }
        public string File { get; set; }
    }

    public class Circular
    {
        public int ACircularId { get; set; }
        public string ACircular { get; set; }
        public DateTime Date { get; set; }
        public int AcademicYearId { get; set; }
        public int ClassSectionId { get; set; }
        public int StudentId { get; set; }
        public string File { get; set; }
        public int SetupBy { get; set; }
    }

    public class Month
    {
        public int MonthId { get; set; }
        public string MonthName { get; set; }
        public int Sequence { get; set; }
    }

    public class CalendarEvent
    {
        public int ID { get; set; }
        public string EventTitle { get; set; }
        public string EventDescription { get; set; }
        public int SchoolSectionId { get; set; }
        public int TenantBoardId { get; set; }
        public int AcademicYearId { get; set; }
        public DateTime Date { get; set; }
    }

    public class Exam
    {
        public int Id { get; set; }
        public string ExamName { get; set; }
        public string DateDetail { get; set; }
        public string desc1 { get; set; }
        public int AcademicYearId { get; set; }
        public int TenantBoardId { get; set; }
    }

    public class Holiday
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public int AcademicYearId { get; set; }
        public int TenantBoardId { get; set; }
    }

    public class SchoolEvent
    {
        public int EventId { get; set; }
        public string EventName { get; set; }
        public string EventDescripation { get; set; }
        public int AcademicYearId { get; set; }
        public int SetupBy { get; set; }
    }

    public class Photo
    {
        public int PhotoId { get; set; }
        public int EventId { get; set; }
        public int ClassSectionId { get; set; }
        public string File { get; set; }
    }

    public class Fee
    {
        public int TermFeeStructId { get; set; }
        public int StudentId { get; set; }
        public int AcademicYearId { get; set; }
        public int FeeHeadId { get; set; }
        public string FeeHeadName { get; set; }
        public int FeeCategoryId { get; set; }
        public string FeeCategoryName { get; set; }
        public double Amount { get; set; }
        public double Paidamt { get; set; }
        public int OnlineActive { get; set; }
    }

    public class OtherFee
    {
        public int OtherFeeId { get; set; }
        public int TenantClassId { get; set; }
        public int AcademicYearId { get; set; }
        public int FeeHeadId { get; set; }
        public string FeeHeadName { get; set; }
        public int FeeCategoryId { get; set; }
        public string FeeCategoryName { get; set; }
        public double Amount { get; set; }
        public int OnlineActive { get; set; }
    }

    public class Receipt
    {
        public int ReceiptNo { get; set; }
        public int StudentId { get; set; }
        public int AcademicYearId { get; set; }
        public string Kind { get; set; }
        public string FeeHeadName { get; set; }
        public DateTime Date { get; set; }
        public double TotalAmount { get; set; }
        public double PaidAmount { get; set; }
        public string PaymentMode { get; set; }
        public string ChequeNo { get; set; }
        public string ChequeDate { get; set; }
        public string Bank { get; set; }
        public string Branch { get; set; }
    }

    public class Chat
    {
        public int ChatId { get; set; }
        public int StudentId { get; set; }
        public int ReplyId { get; set; }
        public string Desc1 { get; set; }
        public string Attachment { get; set; }
        public DateTime Date { get; set; }
    }

    public class Leave
    {
        public int LeaveAppId { get; set; }
        public int TeacherId { get; set; }
        public DateTime ApplicationDate { get; set; }
        public DateTime LeaveFrom { get; set; }
        public DateTime LeaveTo { get; set; }
        public int LeaveTypeId { get; set; }
        public string LeaveType { get; set; }
        public string Description { get; set; }
        public string PrincipalStatus { get; set; }
        public string PrincipalComment { get; set; }
        public string CEOStatus { get; set; }
        public string CEOComment { get; set; }
        public string PaidUnpaidStatus { get; set; }
        public string File { get; set; }
    }

    /// <summary>
    /// One student's month ("yyyy-MM"; in the seed, an offset from this month): Days[i] is day i+1,
    /// '1' present, '0' absent, '-' not taken.
    /// </summary>
    public class AttendanceMonth
    {
        public int StudentId { get; set; }
        public int AcademicYearId { get; set; }
        public string Month { get; set; }
        public string Days { get; set; }
    }
}
