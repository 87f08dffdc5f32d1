/*
 * Registers the service with Windows when the installer runs on this assembly, as Program's
 * --install does. The service runs under LocalSystem and starts automatically, and its service and
 * display names are both Program.ServiceName, the name ControlService looks up.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace BELTELIO.Service
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller
            {
                ServiceName = Program.ServiceName,
                DisplayName = Program.ServiceName,
                Description = "Makes, downloads and purges the SQL Server backups of DiscountASP.NET accounts.",
                StartType = ServiceStartMode.Automatic,
            });
        }
    }
}
