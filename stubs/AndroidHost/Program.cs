// Stand-in for the Android device's console: `dotnet run --project stubs/AndroidHost [-- --api URL]`, one host command a line.
using System;

namespace AndroidHost
{
    /// <summary>
    /// Feeds console lines to Host until end of input or quit, printing each answer or error.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var i = Array.IndexOf(args, "--api");
            var host = new Host(i >= 0 && i + 1 < args.Length ? args[i + 1] : null);
            Console.WriteLine(Execute(host, null));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.WriteLine(Execute(host, line));
        }

        static string Execute(Host host, string line)
        {
            try
            {
                return line == null ? host.Start() : host.Run(line);
            }
            catch (CommandException e)
            {
                return "error: " + e.Message;
            }
            catch (Exception e)
            {
                return "the app crashed: " + e + System.Environment.NewLine + host.Run("");
            }
        }
    }
}
