/*
 * Maps each school API call onto Get or Post with a page path and flat name/value pairs. Address
 * turns the pairs into a query string, and the HTTP call starts at once on one shared HttpClient.
 * Read then waits for it inside an AsyncOperation, checks the status, and deserializes the JSON
 * body with Json.NET into the requested model. Only SubmitAttendance sends a body; every other
 * value travels in the query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SybeZa.Android.Model;
using SybeZa.Android.Model.LeaveModel;

namespace SybeZa.Android.Service
{
    /// <summary>
    /// The school web API: each call goes to url + "NEWPHP/...", its parameters in the query, and
    /// reads the JSON answer into its model; a call answered with a failure status throws.
    /// </summary>
    public class ServiceHelper
    {
        /// <summary>
        /// One static client serves every ServiceHelper instance, so activities that each create a
        /// helper still share its connections.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// A refused login is not an exception: callers treat a null or empty Login list in the
        /// answer as refusal.
        /// </summary>
        public Task<StudentDetailModel> getParentLogin(string url, string UserName, string Password)
        {
            return Get<StudentDetailModel>(url, "Parent/ParentLogin.php", "UserName", UserName, "Password", Password);
        }

        public Task<StaffLoginDetailModel> GetStaffLogin(string url, string UserName, string Password)
        {
            return Get<StaffLoginDetailModel>(url, "Staff/StaffLogin.php", "UserName", UserName, "Password", Password);
        }

        public Task<AttendanceModel> GetStudentAttendance(string url, string StudentId, string MonthId, string AcademicYearId)
        {
            return Get<AttendanceModel>(url, "Parent/GetStudentAttendance.php", "StudentId", StudentId, "MonthId", MonthId, "AcademicYearId", AcademicYearId);
        }

        public Task<ChatMessageModel> GetParentChat(string url, string StudentId, string TenantId)
        {
            return Get<ChatMessageModel>(url, "Parent/GetParentChat.php", "StudentId", StudentId, "TenantId", TenantId);
        }

        /// <summary>
        /// Message and Attachment go into the query like the ids; the answer must be a JSON true or
        /// false.
        /// </summary>
        public Task<bool> PostChat(string url, string StudentId, string TenantId, string Message, string Attachment, string UserId, string UserType)
        {
            return Post<bool>(url, "Parent/PostChat.php", null, "StudentId", StudentId, "TenantId", TenantId, "Message", Message,
                "Attachment", Attachment, "UserId", UserId, "UserType", UserType);
        }

        public Task<CircularDetailModel> GetStudentCircular(string url, string StudentId, string AcademicYearId)
        {
            return Get<CircularDetailModel>(url, "Parent/GetStudentCircular.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        public Task<MonthMasterModel> GetMonth(string url)
        {
            return Get<MonthMasterModel>(url, "Parent/GetMonth.php");
        }

        public Task<EventCalendarDetailModel> GetEventCalendar(string url, string TenantBoardId, string SchoolSectionId, string MonthId)
        {
            return Get<EventCalendarDetailModel>(url, "Parent/GetEventCalendar.php", "TenantBoardId", TenantBoardId, "SchoolSectionId", SchoolSectionId, "MonthId", MonthId);
        }

        public Task<ExamDetailModel> GetExamDetailsshedule(string url, string TenantId, string AcademicYearId, string TenantBoardId)
        {
            return Get<ExamDetailModel>(url, "Parent/GetExamDetails.php", "TenantId", TenantId, "AcademicYearId", AcademicYearId, "TenantBoardId", TenantBoardId);
        }

        public Task<EventPhotoDetailModel> GetEventPhoto(string url, string TenantId, string ClassSectionId)
        {
            return Get<EventPhotoDetailModel>(url, "Parent/GetEventPhoto.php", "TenantId", TenantId, "ClassSectionId", ClassSectionId);
        }

        public Task<HolidayListModel> GetHolidayList(string url, string TenantId, string AcademicYearId, string TenantBoardId)
        {
            return Get<HolidayListModel>(url, "Parent/GetHolidayList.php", "TenantId", TenantId, "AcademicYearId", AcademicYearId, "TenantBoardId", TenantBoardId);
        }

        /// <summary>
        /// Homework is fetched by class section alone, with no student or academic year.
        /// </summary>
        public Task<HomeworkDetailModel> GetStudentHomework(string url, string ClassSectionId)
        {
            return Get<HomeworkDetailModel>(url, "Parent/GetStudentHomework.php", "ClassSectionId", ClassSectionId);
        }

        public Task<NoticeDetailModel> getStudentNoticeList(string url, string StudentId, string AcademicYearId)
        {
            return Get<NoticeDetailModel>(url, "Parent/GetStudentNoticeList.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        public Task<ClassTimeTableModel> GetClassTimeTable(string url, string ClassSectionId, string AcademicYearId)
        {
            return Get<ClassTimeTableModel>(url, "Parent/GetClassTimeTable.php", "ClassSectionId", ClassSectionId, "AcademicYearId", AcademicYearId);
        }

        public Task<StudFeeListModel> GetStudentFees(string url, string StudentId, string AcademicYearId)
        {
            return Get<StudFeeListModel>(url, "Parent/GetStudentFees.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        public Task<OtherFeeListModel> GetOtherFees(string url, string StudentId, string AcademicYearId)
        {
            return Get<OtherFeeListModel>(url, "Parent/GetOtherFees.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        public Task<ReceiptListModel> GetReceiptList(string url, string StudentId, string AcademicYearId)
        {
            return Get<ReceiptListModel>(url, "Parent/GetReceiptList.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        /// <summary>
        /// Returns the same model as GetReceiptList, so both receipt lists deserialize to one
        /// shape.
        /// </summary>
        public Task<ReceiptListModel> GetOtherFeesReceiptList(string url, string StudentId, string AcademicYearId)
        {
            return Get<ReceiptListModel>(url, "Parent/GetOtherFeesReceiptList.php", "StudentId", StudentId, "AcademicYearId", AcademicYearId);
        }

        public Task<TeacherClassModel> GetTeacherClassList(string url, string TeacherId)
        {
            return Get<TeacherClassModel>(url, "Teacher/GetTeacherClassList.php", "TeacherId", TeacherId);
        }

        public Task<NoticeDetailModel> GetTeacherNoticeList(string url, string ClassSectionId)
        {
            return Get<NoticeDetailModel>(url, "Teacher/GetTeacherNoticeList.php", "ClassSectionId", ClassSectionId);
        }

        public Task<StudentListModel> GetClassStudentList(string url, string ClassSectionId)
        {
            return Get<StudentListModel>(url, "Teacher/GetClassStudentList.php", "ClassSectionId", ClassSectionId);
        }

        /// <summary>
        /// The list is serialized to JSON and sent as a UTF-8 application/json body, with no query
        /// pairs.
        /// </summary>
        public Task<bool> SubmitAttendance(string url, List<BaseClass> attendance)
        {
            var body = new StringContent(JsonConvert.SerializeObject(attendance), Encoding.UTF8, "application/json");
            return Post<bool>(url, "Teacher/SubmitAttendance.php", body);
        }

        public Task<ChatMessageModel> GetTeacherChatList(string url, string TeacherId, string TenantId)
        {
            return Get<ChatMessageModel>(url, "Teacher/GetTeacherChatList.php", "TeacherId", TeacherId, "TenantId", TenantId);
        }

        public Task<EventListModel> GetEventList(string url, string TenantId, string AcademicYearId)
        {
            return Get<EventListModel>(url, "Teacher/GetEventList.php", "TenantId", TenantId, "AcademicYearId", AcademicYearId);
        }

        public Task<bool> DeleteEventPhoto(string url, string PhotoId)
        {
            return Post<bool>(url, "Teacher/DeleteEventPhoto.php", null, "PhotoId", PhotoId);
        }

        /// <summary>
        /// The three leave calls share EMPLeaveModel: one application by its id, one user's list,
        /// and a tenant's staff list.
        /// </summary>
        public Task<EMPLeaveModel> GetEMPLeaveDetails(string url, string LeaveAppId)
        {
            return Get<EMPLeaveModel>(url, "Leave/GetEMPLeaveDetails.php", "LeaveAppId", LeaveAppId);
        }

        public Task<EMPLeaveModel> GetEMPLeaveList(string url, string UserId)
        {
            return Get<EMPLeaveModel>(url, "Leave/GetEMPLeaveList.php", "UserId", UserId);
        }

        public Task<EMPLeaveModel> GetStaffLeaveList(string url, string TenantId)
        {
            return Get<EMPLeaveModel>(url, "Leave/GetStaffLeaveList.php", "TenantId", TenantId);
        }

        /// <summary>
        /// Sends the push token together with the user id and role.
        /// </summary>
        public Task<bool> UpdateGCMID(string url, string UserId, string RoleName, string Token)
        {
            return Post<bool>(url, "Common/UpdateGCMID.php", null, "UserId", UserId, "RoleName", RoleName, "Token", Token);
        }

        async Task<T> Get<T>(string url, string page, params string[] query)
        {
            // client.GetAsync runs before Read is entered, so the request is already under way
            // when Read begins waiting.
            return await Read<T>(client.GetAsync(Address(url, page, query)));
        }

        async Task<T> Post<T>(string url, string page, HttpContent body, params string[] query)
        {
            // With a null body, only the query carries data.
            return await Read<T>(client.PostAsync(Address(url, page, query), body));
        }

        /// <summary>
        /// query holds alternating names and values: ("StudentId", "12", "AcademicYearId", null)
        /// becomes "?StudentId=12&amp;AcademicYearId=". The base url is joined as given, so it must
        /// end in '/' for "NEWPHP/" to form a path.
        /// </summary>
        static string Address(string url, string page, string[] query)
        {
            // Names are used as given and only values are escaped, a null value becoming empty.
            // With an odd count the last name has no value and is dropped, since 5 / 2 gives 2
            // pairs.
            var pairs = Enumerable.Range(0, query.Length / 2).Select(i => query[2 * i] + "=" + Uri.EscapeDataString(query[2 * i + 1] ?? ""));
            // With no pairs, as for GetMonth, no '?' is added.
            return url + "NEWPHP/" + page + (query.Length > 0 ? "?" + string.Join("&", pairs) : "");
        }

        // The call counts as an operation of the caller's SynchronizationContext (as WebClient's do), so the main looper
        // waits for it even when the caller does not await it; its answer always comes back later, as on a device, even
        // when a local server answers at once.
        static async Task<T> Read<T>(Task<HttpResponseMessage> call)
        {
            // Created with null user state; it captures the current SynchronizationContext.
            var operation = AsyncOperationManager.CreateOperation(null);
            try
            {
                // Yielding first makes the rest always run as a later continuation, even when call
                // has already completed.
                await Task.Yield();
                using (var response = await call)
                {
                    // A failure status throws HttpRequestException to the caller, and the using
                    // block still disposes the response.
                    response.EnsureSuccessStatusCode();
                    // The body must be JSON that reads as T; anything else throws from Json.NET.
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                }
            }
            finally
            {
                // This sits in finally so the context's operation count is balanced on success and
                // on every exception.
                operation.OperationCompleted();
            }
        }
    }
}
