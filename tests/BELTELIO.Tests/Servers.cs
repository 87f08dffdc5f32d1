/*
 * An xUnit collection fixture that starts three local servers as child processes: the API program
 * under mono on port 8085, a Python FTP script on 2121, and aiosmtpd on 2525. Start refuses a port
 * that is already in use and waits until its port accepts a TCP connection. Everything lives under
 * a temporary root named after the test process id, with an ftp/_database folder and a local
 * backup folder. NewAccount builds an account that points at all of these, and Dispose kills the
 * processes and deletes the root. Only the mail server's output is kept, in Mails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;
using Xunit;

namespace BELTELIO.Tests
{
    /// <summary>
    /// The hosting API replacement (port 8085, as the App.config endpoints say), the FTP server (2121)
    /// and the SMTP server (2525) on this machine, with a folder for the account's local backups.
    /// </summary>
    public sealed class Servers : IDisposable
    {
        /// <summary>
        /// These values are passed to the API server on its command line and written into every
        /// account by NewAccount, so the two always agree.
        /// </summary>
        public const string ApiKey = "GOODKEY";
        public const string DatabaseName = "testdb";
        /// <summary>
        /// The "_database" path under the FTP root is the same folder as ApiFolder.
        /// </summary>
        public const string FtpFolder = "ftp://127.0.0.1:2121/_database/";

        private readonly Process[] _processes;
        private readonly StringBuilder _mails = new StringBuilder();

        public Servers()
        {
            // The process id in the folder name keeps two concurrent test runs from sharing
            // folders.
            Root = Path.Combine(Path.GetTempPath(), "beltelio-tests-" + Process.GetCurrentProcess().Id);
            ApiFolder = Path.Combine(Root, "ftp", "_database");
            LocalFolder = Path.Combine(Root, "local");
            Directory.CreateDirectory(ApiFolder);
            Directory.CreateDirectory(LocalFolder);

            _processes = new[]
            {
                Start(false, "mono", string.Format("\"{0}\" --url http://127.0.0.1:8085/ --ftp-root \"{1}\" --key {2} --database {3}", InBin("DiscountASPApi.exe"), ApiFolder, ApiKey, DatabaseName), 8085),
                Start(false, "/usr/bin/python3", string.Format("\"{0}\" --port 2121 --root \"{1}\" --user ftpuser --password ftppass", Path.Combine(RepositoryRoot, "stubs", "ftp", "ftpserver.py"), Path.Combine(Root, "ftp")), 2121),
                Start(true, "/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525", 2525),
            };
        }

        public string Root { get; private set; }
        public string ApiFolder { get; private set; }
        public string LocalFolder { get; private set; }

        public string Mails
        {
            // Output lines arrive on other threads, so reads take the same lock as the writes.
            get { lock (_mails) return _mails.ToString(); }
        }

        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Climbs the parent folders from the test's base directory until it reaches the
                // first one that contains BELTELIO.sln.
                while (!File.Exists(Path.Combine(dir.FullName, "BELTELIO.sln")))
                {
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        /// <summary>
        /// A program of the build's output folder, where the service and the manager run side by side.
        /// </summary>
        public static string InBin(string fileName)
        {
            return Path.Combine(RepositoryRoot, "bin", fileName);
        }

        /// <summary>
        /// An active account that passes every check against these servers.
        /// </summary>
        public Account NewAccount(string description)
        {
            var account = AccountBusinessObject.NewAccount();
            account.Description = description;
            account.ApiKey = ApiKey;
            // BackupTypeFK 6 is expected to show as "SQL Server 2014".
            account.BackupTypeFK = 6;
            account.DatabaseName = DatabaseName;
            account.FtpFolder = FtpFolder;
            account.FtpUserName = "ftpuser";
            account.FtpPassword = "ftppass";
            account.LocalFolder = LocalFolder;
            account.SmtpServer = "127.0.0.1";
            account.SmtpPort = 2525;
            account.EmailFrom = "backup@example.com";
            account.EmailTo = "admin@example.com";
            return account;
        }

        public Account SaveAccount(Account account)
        {
            using (var bo = new AccountBusinessObject())
            {
                bo.SaveAccount(account);
            }
            return account;
        }

        /// <summary>
        /// Runs beltelio.service.exe from the output folder and returns what it printed.
        /// </summary>
        public static string RunService(string arguments, out int exitCode)
        {
            var info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", InBin("beltelio.service.exe"), arguments))
            {
                WorkingDirectory = InBin(""),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(info))
            {
                // Standard error is read asynchronously while standard output is read to the end,
                // so the child cannot stall on a full pipe.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                // Gives the program up to 120 seconds to exit. The returned text is its output
                // followed by its error text.
                Assert.True(process.WaitForExit(120000), "beltelio.service.exe did not end");
                exitCode = process.ExitCode;
                return output + error.Result;
            }
        }

        public void Dispose()
        {
            foreach (var process in _processes)
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                // The process is killed if still running, and the wait lets it end fully before
                // the folder tree is deleted recursively.
                process.WaitForExit();
            }
            Directory.Delete(Root, true);
        }

        private Process Start(bool mailServer, string fileName, string arguments, int port)
        {
            // A port that already answers means a server the tests did not start, so it is
            // rejected.
            if (Listening(port))
            {
                throw new InvalidOperationException(string.Format("Port {0} is in use: the tests start their own servers", port));
            }
            var process = Process.Start(new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Only the mail server's lines are stored. A null line at the end of the stream adds
            // an empty line.
            process.OutputDataReceived += (s, e) => { if (mailServer) lock (_mails) _mails.AppendLine(e.Data); };
            // Standard error is read but thrown away, which still keeps that pipe drained.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // Up to 100 attempts with 100 ms between them allow about 10 seconds for the server to
            // start listening.
            for (var i = 0; i < 100; i++)
            {
                if (Listening(port))
                {
                    return process;
                }
                Thread.Sleep(100);
            }
            throw new InvalidOperationException(string.Format("{0} {1} did not listen on {2}", fileName, arguments, port));
        }

        private static bool Listening(int port)
        {
            try
            {
                // A successful connection means the port is listening, and a SocketException means
                // it is not.
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The collection definition links the "Servers" name used by ManagerTests to a single Servers
    /// instance, which xUnit creates once and disposes after the collection's tests.
    /// </summary>
    [CollectionDefinition("Servers")]
    public class ServersCollection : ICollectionFixture<Servers>
    {
    }
}
