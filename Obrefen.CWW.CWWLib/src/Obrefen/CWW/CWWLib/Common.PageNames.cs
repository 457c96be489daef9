// Members of CWWLib's Common that the web pages name but were not among the files: the built-in group
// numbers the copy-to-groups pages test, the quick-configuration modes, the driver (printer) types the
// install wizard refuses, the report-user role check, the client-side DNS name check and the device
// admin password history check.
using System;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Web;

namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
        /// <summary>Built-in groups by the names the group pages use (see GroupIDType).</summary>
        public const int group_ALL = (int)GroupIDType.All;
        /// <summary>The network printers' group: the pages' "all printers" view.</summary>
        public const int group_NETWORK = (int)GroupIDType.All;
        /// <summary>The automatic meter read (AMPR) group.</summary>
        public const int group_AMPR = (int)GroupIDType.AutomaticMeterRead;
        // name from the web pages; number not among the files (own negative value, like GroupIDType's views)
        public const int group_ALL_COMPUTERS = -41;

        /// <summary>
        /// Further built-in groups the copy-to-groups page keeps out of "remove from source";
        /// names from the web pages, numbers not among the files (own negative values).
        /// </summary>
        public enum BUILD_IN_GROUPS
        {
            group_ALL_MFPS = -42,
            group_WINDOWS_COMPUTERS,
            group_WINDOWS_SERVERS,
            group_APPLE_COMPUTERS,
            group_OTHER_COMPUTERS,
            group_PRINTER_QUEUES,
            group_ACTIVE_DIRECTORY_DOMAINS
        }

        /// <summary>
        /// gs_quickConfigMode values: 0 not configured yet, 1 set up through the intermediate
        /// page, 2 through the advanced page (the simple setup page warns for both).
        /// </summary>
        public enum quickConfigMode
        {
            CWW_SETUP_INTERMEDIATE = 1,
            CWW_SETUP_ADVANCED = 2
        }

        /// <summary>Printer (p_type) kinds the install wizard refuses.</summary>
        public enum DRIVER_TYPE
        {
            XPRINT = (int)PrinterType.XPRINT,
            FIERY = (int)PrinterType.FIERY
        }

        /// <summary>
        /// True when the web user is in the CWW report users group (its localized name, the key
        /// of CWWUserType.CWWReportUser), who may view, send and export reports but not save them.
        /// </summary>
        public static bool CheckCurrentRoleIsReportuser(LanguageDictionary LangObject, string LangID)
        {
            IPrincipal user = HttpContext.Current != null ? HttpContext.Current.User : null;
            return user != null && user.IsInRole(LangObject.getString(LangID, "SDE_CWW_REPOR_TUSER"));
        }

        /// <summary>
        /// True when the admin password was among the printer's recent admin passwords. Runs the
        /// history check AdminAccessBase.CheckPreviousPasswords runs (same procedure, limits and
        /// encryption) for a printer alone; count tells how many history entries were checked.
        /// </summary>
        public static bool CheckPreviousPasswords(ref int count, int printerID, string password)
        {
            int historyLimit = GlobalSettings.getInstance().gs_DevicePasswordHistoryLimit;
            count = Math.Min(Math.Max(GlobalSettings.getInstance().gs_DevicePasswordHistoryCheckLimit, 0), 25);
            if (count > historyLimit)
            {
                count = historyLimit;
            }
            try
            {
                using (SqlCommand cmd = new SqlCommand("NewCSSecurityAdminAccessHistory_CheckPreviousPwd", new SqlConnection(getDSN())))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@P_PrinterId", System.Data.SqlDbType.Int).Value = printerID;
                    cmd.Parameters.Add("@P_AdminAccessID", System.Data.SqlDbType.UniqueIdentifier).Value = DBNull.Value;
                    cmd.Parameters.Add("@P_AdminUserName", System.Data.SqlDbType.NVarChar).Value = DBNull.Value;
                    cmd.Parameters.Add("@P_AdminPassword", System.Data.SqlDbType.NVarChar).Value = Encrypt(password);
                    cmd.Parameters.Add("@P_HistoryLimit", System.Data.SqlDbType.Int).Value = count;
                    cmd.Connection.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        return dr.Read() && dr[0] != DBNull.Value && (bool)dr[0];
                    }
                }
            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logError(e.Message);
                return false;
            }
        }

        /// <summary>
        /// The script block the pages register under "DnsNameValidation": a DnsNameValidation(name)
        /// function that accepts dot-separated labels of letters, digits and hyphens, each 1 to 63
        /// long and neither starting nor ending with a hyphen.
        /// </summary>
        public static string JavaScript_DnsNameValidation()
        {
            return "<script type=\"text/javascript\">\r\n" +
                "function DnsNameValidation(name) {\r\n" +
                "  return /^[0-9A-Za-z]([-0-9A-Za-z]{0,61}[0-9A-Za-z])?(\\.[0-9A-Za-z]([-0-9A-Za-z]{0,61}[0-9A-Za-z])?)*$/.test(name);\r\n" +
                "}\r\n</script>\r\n";
        }
    }
}
