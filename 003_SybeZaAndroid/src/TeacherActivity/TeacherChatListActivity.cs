using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using SybeZa.Android.AdpterComponant.Teacher;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// The students who wrote to the school, with a new-message mark; a row opens TeacherChatActivity.
    /// </summary>
    [Activity(Label = "TeacherChatListActivity")]
    public class TeacherChatListActivity : TeacherListActivity
    {
        public TeacherChatListActivity() : base("Chat")
        {
        }

        protected override async Task<RecyclerView.Adapter> LoadAdapter()
        {
            var data = await serObj.GetTeacherChatList(AppSession.ApiUrl, AppSession.UserId.ToString(), AppSession.TenantId.ToString());
            return new TeacherChatListAdapter(this, data.ChatMessage.ToList());
        }
    }
}
