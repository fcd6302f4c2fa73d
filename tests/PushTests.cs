using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using Firebase.Iid;
using SchoolApi;
using SybeZa.Android;
using SybeZa.Android.Model.AppComman;
using SybeZa.Android.Model.SQLiteTable;
using SybeZa.Android.Service;
using Xunit;

namespace SybeZa.Tests
{
    public class PushTests : AppTest
    {
        [Fact]
        public void PushedNoticeIsStoredNotifiedAndUnreadUntilItsTileIsOpened()
        {
            ParentHome();
            var school = Host.Current.GetString(Resource.String.school_name);
            Assert.Contains("notification 100: " + school + " - Sports day on Friday", Run("push title=Notice body=Sports day on Friday"));
            var stored = new SQLiteHelper().Query<AppNotification>(SQLiteHelper.DbPath, "select * from AppNotification").Single();
            Assert.Equal(("Notice", "Sports day on Friday", 0), (stored.NotificationType, stored.NotificationText, stored.IsRead));

            var home = Run("notification 100");
            Assert.Contains("TextView txtNoticeCount \"1\"", home);
            Assert.DoesNotContain("notification 100", home);
            Assert.Throws<CommandException>(() => Run("notification 100"));
            Assert.IsType<ParenthomeActiity>(Host.Current);
            Assert.Equal("Sports day on Friday", Host.Current.Intent.GetStringExtra("body"));

            Assert.Contains("TextView txtNoticeCount \"0\"", Run("tap btnNotice", "back"));
        }

        [Fact]
        public void EachTileCountsOnlyItsOwnUnreadMessages()
        {
            ParentHome();
            Run("push title=Notice body=One", "push title=Notice body=Two", "push title=Homework body=Three");
            var home = Run("tap btnCircular", "back");
            Assert.Contains("TextView txtNoticeCount \"2\"", home);
            Assert.Contains("TextView txtHomeworkCount \"1\"", home);
            Assert.Contains("TextView txtCircularCount \"0\"", home);

            home = Run("tap btnNotice", "back");
            Assert.Contains("TextView txtNoticeCount \"0\"", home);
            Assert.Contains("TextView txtHomeworkCount \"1\"", home);
        }

        [Fact]
        public async Task ParentTokenReachesTheSchoolForThePickedChild()
        {
            ParentHome();
            Run("token");
            var students = await new ServiceHelper().GetClassStudentList(ApiUrl, AppSession.CurrentClassSectionId.ToString());
            Assert.Equal(FirebaseInstanceId.Instance.Token, students.StudentList.Single(s => s.StudentId == AppSession.StudentId).GCMID);
            Assert.Single(students.StudentList, s => s.GCMID != null);
        }

        [Fact]
        public async Task TokenGoesOnlyToASignedInUserAndForATeacherToTheStaff()
        {
            await Api.StopAsync();
            var dataDir = Directory.CreateTempSubdirectory("SchoolApi").FullName;
            var api = SchoolApiServer.Start(ApiUrl.TrimEnd('/'), dataDir);
            Host.Start();
            Run("token");
            Assert.DoesNotContain(FirebaseInstanceId.Instance.Token, File.ReadAllText(Path.Combine(dataDir, "data.json")));

            LoginAs("teacher", "teach123");
            Run("token");
            await api.StopAsync();
            var data = SchoolData.Open(dataDir);
            Assert.Equal(FirebaseInstanceId.Instance.Token, data.Staff.Single(s => s.UserName == "teacher").GCMID);
            Assert.All(data.Students, s => Assert.Null(s.GCMID));
            Directory.Delete(dataDir, true);
        }
    }
}
