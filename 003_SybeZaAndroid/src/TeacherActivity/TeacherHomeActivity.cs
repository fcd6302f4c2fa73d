/*
 * Builds the teacher's home screen: profile picture, name and role from the session, and buttons
 * that each open one teacher screen. Tile wires a button to start its activity and passes the
 * button's own text as the header extra, so a tile's label becomes the next screen's title. The
 * staff leaves button is wired for everyone but shown only when the role name is exactly
 * "Principal".
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Refractored.Controls;
using SybeZa.Android.Model.AppComman;

namespace SybeZa.Android.TeacherActivity
{
    /// <summary>
    /// The teacher's home: one tile per teacher screen; the staff leaves tile only for the principal.
    /// </summary>
    [Activity(Label = "TeacherHomeActivity")]
    public class TeacherHomeActivity : Activity
    {
        private AndroidStorage andrstore = new AndroidStorage();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_TeacherHome);
            andrstore.SetProfilePic(this, FindViewById<CircleImageView>(Resource.Id.profile_image));
            FindViewById<TextView>(Resource.Id.txtTeacherName).Text = AppSession.NameDisplayLabel;
            FindViewById<TextView>(Resource.Id.txtRoleName).Text = AppSession.RoleName;
            Tile(Resource.Id.btnClassNotice, typeof(TeacherNoticeListActivity));
            Tile(Resource.Id.btnEvents, typeof(EventTeacherActivity));
            Tile(Resource.Id.btnTakeAttendance, typeof(TakeAttendanceActivity));
            Tile(Resource.Id.btnChat, typeof(TeacherChatListActivity));
            Tile(Resource.Id.btnMyLeaves, typeof(EMPLeaveActivity));
            Tile(Resource.Id.btnStaffLeaves, typeof(StaffLeaveActivity));
            // The comparison is exact and case-sensitive, so a role stored as "principal" hides
            // the tile.
            FindViewById<Button>(Resource.Id.btnStaffLeaves).Visibility = AppSession.RoleName == "Principal" ? ViewStates.Visible : ViewStates.Gone;
            FindViewById<Button>(Resource.Id.btnLogout).Click += (s, e) => MainActivity.Logout(this);
        }

        private void Tile(int id, Type screen)
        {
            FindViewById<Button>(id).Click += (s, e) =>
            {
                var intent = new Intent(this, screen);
                // The text is read at click time, not when the tile is wired, so a label changed
                // later is the one passed on.
                intent.PutExtra(Constant.HeaderTitle, FindViewById<Button>(id).Text);
                StartActivity(intent);
            };
        }
    }
}
