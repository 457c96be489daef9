using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security;
using Newtonsoft.Json;
using CaldaNex.Utilities;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    public class Registration : Base
    {
        private AutoUpgradeLogging autoUpgradeLogging = new AutoUpgradeLogging();
        // Registration
        public bool Register()
        {
            AutoUpgradeCommon autoUpgradeCommon = new AutoUpgradeCommon();
            bool result = false;
            try
            {
                // The shortcut applies only when registration is recorded and less than
                // gs_AutoUpgradeRegistrationInterval hours have passed since the last one. For
                // example, with an interval of 24, a registration 30 hours ago registers again.
                if (GS.gs_AutoUpgradeIsRegistered && (DateTime.Now - GS.gs_AutoUpgradeLastRegistration).TotalHours < GS.gs_AutoUpgradeRegistrationInterval)
                {
                    this.autoUpgradeLogging.LogAllInfo("AlreadyRegistred", false);
                    return true;
                }
                string registeredUpgradeLocation = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Obrefen", "AutoUpgrade");
                // The upgrade location is stored before the call to the service, so it is set even
                // when registration fails.
                AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeUpgradeLocation", registeredUpgradeLocation);
                var siteInfo = XDMInfo();

                string xsmRegistrationStatus = RegisterApi(siteInfo).GetAwaiter().GetResult();
                // The service is expected to answer with the text "true" in any letter case. An
                // empty result, which RegisterApi returns on failure or on a non-OK status, counts
                // as failure.
                if (xsmRegistrationStatus.ToLower() == bool.TrueString.ToLower())
                {
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeIsRegistered", bool.TrueString);
                    // Both settings are written only after the service accepts, so a failed call
                    // leaves the next Register() free to retry. The "s" format is sortable ISO
                    // 8601 local time with no zone.
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeLastRegistration", DateTime.Now.ToString("s"));
                    _ = autoUpgradeCommon.SendUpgradeLogApi(UpgradeProcessID.Registration,true, "AU Registration").GetAwaiter().GetResult();
                    this.autoUpgradeLogging.LogAllInfo("Registration Completed", false);
                    return true;
                }
                else
                {
                    this.autoUpgradeLogging.LogAllInfo("Registration Failed", false);
                }
            }
            catch (ArgumentException argEx)
            {
                this.autoUpgradeLogging.LogAllException("Register()", argEx);
            }
            catch (PlatformNotSupportedException ex)
            {
                this.autoUpgradeLogging.LogAllException("Register()", ex);
            }
            return result;
        }
        /// <summary>
        /// Same flow as Register(); only the second argument to the logging calls differs (true
        /// here).
        /// </summary>
        public bool RegisterManual() 
        {
            AutoUpgradeCommon autoUpgradeCommon = new AutoUpgradeCommon();
            bool result = false;
            try
            {
                if (GS.gs_AutoUpgradeIsRegistered && (DateTime.Now - GS.gs_AutoUpgradeLastRegistration).TotalHours < GS.gs_AutoUpgradeRegistrationInterval)
                {
                    this.autoUpgradeLogging.LogAllInfo("AlreadyRegistred", true);
                    return true;
                }
                string registeredUpgradeLocation = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Obrefen", "AutoUpgrade");
                AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeUpgradeLocation", registeredUpgradeLocation);
                var siteInfo = XDMInfo();

                string xsmRegistrationStatus = RegisterApi(siteInfo).GetAwaiter().GetResult();
                if (xsmRegistrationStatus.ToLower() == bool.TrueString.ToLower())
                {
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeIsRegistered", bool.TrueString);
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeLastRegistration", DateTime.Now.ToString("s"));
                    _ = autoUpgradeCommon.SendUpgradeLogApi(UpgradeProcessID.Registration, true, "AU Registration").GetAwaiter().GetResult();
                    this.autoUpgradeLogging.LogAllInfo("Registration Completed", true);
                    return true;
                }
                else
                {
                    this.autoUpgradeLogging.LogAllInfo("Registration Failed", true);
                }
            }
            catch (ArgumentException argEx)
            {
                this.autoUpgradeLogging.LogAllException("Register()", argEx);
            }
            catch (PlatformNotSupportedException ex)
            {
                this.autoUpgradeLogging.LogAllException("Register()", ex);
            }
            return result;
        }
    
        private async Task<string> RegisterApi(SiteInfo siteInfo)
        {
            string result = string.Empty;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // This sets TLS 1.2 for the whole process, not just this client, and it must
                    // be set before the request is sent.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    client.DefaultRequestHeaders.Add("x-functions-key", SecurityElement.Escape(GS.gs_AutoUpgradeHostKey));
                    string json = JsonConvert.SerializeObject(siteInfo);
                    // The body is the encrypted form of the JSON, sent as text, so the service
                    // must decrypt it before parsing.
                    json = MimeZo.SecurityProvider.Secure.Crypt.encryptString(json);
                    var requestData = new StringContent(json, Encoding.UTF8, "application/text");
                    // string.Format gets an already-joined string with no placeholders, so the URL
                    // is just gs_AutoUpgradeServiceUrl followed by "RegisterDM". That base URL
                    // must end with the separator.
                    HttpResponseMessage response = await client.PostAsync(string.Format(GS.gs_AutoUpgradeServiceUrl + "RegisterDM"), requestData);

                    // Only 200 is accepted; any other status is logged and leaves the result
                    // empty.
                    if (response.StatusCode == HttpStatusCode.OK)
                        result = await response.Content.ReadAsStringAsync();
                    else
                        this.autoUpgradeLogging.LogAllInfo("RegisterApi()" + response.ToString(), false);
                }
            }
            catch (ArgumentException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            catch (InvalidOperationException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            catch (FormatException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            catch (HttpRequestException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            catch (TaskCanceledException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            catch (JsonException ex)
            {
                this.autoUpgradeLogging.LogAllException("RegisterApi()", ex);
            }
            return result;
        }

        public bool IsXSMSync()
        {
            var siteInfo = XDMInfo();
            // Guid.ToString() is never empty, so the SiteGuid and AccountId checks always pass. In
            // practice this depends on the three strings and gs_assetMgrWebService.
            if (!String.IsNullOrEmpty(siteInfo.SiteGuid.ToString()) &&
                    !String.IsNullOrEmpty(siteInfo.SiteName) &&
                    !String.IsNullOrEmpty(siteInfo.AccountId.ToString()) &&
                    !String.IsNullOrEmpty(siteInfo.AccountName) &&
                    !String.IsNullOrEmpty(siteInfo.Ocname) &&
                    GS.gs_assetMgrWebService)
            {
                autoUpgradeLogging.LogAllInfo("IsXSMSync success", false);
                return true; //"Success"
            }
            autoUpgradeLogging.LogAllInfo("IsXSMSync failed", false);
            return false; // "Failed"
        }


        /// <summary>
        /// On any caught exception, the fields filled so far are kept and the rest are left at
        /// their defaults, so the result is never null.
        /// </summary>
        public SiteInfo XDMInfo()
        {
            SiteInfo siteInfo = new SiteInfo();
            try
            {
                siteInfo.SiteGuid = GS.gs_siteGUID;
                siteInfo.SiteName = GS.gs_siteName;
                // AccountId is filled only for registration status 1 with a token present, and it
                // stays the default otherwise. Guid.Parse throws FormatException on a malformed
                // token, and that exception is not caught here.
                if(GS.gs_amRegistrationStatus == 1 && !string.IsNullOrEmpty(GS.gs_XcgAuthorizationToken))
                    siteInfo.AccountId = Guid.Parse(GS.gs_XcgAuthorizationToken);
                siteInfo.AccountName = GS.gs_accountName;
                siteInfo.Ocname = GS.gs_operationsCenter;
                siteInfo.SoftwareVersion = GS.gs_version;
                siteInfo.RegistrationStatus = (int?)GS.gs_amRegistrationStatus;
                siteInfo.ServerName = GS.gs_localServerName;
                siteInfo.AutoUpgradeEnabled = GS.gs_AutoUpgradeRegistration;
                siteInfo.NetVersion = Environment.Version.ToString();

                // XDMDB Size and details 
                (string Dbsize, string DbVersion) =GetDatabaseSizeAsync().GetAwaiter().GetResult();
                siteInfo.Xdmdbsize = Dbsize;
                siteInfo.DatabaseVersion = DbVersion;

                ManagementObjectSearcher Win32_OSSearch = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

                // If WMI returns several instances, the last one wins, so with several processors
                // only the last processor name is kept.
                foreach (ManagementObject OSDetail in Win32_OSSearch.Get())
                {
                    siteInfo.Osname = OSDetail["Caption"] + "(" + OSDetail["Version"] + ")";
                    siteInfo.Ostype = Convert.ToString(OSDetail["OSType"]);
                }

                ManagementObjectSearcher Win32_ProcessorSearch = new ManagementObjectSearcher("select * from Win32_Processor");
                foreach (ManagementObject OSProcessor in Win32_ProcessorSearch.Get())
                {
                    siteInfo.Processor = Convert.ToString(OSProcessor["Name"]);
                }

                ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher ManagementObjectSearch = new ManagementObjectSearcher(objectQuery);
                ManagementObjectCollection managementObjectCollection = ManagementObjectSearch.Get();
                foreach (ManagementObject ManagementObj in managementObjectCollection)
                {
                    // TotalVisibleMemorySize is reported by WMI in kilobytes, and it is sent
                    // unchanged.
                    siteInfo.PhysicalMemory = Convert.ToString(ManagementObj["TotalVisibleMemorySize"]);
                }
            }
            catch (SecurityException ex)
            {
                this.autoUpgradeLogging.LogAllException("XDMInfo()", ex);
            }
            catch (ArgumentException argEx)
            {
                this.autoUpgradeLogging.LogAllException("XDMInfo()", argEx);
            }
            catch (InvalidOperationException ex)
            {
                this.autoUpgradeLogging.LogAllException("XDMInfo()", ex);
            }
            return siteInfo;
        }

        public async Task<(string Dbsize, string Dbversion)> GetDatabaseSizeAsync()
        {
            // These defaults are returned when the connection or query fails, or when no row
            // matches the catalog.
            string result = "Unknown MB";
            string Dbversion = "Unknown Version";
            try
            {
                using (SqlConnection conn = new SqlConnection(Dsn))
                {
                    await conn.OpenAsync();
                    Dbversion = conn.ServerVersion;
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Dsn);
                    var query = @"Exec sp_helpdb @initialCatalog";
                    using (SqlCommand cmd = new SqlCommand(query, conn))
                    {
                        // sp_helpdb is given the catalog from the connection string, and its first
                        // result set holds the name and a size text such as "123.45 MB".
                        cmd.Parameters.AddWithValue("@initialCatalog", builder.InitialCatalog);

                        using (SqlDataReader reader = await cmd.ExecuteReaderAsync())
                        {
                            while (await reader.ReadAsync())
                            {
                                // The name is compared ignoring case. Only the first matching row
                                // is read, and its column 1 holds the size text.
                                if (string.Compare(builder.InitialCatalog, reader.GetString(0), true) == 0)
                                {
                                    result = reader.GetString(1);
                                    break;
                                }
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (KeyNotFoundException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (FormatException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (ArgumentException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (InvalidCastException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (SqlException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (System.IO.IOException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (ObjectDisposedException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            catch (DbException ex)
            {
                this.autoUpgradeLogging.LogAllException("GetDatabaseSizeAsync()", ex);
            }
            return (result,Dbversion);
        }
        /// <summary>
        /// This returns null if the read fails, and callers must handle that.
        /// </summary>
        private DataTable GetServiceUrlFromDB()
        {
            DataTable dt = null;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                try
                {
                    string query = "SELECT " +
                    " [DomainType]  " +
                    " ,[ServiceUrl]   " +
                    " ,[AuthorizationKey]" +
                    " ,[Keyword] FROM " +
                    " [PrinterUpgradeServiceUrls]";
                    using (var da = new SqlDataAdapter(query, conn))
                    {
                        dt = new DataTable();
                        da.Fill(dt);
                    }
                }
                catch (KeyNotFoundException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (FormatException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (ArgumentException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (InvalidCastException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (SqlException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (System.IO.IOException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (ObjectDisposedException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                catch (DbException ex)
                {
                    this.autoUpgradeLogging.LogAllException("GetServiceUrlFromDB()", ex);
                }
                finally
                {
                    conn.Close();
                }
            }
            return dt;
        }
        private static bool HasDomainTypes(DataTable dt, params string[] domainTypes)
        {
            return domainTypes.All(t => dt.AsEnumerable().Any(r => r.Field<string>("DomainType") == t));
        }
        public void SetUpgradeCompatableToXSM(Uri WebServiceUri)
        {
            DataTable dt = GetServiceUrlFromDB();
            // Each DomainType is looked up with SingleOrDefault, so a duplicate DomainType row
            // throws InvalidOperationException, which is not caught in this method. A null dt
            // from a failed read, or a missing DomainType row for a branch, skips that update.
            if (dt == null)
                return;
            if (HasDomainTypes(dt, "XSM_PRODUCTION", "UPGRADE_PROD") && WebServiceUri.ToString().ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "XSM_PRODUCTION").Field<string>("Keyword")) && (!GS.gs_AutoUpgradeServiceUrl.ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_PROD").Field<string>("Keyword"))))
            {
                GS.gs_AutoUpgradeServiceUrl = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_PROD").Field<string>("ServiceUrl");
                GS.gs_AutoUpgradeHostKey = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_PROD").Field<string>("AuthorizationKey");
            }
            else if (HasDomainTypes(dt, "XSM_DEV", "UPGRADE_DEV") && WebServiceUri.ToString().ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "XSM_DEV").Field<string>("Keyword")) && (!GS.gs_AutoUpgradeServiceUrl.ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_DEV").Field<string>("Keyword"))))
            {
                GS.gs_AutoUpgradeServiceUrl = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_DEV").Field<string>("ServiceUrl");
                GS.gs_AutoUpgradeHostKey = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_DEV").Field<string>("AuthorizationKey");
            }
            else if (HasDomainTypes(dt, "XSM_STAGING", "XSM_PREPRODUCTION", "XSM_UAT", "UPGRADE_STAGING") && (WebServiceUri.ToString().ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "XSM_STAGING").Field<string>("Keyword")) || WebServiceUri.ToString().ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "XSM_PREPRODUCTION").Field<string>("Keyword")) || WebServiceUri.ToString().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "XSM_UAT").Field<string>("Keyword"))) && (!GS.gs_AutoUpgradeServiceUrl.ToLower().Contains(dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_STAGING").Field<string>("Keyword"))))
            {
                GS.gs_AutoUpgradeServiceUrl = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_STAGING").Field<string>("ServiceUrl");
                GS.gs_AutoUpgradeHostKey = dt.AsEnumerable().SingleOrDefault(r => r.Field<string>("DomainType") == "UPGRADE_STAGING").Field<string>("AuthorizationKey");
            }

        }
    }
}
