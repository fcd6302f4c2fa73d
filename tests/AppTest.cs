using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Microsoft.AspNetCore.Builder;
using SchoolApi;
using Xunit;

// The app keeps its session in statics and the host plays one device: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SybeZa.Tests
{
    /// <summary>
    /// A fresh school API stand-in on a free port over a fresh copy of the seed, and a fresh device (host) pointed at it, per test.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected WebApplication Api;
        protected readonly string ApiUrl;
        protected readonly string DataDir = Directory.CreateTempSubdirectory("SchoolApi").FullName;
        protected readonly Host Host;

        protected AppTest()
        {
            Api = SchoolApiServer.Start("http://127.0.0.1:0", DataDir);
            ApiUrl = Api.Urls.First() + "/";
            Host = new Host(ApiUrl);
        }

        /// <summary>Runs the commands in turn and returns the last screen.</summary>
        protected string Run(params string[] commands)
        {
            var screen = "";
            foreach (var command in commands)
                screen = Host.Run(command);
            return screen;
        }

        protected string LoginAs(string userName, string password)
        {
            Host.Start();
            return Run("type txtUserName " + userName, "type txtPassword " + password, "tap btnLogin");
        }

        /// <summary>The seed's parent, with the child in row <paramref name="child"/> picked.</summary>
        protected string ParentHome(int child = 0)
        {
            LoginAs("9876543210", "9876543210");
            return Run("choose lstStudentlist " + child);
        }

        /// <summary>The school as the API answers it, changed and served again at the same address.</summary>
        protected void ChangeSchool(Action<SchoolData> change)
        {
            Api.StopAsync().Wait();
            var data = SchoolData.Open(DataDir);
            change(data);
            data.Save();
            Api = SchoolApiServer.Start(ApiUrl.TrimEnd('/'), DataDir);
        }

        /// <summary>Removes a file that the school's data names from the server.</summary>
        protected void DeleteServedFile(string name)
        {
            File.Delete(Path.Combine(DataDir, "files", name));
        }

        public void Dispose()
        {
            Api.StopAsync().Wait();
            Directory.Delete(DataDir, true);
        }
    }
}
