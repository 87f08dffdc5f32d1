/*
 * Wraps four single FTP commands: delete, download, size query and timestamp query. Each is sent
 * as its own FtpWebRequest, signed in with UserName and Password and optionally encrypted per
 * EnableSsl. Every public method follows the same order: ProcessBegin, save the process-wide
 * certificate validation callback, install OnValidateCertificate, send the request, then restore
 * the saved callback in finally. Delete, size and timestamp treat a 550 file-unavailable reply as
 * a non-error. Other failures are rethrown and never reach ProcessEnd.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace BELTELIO.Service
{
    /// <summary>
    /// Holds the connection settings shared by all four operations; EnableSsl, UserName and
    /// Password are read when each request is built, so they must be set before any method is
    /// called.
    /// </summary>
    class ProcessFTP : BaseProcess
    {
        #region Properties

        /// <summary>
        /// Gets/sets property that determines whether to use Secure Socket Layer.
        /// </summary>
        public bool EnableSsl { get; set; }

        /// <summary>
        /// Gets/sets property that defines user name for signing into the remote account.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets/sets property that defines password for signing into the remote account.
        /// </summary>
        public string Password { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Method that deletes a file from a remote account.
        /// </summary>
        /// <returns>True if file was deleted successfully, false otherwise.</returns>
        public bool DeleteFile(Uri ftpFileName)
        {
            ProcessBegin();

            // ServicePointManager's callback is static and applies to the whole application
            // domain, so the current one is captured here and put back in the finally block once
            // this request is done.
            RemoteCertificateValidationCallback originalCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;

            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
                // Expect100Continue is also process-wide; unlike the callback, it is left set to
                // true after the method returns.
                System.Net.ServicePointManager.Expect100Continue = true;

                FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(ftpFileName);
                request.Credentials = new NetworkCredential(UserName, Password);
                request.EnableSsl = EnableSsl;
                request.Method = WebRequestMethods.Ftp.DeleteFile;

                // GetResponse sends the DELE command; a non-success reply surfaces as a
                // WebException handled below.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                response.Close();
            }
            catch (WebException exception)
            {
                // exception.Response is null when no FTP reply was received, for example after a
                // connection or name-resolution failure, so the null check rethrows those cases.
                FtpWebResponse response = (FtpWebResponse)exception.Response;

                // Ignore 550 Exception For File Doesn't Exist - This Has Already Been Checked
                if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = originalCallback;
            }

            // Reached both after a successful delete and after a swallowed 550, so the method
            // returns true in either case; any other failure leaves by exception instead.
            ProcessEnd();
            
            return true;
        }

        /// <summary>
        /// Method that downloads a remote file.
        /// </summary>
        /// <param name="ftpFileName">Represents the remote file name.</param>
        /// <param name="localFileName">Represents the local file name.</param>
        /// <returns>True if file was downloaded successfully, false otherwise.</returns>
        public bool DownloadFile(Uri ftpFileName, string localFileName)
        {
            ProcessBegin();

            RemoteCertificateValidationCallback originalCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;

            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
                System.Net.ServicePointManager.Expect100Continue = true;

                FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(ftpFileName);
                request.Credentials = new NetworkCredential(UserName, Password);
                request.EnableSsl = EnableSsl;
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                // File.Create truncates an existing local file of the same name, and the using
                // blocks close both streams before the response is closed.
                using (Stream responseStream = response.GetResponseStream())
                using (FileStream localFileStream = File.Create(localFileName))
                {
                    responseStream.CopyTo(localFileStream);
                }

                response.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = originalCallback;
            }

            ProcessEnd();

            return true;
        }

        /// <summary>
        /// Method that return storage consumed by the specified file.
        /// </summary>
        /// <param name="ftpFileName">Represents the remote file name.</param>
        /// <returns>Size of the file (bytes).</returns>
        public long? GetFileSize(Uri ftpFileName)
        {
            ProcessBegin();

            // Stays null unless the SIZE reply arrives, so a 550 reply for a missing file yields
            // null rather than an exception.
            long? result = null;

            RemoteCertificateValidationCallback originalCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;

            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
                System.Net.ServicePointManager.Expect100Continue = true;

                FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(ftpFileName);
                request.Credentials = new NetworkCredential(UserName, Password);
                request.EnableSsl = EnableSsl;
                request.Method = WebRequestMethods.Ftp.GetFileSize;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                // ContentLength carries the size the server reported for the SIZE command, for
                // example 2048 for a 2 KB file.
                result = response.ContentLength;

                response.Close();
            }
            catch (WebException exception)
            {
                FtpWebResponse response = (FtpWebResponse)exception.Response;

                if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = originalCallback;
            }

            ProcessEnd();

            return result;
        }

        /// <summary>
        /// Method that retuns the date and time that the specified file was last modified.
        /// </summary>
        /// <param name="ftpFileName">Represents the remote file name.</param>
        /// <returns>The file's last date/time modified in the remote account.</returns>
        public DateTime? GetLastModifiedDateTime(Uri ftpFileName)
        {
            ProcessBegin();

            // Stays null when the server answers 550, so callers receive null for an unavailable
            // file instead of an exception.
            DateTime? result = null;

            RemoteCertificateValidationCallback originalCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;

            try
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = OnValidateCertificate;
                System.Net.ServicePointManager.Expect100Continue = true;

                FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(ftpFileName);
                request.EnableSsl = this.EnableSsl;
                request.Credentials = new NetworkCredential(UserName, Password);
                request.Method = WebRequestMethods.Ftp.GetDateTimestamp;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                // LastModified is parsed from the server's MDTM reply to the GetDateTimestamp
                // request.
                result = response.LastModified;

                response.Close();
            }
            catch (WebException exception)
            {
                FtpWebResponse response = (FtpWebResponse)exception.Response;

                if (response == null || response.StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    throw exception;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = originalCallback;
            }

            ProcessEnd();

            return result;
        }

        #endregion

        #region Events

        /// <summary>
        /// Accepts the server certificate only when SslPolicyErrors is None, so a name mismatch, a
        /// missing certificate or a chain error fails the TLS handshake and the request throws.
        /// </summary>
        private bool OnValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #endregion
    }
}
