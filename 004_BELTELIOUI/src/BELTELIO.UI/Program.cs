/*
 * Starts the desktop application: it registers a last-chance error handler, sets up Windows Forms
 * and the DevExpress skin, points DataDirectory at the common data path, creates and migrates the
 * database named by beltelioConnectionString, then shows the account list. An unhandled exception
 * is shown in one message box listing each exception in its inner chain, after which the
 * application exits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using BELTELIO.Common;

namespace BELTELIO.UI
{
    static class Program
    {
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered first so that failures during skin setup, database creation or migration
            // also reach the message box.
            AppDomain.CurrentDomain.UnhandledException += ApplicationErrorHandler;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            // Allow the data directory of the application to be placed in the common program
            // data folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", AssemblyInfoHelper.CommonDataPath);

            // The database is created before migrations run, and both come after DataDirectory is
            // set so a DataDirectory reference in the connection string resolves to the common
            // data path.
            Migration.DbManager.CreateDatabase("beltelioConnectionString");
            Migration.DbManager.MigrateUp("beltelioConnectionString");

            Application.Run(new AccountList());
        }

        private static void ApplicationErrorHandler(object sender, UnhandledExceptionEventArgs args)
        {
            var ex = (Exception)args.ExceptionObject;

            var errorMessageBoxTitle = string.Format("{0} Error", AssemblyInfoHelper.Product);
            var sb = new StringBuilder("An unexpected error has occured.");
            sb.AppendLine();
            // The do-while prints the outer exception even when it has no inner one, then one
            // block per inner level, outermost first.
            do
            {
                sb.AppendLine(string.Format("{0}Error: {1}", Environment.NewLine, GetErrorDetails(ex)));
                ex = ex.InnerException;
            } while (ex != null);

            MessageBox.Show(sb.ToString(), errorMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Exit is called after the user dismisses the box, since MessageBox.Show blocks until
            // then.
            Application.Exit();
        }

        private static string GetErrorDetails(Exception e)
        {
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(string.Format("Data: {0}", e.Data));
            sb.AppendLine(string.Format("HelpLink: {0}", e.HelpLink));
            sb.AppendLine(string.Format("InnerException: {0}", e.InnerException));
            sb.AppendLine(string.Format("Message: {0}", e.Message));
            sb.AppendLine(string.Format("Source: {0}", e.Source));
            sb.AppendLine(string.Format("TargetSite: {0}", e.TargetSite));
            sb.AppendLine("StackTrace:");
            sb.AppendLine(e.StackTrace);
            return sb.ToString();
        }
    }
}
