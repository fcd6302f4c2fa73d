/*
 * A TeacherListActivity subclass that passes "My Leaves" to its base and supplies one adapter,
 * built from the leave list of AppSession.UserId.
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
    /// The signed-in employee's own leave applications; a row opens ApplyLeaveDetailsActivity.
    /// </summary>
    [Activity(Label = "EMPLeaveActivity")]
    public class EMPLeaveActivity : TeacherListActivity
    {
        public EMPLeaveActivity() : base("My Leaves")
        {
        }

        protected override async Task<RecyclerView.Adapter> LoadAdapter()
        {
            // serObj is inherited from TeacherListActivity, and a failure status throws out of
            // this method to its caller.
            var data = await serObj.GetEMPLeaveList(AppSession.ApiUrl, AppSession.UserId.ToString());
            return new EmployeeLeaveAdapter(this, data.EMPLeave.ToList());
        }
    }
}
