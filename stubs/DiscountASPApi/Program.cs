// Stand-in server for the DiscountASP.NET customer API (http://api.discountasp.net/), the hosted
// SOAP 1.1 web service that the BELTELIO service calls through CustomerApiSoapClient. The real
// service can't be had here, so this one was written for this project from the client's calls
// (ProcessDASP, TestAccountSettings, TestDatabaseSettings); it is not DiscountASP.NET's code.
//
//   mono DiscountASPApi.exe --url http://127.0.0.1:PORT/ --ftp-root DIR
//                           --key KEY [--key KEY2 ...] --database NAME [--database NAME2 ...]
//
// It answers SOAP 1.1 POSTs (document/literal, as the XmlSerializer-based WCF client sends them):
//   VerifyKey(key)                               -> bool: true only for a --key given above
//   Sql{2000,2005,2008,2008R2,2012,2014}CreateBackup(key, databaseName)
//                                                -> void; writes DIR/<databaseName>_backup.bak
//                                                   the way the hosting drops backups in the FTP
//                                                   account's _database folder
//   Sql{2000,...,2014}GetUsage(key, databaseName) -> DbUsageResult { DatabaseName, Usage (bytes) }
// A key not given on the command line, a database not given, an unknown operation or a malformed
// request gets an HTTP 500 SOAP 1.1 fault (faultcode soap:Client, or soap:Server for its own
// failures), which the WCF client raises as a FaultException. One line per request on stdout;
// runs until killed.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DiscountASPApi
{
    /// <summary>
    /// Main fills the shared static key and database sets and the backup folder from the arguments,
    /// then serves one request at a time on an HttpListener and closes each response in its finally
    /// block. Handle parses the body and takes the operation from the SOAPAction header, with the
    /// API namespace prefix cut off, or else from the first element inside Body. It passes the key
    /// and databaseName child elements to Respond, and turns any exception in that step into a 500
    /// fault whose code SoapFault chooses. CreateBackup writes a .part file and moves it over the
    /// old backup; GetUsage reports that file's length, or 3 MiB when there is none.
    /// </summary>
    internal static class Program
    {
        private const string ApiNs = "http://api.discountasp.net/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly HashSet<string> Keys = new HashSet<string>(StringComparer.Ordinal);
        private static readonly HashSet<string> Databases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Regex SqlOperation =
            new Regex("^(Sql2000|Sql2005|Sql2008|Sql2008R2|Sql2012|Sql2014)(CreateBackup|GetUsage)$");
        private static string ftpRoot;

        /// <summary>A request that is answered with a SOAP fault.</summary>
        private sealed class SoapFault : Exception
        {
            public readonly string Code;
            public SoapFault(string code, string message) : base(message) { Code = code; }
        }

        private static int Main(string[] args)
        {
            string url = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--url": url = value; i++; break;
                    case "--ftp-root": ftpRoot = value; i++; break;
                    case "--key": if (value != null) Keys.Add(value); i++; break;
                    case "--database": if (value != null) Databases.Add(value); i++; break;
                    default:
                        Console.Error.WriteLine("unknown argument: " + args[i]);
                        return Usage();
                }
            }
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(ftpRoot) || Keys.Count == 0 || Databases.Count == 0)
                return Usage();
            if (!url.EndsWith("/", StringComparison.Ordinal))
                url += "/";

            ftpRoot = Path.GetFullPath(ftpRoot);
            Directory.CreateDirectory(ftpRoot);

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("DiscountASPApi stand-in listening on {0} (ftp-root {1}, {2} key(s), databases: {3})",
                url, ftpRoot, Keys.Count, string.Join(", ", Databases));

            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException ex)
                {
                    Console.WriteLine("listener error: " + ex.Message);
                    continue;
                }
                try { Handle(context); }
                catch (Exception ex) { Console.WriteLine("error answering a request: " + ex.Message); }
                finally { try { context.Response.Close(); } catch (Exception) { } }
            }
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: DiscountASPApi --url http://127.0.0.1:PORT/ --ftp-root DIR " +
                                    "--key KEY [--key KEY2] --database NAME [--database NAME2]");
            return 2;
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string log = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + request.HttpMethod + " " + request.Url.AbsolutePath;

            if (request.HttpMethod != "POST")
            {
                Send(context.Response, 200, "text/plain; charset=utf-8",
                    Encoding.UTF8.GetBytes("DiscountASP.NET customer API stand-in: POST SOAP 1.1 requests here.\n"));
                Console.WriteLine(log + " -> 200");
                return;
            }

            string operation = null;
            try
            {
                var document = new XmlDocument();
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                {
                    try { document.LoadXml(reader.ReadToEnd()); }
                    catch (XmlException ex) { throw new SoapFault("Client", "Malformed request: " + ex.Message); }
                }

                var names = new XmlNamespaceManager(document.NameTable);
                names.AddNamespace("soap", SoapNs);
                XmlElement body = document.SelectSingleNode("/soap:Envelope/soap:Body", names) as XmlElement;
                XmlElement call = null;
                if (body != null)
                    foreach (XmlNode node in body.ChildNodes)
                        if (node is XmlElement) { call = (XmlElement)node; break; }
                if (call == null)
                    throw new SoapFault("Client", "Malformed request: no SOAP 1.1 Envelope/Body element.");

                // The operation is named by the SOAPAction header (quoted), else by the body element.
                string action = (request.Headers["SOAPAction"] ?? "").Trim().Trim('"');
                operation = action.Length > 0
                    ? (action.StartsWith(ApiNs, StringComparison.Ordinal) ? action.Substring(ApiNs.Length) : action)
                    : call.LocalName;

                var parameters = new Dictionary<string, string>(StringComparer.Ordinal);
                foreach (XmlNode node in call.ChildNodes)
                    if (node is XmlElement)
                        parameters[node.LocalName] = node.InnerText;
                string key, database;
                parameters.TryGetValue("key", out key);
                parameters.TryGetValue("databaseName", out database);
                log += " " + operation + (key == null ? "" : Keys.Contains(key) ? " key=valid" : " key=INVALID")
                       + (database != null ? " db=" + database : "");

                byte[] response = Respond(operation, call, key, database);
                Send(context.Response, 200, "text/xml; charset=utf-8", response);
                Console.WriteLine(log + " -> 200");
            }
            catch (Exception ex)
            {
                SoapFault fault = ex as SoapFault ?? new SoapFault("Server", "Server error: " + ex.Message);
                Send(context.Response, 500, "text/xml; charset=utf-8", Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "", "soap:" + fault.Code);
                    w.WriteElementString("faultstring", "", fault.Message);
                    w.WriteEndElement();
                }));
                Console.WriteLine(log + " -> 500 fault: " + fault.Message);
            }
        }

        private static byte[] Respond(string operation, XmlElement call, string key, string database)
        {
            if (operation == "VerifyKey")
                return Result(operation, w => w.WriteString(key != null && Keys.Contains(key) ? "true" : "false"));

            Match match = SqlOperation.Match(operation);
            if (!match.Success)
                throw new SoapFault("Client", "Server did not recognize the value of HTTP Header SOAPAction: " + operation + ".");
            if (call.LocalName != operation || call.NamespaceURI != ApiNs)
                throw new SoapFault("Client", "Request element {" + call.NamespaceURI + "}" + call.LocalName +
                                              " does not match the operation " + operation + ".");

            if (key == null || !Keys.Contains(key))
                throw new SoapFault("Client", "Invalid API key");
            if (string.IsNullOrEmpty(database) || !Databases.Contains(database))
                throw new SoapFault("Client", "Database not found: " + database);

            string backupFile = Path.Combine(ftpRoot, database + "_backup.bak");
            if (match.Groups[2].Value == "CreateBackup")
            {
                WriteBackup(backupFile, database, match.Groups[1].Value);
                return Envelope(w => w.WriteElementString(operation + "Response", ApiNs, null));
            }

            // GetUsage: the size of the last backup stands in for the database's size.
            long usage = File.Exists(backupFile) ? new FileInfo(backupFile).Length : 3L * 1024 * 1024;
            return Result(operation, w =>
            {
                w.WriteElementString("DatabaseName", ApiNs, database);
                w.WriteElementString("Usage", ApiNs, usage.ToString());
            });
        }

        /// <summary>Writes a fake but non-trivial backup: a text header and 64 KiB of pseudo-random data.</summary>
        private static void WriteBackup(string path, string database, string version)
        {
            string temporary = Path.Combine(ftpRoot, "." + Path.GetFileName(path) + ".part");
            DateTime now = DateTime.Now;
            var random = new Random(unchecked(now.GetHashCode() ^ database.GetHashCode()));
            var data = new byte[64 * 1024];
            random.NextBytes(data);
            using (var stream = File.Create(temporary))
            {
                byte[] header = Encoding.ASCII.GetBytes(string.Format(
                    "DiscountASPApi stand-in backup\r\nDatabase: {0}\r\nServer: {1}\r\nCreated: {2:yyyy-MM-ddTHH:mm:ss.fffzzz}\r\n\r\n",
                    database, version, now));
                stream.Write(header, 0, header.Length);
                stream.Write(data, 0, data.Length);
            }
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temporary, path);
        }

        private static byte[] Result(string operation, Action<XmlWriter> writeResult)
        {
            return Envelope(w =>
            {
                w.WriteStartElement(operation + "Response", ApiNs);
                w.WriteStartElement(operation + "Result", ApiNs);
                writeResult(w);
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        private static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            var buffer = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(buffer, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return buffer.ToArray();
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
