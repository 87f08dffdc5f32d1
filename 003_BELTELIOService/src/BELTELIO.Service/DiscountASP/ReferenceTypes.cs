// Data types named by the DiscountASP.NET customer API contract (CustomerApiSoap.cs) and its
// client (CustomerApiSoapClient) that the service reference never shipped.
//
// They are written by hand from the names used in the contract: the service itself only
// calls VerifyKey, SqlXXXXCreateBackup (void) and SqlXXXXGetUsage (result ignored), so
// nothing reads their members. Each type gets at most a couple of obvious members, enough
// for the XmlSerializer to (de)serialize the SOAP 1.1 document/literal responses.
// Members are qualified in http://api.discountasp.net/, the namespace of the types, which
// is what the XmlSerializer expects (and what stubs/DiscountASPApi sends) by default.

namespace BELTELIO.Service.DiscountASP
{
    using System;
    using System.Xml.Serialization;

    /// <summary>State of an asynchronous job (GetJobStatus, after SqlXXXXCreateBackupJob).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public enum JobStatus
    {
        /// <summary>
        /// The XmlSerializer reads and writes these by name, so the names must match the contract's
        /// values. Their order does not matter to it.
        /// </summary>
        Pending,
        Running,
        Completed,
        Failed,
    }

    /// <summary>Disk quota usage of one hosting (FTP) user (DiskQuotaGetUsage/DiskQuotaGetUsages).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class UserUsage
    {
        /// <summary>
        /// Property names are the element names the XmlSerializer matches. An element whose name
        /// matches no property is ignored, and the property keeps its default.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>Disk space used, in bytes.</summary>
        public long Usage { get; set; }
    }

    /// <summary>Space used by one database (SqlXXXXGetUsage, MySqlGetUsage).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class DbUsageResult
    {
        public string DatabaseName { get; set; }

        /// <summary>Space used by the database, in bytes.</summary>
        public long Usage { get; set; }
    }

    /// <summary>DNS A record (DnsGetARecords).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class DnsARecord
    {
        public string SubDomain { get; set; }
        public string IpAddress { get; set; }
    }

    /// <summary>DNS CNAME record (DnsGetCnameRecords).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class DnsCnameRecord
    {
        public string SubDomain { get; set; }
        public string Destination { get; set; }
    }

    /// <summary>DNS MX record (DnsGetMxRecords).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class DnsMxRecord
    {
        public string SubDomain { get; set; }
        public string Destination { get; set; }
    }

    /// <summary>DNS TXT record (DnsGetTxtRecords).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class DnsTxtRecord
    {
        public string SubDomain { get; set; }
        public string TxtData { get; set; }
    }

    /// <summary>Mail (SmarterMail) user of a domain (SMGetAllUsers).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class SMUser
    {
        public string UserName { get; set; }
    }

    /// <summary>Mail (SmarterMail) alias of a domain (SMGetAllAliases).</summary>
    [Serializable]
    [XmlType(Namespace = "http://api.discountasp.net/")]
    public class SMAlias
    {
        public string AliasName { get; set; }
        /// <summary>
        /// By XmlSerializer default, this maps to an Addresses element with one child element per
        /// address.
        /// </summary>
        public string[] Addresses { get; set; }
    }
}
