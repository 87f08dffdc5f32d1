namespace BELTELIO.Service.DiscountASP {
    using System.Data;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "DiscountASP.CustomerApiSoap", Namespace = "http://api.discountasp.net/")]
    public interface CustomerApiSoap
    {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/GetJobStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        JobStatus GetJobStatus(string key, System.Guid jobId);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/GetJobStatus", ReplyAction = "*")]
        System.Threading.Tasks.Task<JobStatus> GetJobStatusAsync(string key, System.Guid jobId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/VerifyKey", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bool VerifyKey(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/VerifyKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<bool> VerifyKeyAsync(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/GetNews", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Data.DataSet GetNews(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/GetNews", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetNewsAsync(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsageTotal", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        int DiskQuotaGetUsageTotal(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsageTotal", ReplyAction = "*")]
        System.Threading.Tasks.Task<int> DiskQuotaGetUsageTotalAsync(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        UserUsage DiskQuotaGetUsage(string key, string userName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<UserUsage> DiskQuotaGetUsageAsync(string key, string userName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsages", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DiskQuotaGetUsagesResponse DiskQuotaGetUsages(DiskQuotaGetUsagesRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DiskQuotaGetUsages", ReplyAction = "*")]
        System.Threading.Tasks.Task<DiskQuotaGetUsagesResponse> DiskQuotaGetUsagesAsync(DiskQuotaGetUsagesRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/BandwidthGetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Data.DataSet BandwidthGetUsage(string key, System.DateTime startDate, System.DateTime endDate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/BandwidthGetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Data.DataSet> BandwidthGetUsageAsync(string key, System.DateTime startDate, System.DateTime endDate);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetARecords", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DnsARecord[] DnsGetARecords(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetARecords", ReplyAction = "*")]
        System.Threading.Tasks.Task<DnsARecord[]> DnsGetARecordsAsync(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddARecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsAddARecord(string key, string domain, string subDomain, string ipAddress, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddARecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsAddARecordAsync(string key, string domain, string subDomain, string ipAddress, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteARecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsDeleteARecord(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteARecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsDeleteARecordAsync(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetCnameRecords", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DnsCnameRecord[] DnsGetCnameRecords(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetCnameRecords", ReplyAction = "*")]
        System.Threading.Tasks.Task<DnsCnameRecord[]> DnsGetCnameRecordsAsync(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddCnameRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsAddCnameRecord(string key, string domain, string subDomain, string destination, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddCnameRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsAddCnameRecordAsync(string key, string domain, string subDomain, string destination, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteCnameRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsDeleteCnameRecord(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteCnameRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsDeleteCnameRecordAsync(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetMxRecords", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DnsMxRecord[] DnsGetMxRecords(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetMxRecords", ReplyAction = "*")]
        System.Threading.Tasks.Task<DnsMxRecord[]> DnsGetMxRecordsAsync(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddMxRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsAddMxRecord(string key, string domain, string subDomain, string destination, int distance, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddMxRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsAddMxRecordAsync(string key, string domain, string subDomain, string destination, int distance, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteMxRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsDeleteMxRecord(string key, string domain, string subDomain, string destination, int distance, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteMxRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsDeleteMxRecordAsync(string key, string domain, string subDomain, string destination, int distance, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetTxtRecords", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DnsTxtRecord[] DnsGetTxtRecords(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsGetTxtRecords", ReplyAction = "*")]
        System.Threading.Tasks.Task<DnsTxtRecord[]> DnsGetTxtRecordsAsync(string key, string domain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddTxtRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsAddTxtRecord(string key, string domain, string subDomain, string txtData, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsAddTxtRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsAddTxtRecordAsync(string key, string domain, string subDomain, string txtData, int timeToLive);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteTxtRecord", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void DnsDeleteTxtRecord(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/DnsDeleteTxtRecord", ReplyAction = "*")]
        System.Threading.Tasks.Task DnsDeleteTxtRecordAsync(string key, string domain, string subDomain);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisRecycleApplicationPool", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void IisRecycleApplicationPool(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisRecycleApplicationPool", ReplyAction = "*")]
        System.Threading.Tasks.Task IisRecycleApplicationPoolAsync(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisStopSite", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void IisStopSite(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisStopSite", ReplyAction = "*")]
        System.Threading.Tasks.Task IisStopSiteAsync(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisStartSite", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void IisStartSite(string key);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/IisStartSite", ReplyAction = "*")]
        System.Threading.Tasks.Task IisStartSiteAsync(string key);

        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMGetAllUsers", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SMUser[] SMGetAllUsers(string key, string domainName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMGetAllUsers", ReplyAction = "*")]
        System.Threading.Tasks.Task<SMUser[]> SMGetAllUsersAsync(string key, string domainName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMGetAllAliases", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        SMAlias[] SMGetAllAliases(string key, string domainName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMGetAllAliases", ReplyAction = "*")]
        System.Threading.Tasks.Task<SMAlias[]> SMGetAllAliasesAsync(string key, string domainName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMDeleteUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMDeleteUser(string key, string domainName, string userName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMDeleteUser", ReplyAction = "*")]
        System.Threading.Tasks.Task SMDeleteUserAsync(string key, string domainName, string userName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMDeleteAlias", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMDeleteAlias(string key, string domainName, string aliasName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMDeleteAlias", ReplyAction = "*")]
        System.Threading.Tasks.Task SMDeleteAliasAsync(string key, string domainName, string aliasName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMAddUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMAddUser(string key, string domainName, string userName, string password, string firstName, string lastName, int maxMailboxSizeInMB);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMAddUser", ReplyAction = "*")]
        System.Threading.Tasks.Task SMAddUserAsync(string key, string domainName, string userName, string password, string firstName, string lastName, int maxMailboxSizeInMB);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMAddAlias", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMAddAlias(string key, string domainName, string aliasName, string[] addresses);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMAddAlias", ReplyAction = "*")]
        System.Threading.Tasks.Task SMAddAliasAsync(string key, string domainName, string aliasName, string[] addresses);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateUserPassword", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMUpdateUserPassword(string key, string domainName, string userName, string newPassword);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateUserPassword", ReplyAction = "*")]
        System.Threading.Tasks.Task SMUpdateUserPasswordAsync(string key, string domainName, string userName, string newPassword);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateUserMaxMailboxSize", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMUpdateUserMaxMailboxSize(string key, string domainName, string userName, int newMaxMailboxSizeInMB);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateUserMaxMailboxSize", ReplyAction = "*")]
        System.Threading.Tasks.Task SMUpdateUserMaxMailboxSizeAsync(string key, string domainName, string userName, int newMaxMailboxSizeInMB);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateAliasAddresses", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void SMUpdateAliasAddresses(string key, string domainName, string aliasName, string[] newAddresses);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/SMUpdateAliasAddresses", ReplyAction = "*")]
        System.Threading.Tasks.Task SMUpdateAliasAddressesAsync(string key, string domainName, string aliasName, string[] newAddresses);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2000GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2000GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2000CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2000CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2000CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2000CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2000CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2005GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2005GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2005CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2005CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2005CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2005CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2005CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2008GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2008GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2008CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2008CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2008CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2008CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2008R2GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2008R2GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2008R2CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2008R2CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2008R2CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2008R2CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2008R2CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2012GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2012GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2012CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2012CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2012CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2012CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2012CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014GetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult Sql2014GetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014GetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> Sql2014GetUsageAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014CreateBackup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void Sql2014CreateBackup(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014CreateBackup", ReplyAction = "*")]
        System.Threading.Tasks.Task Sql2014CreateBackupAsync(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014CreateBackupJob", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Guid Sql2014CreateBackupJob(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/Sql2014CreateBackupJob", ReplyAction = "*")]
        System.Threading.Tasks.Task<System.Guid> Sql2014CreateBackupJobAsync(string key, string databaseName, bool compressed);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/MySqlGetUsage", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        DbUsageResult MySqlGetUsage(string key, string databaseName);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://api.discountasp.net/MySqlGetUsage", ReplyAction = "*")]
        System.Threading.Tasks.Task<DbUsageResult> MySqlGetUsageAsync(string key, string databaseName);
    }
}
