using System;
using Android.App;
using Android.Content;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// A staff member's leave application (AndroidStorage.LeaveAppId) for the principal, shown as
    /// ApplyLeaveDetailsActivity shows one's own; back returns to the staff leave list.
    /// </summary>
    [Activity(Label = "ApprovedLeaveDetailActivity")]
    public class ApprovedLeaveDetailActivity : ApplyLeaveDetailsActivity
    {
        protected override void Back_event_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(StaffLeaveActivity)));
        }
    }
}
