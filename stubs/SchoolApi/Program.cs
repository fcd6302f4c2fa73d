// Stand-in for the school's PHP web API: serves it on http://127.0.0.1:5080, or on --urls / ASPNETCORE_URLS.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

var settings = new ConfigurationBuilder().AddEnvironmentVariables("ASPNETCORE_").AddCommandLine(args).Build();
SchoolApi.SchoolApiServer.Start(settings["urls"] ?? "http://127.0.0.1:5080").WaitForShutdown();
