using System;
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
    /// A fresh school API stand-in on a free port and a fresh device (host) pointed at it, per test.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly WebApplication Api;
        protected readonly string ApiUrl;
        protected readonly Host Host;

        protected AppTest()
        {
            Api = SchoolApiServer.Start("http://127.0.0.1:0");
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

        public void Dispose()
        {
            Api.StopAsync().Wait();
        }
    }
}
