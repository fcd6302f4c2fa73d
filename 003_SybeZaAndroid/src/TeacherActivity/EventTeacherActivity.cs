/*
 * A TeacherListActivity subclass that passes "Events" to its base and supplies an adapter over the
 * events of AppSession's tenant and academic year.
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
    /// The school's events; a row opens UploadEventPhotoActivity for its photos.
    /// </summary>
    [Activity(Label = "EventTeacherActivity")]
    public class EventTeacherActivity : TeacherListActivity
    {
        public EventTeacherActivity() : base("Events")
        {
        }

        protected override async Task<RecyclerView.Adapter> LoadAdapter()
        {
            // Both ids become strings only for the query; serObj is inherited from the base.
            var data = await serObj.GetEventList(AppSession.ApiUrl, AppSession.TenantId.ToString(), AppSession.AcademicYearId.ToString());
            // If the answer carries no EVENTLIST, ToList throws on the null.
            return new EventListAdapter(this, data.EVENTLIST.ToList());
        }
    }
}
