/*
 * Asks a remote SOAP customer API to create a SQL Server backup of a named database.
 * CreateSqlBackup records its start through BaseProcess, verifies the API key, calls the create
 * method matching the backup type text, and sets LastProcessCompletedInSeconds only if nothing
 * throws; otherwise it stays at -1.
 */
using System;
using BELTELIO.Service.DiscountASP;

namespace BELTELIO.Service
{
    internal class ProcessDASP : BaseProcess
    {
        public string ApiKey { get; set; }

        /// <summary>
        /// Creates the SQL backup.
        /// </summary>
        /// <param name="backupType">Type of the backup.</param>
        /// <param name="databaseName">Name of the database.</param>
        /// <exception cref="System.Exception">
        /// CustomerApiSoapClient.VerifyKey() Failed
        /// or
        /// Invalid Backup Type:  + backupType
        /// </exception>
        public bool CreateSqlBackup(string backupType, string databaseName)
        {
            ProcessBegin();

            // The client is built from the endpoint configuration named "CustomerApiSoap" in the
            // application configuration.
            var api = new CustomerApiSoapClient("CustomerApiSoap");
            try
            {
                if (!api.VerifyKey(ApiKey))
                {
                    throw new Exception("CustomerApiSoapClient.VerifyKey() Failed");
                }

                // Matching ignores case, e.g. "SQL2008R2" selects the sql2008r2 branch; a null
                // backupType throws before any backup call.
                switch (backupType.ToLower())
                {
                    case "sql2000":
                        api.Sql2000CreateBackup(ApiKey, databaseName);
                        break;
                    case "sql2005":
                        api.Sql2005CreateBackup(ApiKey, databaseName);
                        break;
                    case "sql2008":
                        api.Sql2008CreateBackup(ApiKey, databaseName);
                        break;
                    case "sql2008r2":
                        api.Sql2008R2CreateBackup(ApiKey, databaseName);
                        break;
                    case "sql2012":
                        api.Sql2012CreateBackup(ApiKey, databaseName);
                        break;
                    case "sql2014":
                        api.Sql2014CreateBackup(ApiKey, databaseName);
                        break;
                    default:
                        throw new Exception(String.Format("Invalid Backup Type: {0}", backupType));
                }

                // Close runs only on success, while Abort in the finally runs on every path and
                // tears down the channel without the exception Close can raise on a faulted
                // client.
                api.Close();
            }
            finally
            {
                api.Abort();
            }

            // Skipped when anything above throws, which leaves LastProcessCompletedInSeconds at
            // -1.
            ProcessEnd();
            return true;
        }
    }
}
