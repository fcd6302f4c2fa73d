/*
 * Covers signing in: which home screen and buttons each staff role gets, the messages for an empty
 * or wrong password, and a remembered login that survives Host.Start restarting the app until
 * logout. LoginAs returns the screen reached after signing in with the given name and password.
 */
using Xunit;

namespace SybeZa.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public void StaffLogInToTheTeacherHomeAndOnlyThePrincipalSeesStaffLeaves()
        {
            var home = LoginAs("teacher", "teach123");
            Assert.StartsWith("TeacherHomeActivity", home);
            Assert.Contains("TextView txtTeacherName \"Neha Kulkarni\"", home);
            Assert.Contains("Button btnMyLeaves", home);
            // A teacher gets My Leaves but not Staff Leaves, which only the principal gets below.
            Assert.DoesNotContain("btnStaffLeaves", home);

            Run("tap btnLogout");
            home = LoginAs("principal", "princ123");
            Assert.Contains("TextView txtRoleName \"Principal\"", home);
            Assert.Contains("Button btnStaffLeaves \"Staff Leaves\"", home);
        }

        [Fact]
        public void EmptyFieldOrWrongPasswordSaysSoAndStays()
        {
            var empty = LoginAs("teacher", "");
            Assert.StartsWith("MainActivity", empty);
            Assert.Contains("toast: Enter user name and password", empty);

            // The user name from the previous attempt is still in the form, so only the password
            // is typed here.
            var wrong = Run("type txtPassword wrong", "tap btnLogin");
            Assert.StartsWith("MainActivity", wrong);
            Assert.Contains("toast: Wrong user name or password", wrong);
        }

        [Fact]
        public void RememberedLoginSkipsTheFormUntilLogout()
        {
            LoginAs("teacher", "teach123");
            Assert.StartsWith("TeacherHomeActivity", Host.Start());

            Assert.StartsWith("MainActivity", Run("tap btnLogout"));
            var restarted = Host.Start();
            Assert.StartsWith("MainActivity", restarted);
            // Logout clears the remembered login and the saved user name, so a restart shows an
            // empty form.
            Assert.Contains("EditText txtUserName \"\"", restarted);
        }
    }
}
