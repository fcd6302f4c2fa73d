/*
 * Fills the shared single-list teacher screen with every staff leave application. The base class
 * shows the header and calls LoadAdapter, which fetches the school's leave list by tenant and
 * wraps it in EmployeeLeavePrincAdapter.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using SybeZa.Android.AdpterComponant.Teacher;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// Every staff member's leave applications, for the principal; a row opens ApprovedLeaveDetailActivity.
    /// </summary>
    [Activity(Label = "StaffLeaveActivity")]
    public class StaffLeaveActivity : TeacherListActivity
    {
        public StaffLeaveActivity() : base("Staff Leaves")
        {
        }

        protected override async Task<RecyclerView.Adapter> LoadAdapter()
        {
            var data = await serObj.GetStaffLeaveList(AppSession.ApiUrl, AppSession.TenantId.ToString());
            return new EmployeeLeavePrincAdapter(this, data.EMPLeave.ToList());
        }
    }
}
