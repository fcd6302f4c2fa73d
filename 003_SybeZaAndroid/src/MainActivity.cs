/*
 * Reads the API base and school name from resources into AppSession, then either signs in again
 * with the last stored login or waits for the form. SignIn tries the parent login first and the
 * staff login second, and fills AppSession from whichever succeeds. Open stores the login in
 * SQLite only for form logins, then replaces this screen. Logout, called from the home screens,
 * runs the logout statement over the stored logins and restarts this activity in a fresh task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Model.SQLiteTable;
using SybeZa.Android.Service;
using SybeZa.Android.TeacherActivity;

namespace SybeZa.Android
{
    /// <summary>
    /// Login: a parent goes on to pick a child, a teacher or the principal to the teacher home. A login
    /// kept in the UserLogin table signs in again at start without the form.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class MainActivity : Activity
    {
        ServiceHelper serObj = new ServiceHelper();
        SQLiteHelper dbConn = new SQLiteHelper();
        EditText txtUserName, txtPassword;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Login);
            // This is set before any sign-in, because every ServiceHelper call builds its address
            // from AppSession.ApiUrl.
            AppSession.ApiUrl = GetString(Resource.String.api_url);
            AppSession.schoolName = GetString(Resource.String.school_name);
            FindViewById<TextView>(Resource.Id.txtSchoolName).Text = AppSession.schoolName;
            txtUserName = FindViewById<EditText>(Resource.Id.txtUserName);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            FindViewById<Button>(Resource.Id.btnLogin).Click += Login_Click;

            // Of the rows the query returns, only the last is used; with none, the form just waits
            // for input.
            var remembered = dbConn.Query<UserLogin>(SQLiteHelper.DbPath, Constant.GetUserLoginDetails).LastOrDefault();
            if (remembered != null)
            {
                // Passing the stored role makes Open skip the insert, so an automatic sign-in at
                // start adds no duplicate row.
                await SignIn(remembered.UserName, remembered.Password, remembered.RoleName);
            }
        }

        private async void Login_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUserName.Text) || string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                ToastNotification.TostMessage("Enter user name and password");
                return;
            }
            // The user name is trimmed and the password kept as typed; the null role marks a form
            // login.
            await SignIn(txtUserName.Text.Trim(), txtPassword.Text, null);
        }

        /// <summary>
        /// roleName is the remembered role, or null for a login typed in the form (remembered once it succeeds).
        /// </summary>
        private async Task SignIn(string userName, string password, string roleName)
        {
            try
            {
                // A null or "Parent" role tries the parent login. A stored staff role goes
                // straight to the staff login, and a parent login that is refused also falls
                // through to it.
                if (roleName == null || roleName == "Parent")
                {
                    var parent = await serObj.getParentLogin(AppSession.ApiUrl, userName, password);
                    if (parent.Login != null && parent.Login.Any())
                    {
                        AppSession.UserName = userName;
                        AppSession.Password = password;
                        AppSession.RoleName = "Parent";
                        Open(typeof(LoginstudentlistActivity), roleName == null);
                        return;
                    }
                }
                var staff = await serObj.GetStaffLogin(AppSession.ApiUrl, userName, password);
                if (staff.Login != null && staff.Login.Any())
                {
                    // Only the first staff record is used, and every staff role, principal
                    // included, opens TeacherHomeActivity.
                    var login = staff.Login.First();
                    AppSession.UserName = userName;
                    AppSession.Password = password;
                    AppSession.UserId = login.UserId;
                    AppSession.RoleName = login.RoleName;
                    AppSession.NameDisplayLabel = login.NameDisplayLabel;
                    AppSession.TenantId = login.TenantId;
                    AppSession.AcademicYearId = login.AcademicYearId;
                    AppSession.profilePicURL = login.profilePicURL;
                    Open(typeof(TeacherHomeActivity), roleName == null);
                    return;
                }
                ToastNotification.TostMessage("Wrong user name or password");
            }
            catch (Exception ex)
            {
                // Network errors and failure statuses thrown by ServiceHelper end here as a toast,
                // leaving the form on screen.
                ToastNotification.TostMessage("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Finish removes the login screen from the back stack, so back from the next screen does
        /// not return to the form.
        /// </summary>
        private void Open(Type screen, bool remember)
        {
            if (remember)
            {
                dbConn.Add(SQLiteHelper.DbPath, new UserLogin { UserName = AppSession.UserName, Password = AppSession.Password, IsLogin = 1, RoleName = AppSession.RoleName });
            }
            StartActivity(new Intent(this, screen));
            Finish();
        }

        /// <summary>
        /// Forgets the remembered login and goes back to the login form.
        /// </summary>
        public static void Logout(Activity activity)
        {
            var dbConn = new SQLiteHelper();
            // Each row the login query returns is passed, by user name and password, to the
            // UpdateUserLogout statement.
            foreach (var login in dbConn.Query<UserLogin>(SQLiteHelper.DbPath, Constant.GetUserLoginDetails))
            {
                dbConn.Execute(SQLiteHelper.DbPath, Constant.UpdateUserLogout, login.UserName, login.Password);
            }
            // Only UserId is reset; the other AppSession values stay until the next sign-in
            // overwrites them.
            AppSession.UserId = 0;
            var intent = new Intent(activity, typeof(MainActivity));
            // NewTask with ClearTask empties the task, so no signed-in screen stays reachable with
            // back.
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            activity.StartActivity(intent);
            activity.Finish();
        }
    }
}
