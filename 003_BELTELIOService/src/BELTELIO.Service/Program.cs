/*
 * Runs as a Windows service when started without arguments. Otherwise it is a command-line tool
 * that runs the accounts once in the console, compacts the database, installs or uninstalls the
 * service, or starts, stops or restarts it. Switches are matched without regard to case and
 * checked in a fixed order, so only the first one present runs. An exception is reduced to its
 * innermost message and gives exit code 1, as an unknown switch does.
 */
using System;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using BELTELIO.Common;
using BELTELIO.Migration;

namespace BELTELIO.Service
{
    public static class Program
    {
        public const string ServiceName = "DASP SQL Backup";
        /// <summary>
        /// How long ControlService waits for the service to reach the requested state. If it takes
        /// longer, WaitForStatus throws a timeout exception, and Main prints it and returns 1.
        /// </summary>
        private static readonly TimeSpan ServiceTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Runs the service, or with --console [--account "description"], --maintenance, --install, --uninstall,
        /// --start, --stop or --restart does that once; --pause waits for a key at the end.
        /// </summary>
        public static int Main(string[] args)
        {
            // The data directory of the service is the common program data folder, as the manager's.
            AppDomain.CurrentDomain.SetData("DataDirectory", AssemblyInfoHelper.CommonDataPath);

            // Without arguments the process is treated as started by the service control manager.
            // ServiceBase.Run blocks until the service stops, and then Main returns 0.
            if (args.Length == 0)
            {
                ServiceBase.Run(new BELTELIOService());
                return 0;
            }

            var rv = 0;
            try
            {
                if (HasArgument(args, "--console"))
                {
                    Console.WriteLine(AssemblyInfoHelper.ApplicationTitle);
                    // The value of --account is the argument that follows it; when --account is
                    // absent or is the last argument, null is passed.
                    new BELTELIOAccounts(GetArgument(args, "--account"), true).Execute();
                }
                else if (HasArgument(args, "--maintenance"))
                {
                    Console.WriteLine("Compacting Database...");
                    DbManager.CompactDatabase("beltelioConnectionString");
                    Console.WriteLine("Compacting Database...Success!");
                }
                else if (HasArgument(args, "--install"))
                {
                    ManagedInstallerClass.InstallHelper(new[] { Assembly.GetExecutingAssembly().Location });
                }
                else if (HasArgument(args, "--uninstall"))
                {
                    ManagedInstallerClass.InstallHelper(new[] { "/u", Assembly.GetExecutingAssembly().Location });
                }
                else if (HasArgument(args, "--start"))
                {
                    ControlService(ServiceControllerStatus.Running);
                }
                else if (HasArgument(args, "--stop"))
                {
                    ControlService(ServiceControllerStatus.Stopped);
                }
                else if (HasArgument(args, "--restart"))
                {
                    // A restart is a stop followed by a start, and each waits up to
                    // ServiceTimeout. If the stop throws, the start is skipped.
                    ControlService(ServiceControllerStatus.Stopped);
                    ControlService(ServiceControllerStatus.Running);
                }
                else
                {
                    Console.WriteLine("Usage: beltelio.service.exe [--console [--account \"description\"] | --maintenance | --install | --uninstall | --start | --stop | --restart] [--pause]");
                    rv = 1;
                }
            }
            catch (Exception ex)
            {
                // Unwrapping to the innermost exception shows the root message rather than a
                // wrapper's.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                Console.WriteLine("Error: {0}", ex.Message);
                rv = 1;
            }

            // --pause applies to every command, even after an error or the usage text, so the
            // program waits for a key before exiting.
            if (HasArgument(args, "--pause"))
            {
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey(true);
            }

            return rv;
        }

        private static void ControlService(ServiceControllerStatus status)
        {
            using (var controller = new ServiceController(ServiceName))
            {
                Console.WriteLine("{0}: {1}...", ServiceName, status);
                // Nothing is sent when the service is already in the requested state; --start on a
                // running service only prints "Running..." and then "Running".
                if (controller.Status != status)
                {
                    if (status == ServiceControllerStatus.Running)
                    {
                        controller.Start();
                    }
                    else
                    {
                        controller.Stop();
                    }
                    controller.WaitForStatus(status, ServiceTimeout);
                }
                Console.WriteLine("{0}: {1}", ServiceName, controller.Status);
            }
        }

        private static string GetArgument(string[] args, string name)
        {
            var i = Array.FindIndex(args, a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
            // Gives null when the name is absent or is the last argument:
            // {"--console","--account"} gives null, and {"--account","x"} gives "x".
            return i < 0 || i + 1 >= args.Length ? null : args[i + 1];
        }

        private static bool HasArgument(string[] args, string name)
        {
            return args.Any(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
