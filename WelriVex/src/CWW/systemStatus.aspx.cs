using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using System.Management;
using ComputerDiscovery = Obrefen.CWW.Discovery.ComputerDiscovery;

namespace Obrefen.CWW
{
    /// <summary>
    /// Status page for the local server. Every value is filled once, on the first GET; a postback
    /// leaves the labels with whatever view state restores.
    /// </summary>
    public class systemStatus : Obrefen.CWW.CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected StyledLabel appVersion_literal;
        protected StyledLabel serverName_literal;
        protected StyledLabel dnsName_literal;
        protected StyledLabel ipxAddress_literal;
        protected StyledLabel port_literal;
        protected StyledLabel os_literal;
        protected StyledLabel memoryTotal_literal;
        protected StyledLabel memoryFree_literal;
        protected StyledLabel diskTotal_literal;
        protected StyledLabel diskFree_literal;
        protected StyledLabel dbSize_literal;
        protected StyledLabel numPrinters_literal;
        protected StyledLabel numManagedServers_literal;
        protected StyledLabel numActiveDirs_literal;
        protected StyledLabel numManagedDomains_literal;
        protected System.Web.UI.WebControls.Repeater servicesRepeater;
        protected System.Web.UI.WebControls.Repeater relatedServicesRepeater;

        private string _statusStringKey;
        private string _startModeStringKey;

        #region CWW SDN webpage methods
        public systemStatus() : base()
        {
            Page.Init += new EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Returns the size column of sp_helpdb for the connection's initial catalog, as the
        /// procedure formats it, or the localized "unknown" text plus " MB" when no row matches or
        /// one of the listed exceptions is thrown. Any other exception propagates to the caller.
        /// </summary>
        public string getDatabaseSize(string dsn)
        {
            // Set default value
            string dbSize = getString("SDE_UNKNOWN") + " MB";

            try
            {
                // Read database size
                using (SqlConnection conn = new SqlConnection(dsn))
                {
                    conn.Open();

                    SqlConnectionStringBuilder connStrBuilder = new SqlConnectionStringBuilder(dsn);
                    // Using SQL query only, not the views, to avoid using of more than one result set.
                    // The result set of other statements beside select can't be read by SQL Adapter, and may confuse the SQL Data Reader/Adapter.
                    using (SqlCommand sqlCmd = new SqlCommand("Exec sp_helpdb @initialCatalog", conn))
                    {
                        // sp_helpdb with a database name returns the database row first, then a
                        // second result set of files. Only the first result set is read here.
                        sqlCmd.Parameters.AddWithValue("@initialCatalog", connStrBuilder.InitialCatalog);

                        using (SqlDataReader reader = sqlCmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The name match is case-insensitive, so a catalog written in
                                // different case in the connection string still finds its row.
                                if (string.Compare(connStrBuilder.InitialCatalog, reader.GetString(0), true) == 0)
                                {
                                    // Column 1 is the size text, for example "  25.50 MB", and is
                                    // shown as it is. GetString throws InvalidCastException if the
                                    // column is not a string, and that case falls into the warning
                                    // path below.
                                    dbSize = reader.GetString(1);
                                    break;
                                }
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (KeyNotFoundException exp)    
            {
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (FormatException exp)                         
            {
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (ArgumentException exp)	                     
            { 
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (InvalidCastException exp)                     
            {
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (InvalidOperationException exp)                
            { 
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (System.IO.IOException exp)                    
            {
                ErrorLog.getInstance().logWarning(exp.Message, exp);
            }
            catch (SqlException exp)		                     
            { 
                ErrorLog.getInstance().logWarning(exp.Message, exp);   
            }

            return dbSize;
        }

        /// <summary>
        /// Get the Windows OS name and Version number
        /// </summary>
        /// <returns>osName</returns>
        private string GetOSName()
        {
            string osName  = string.Empty;
            // WMI query. A failure here throws ManagementException, which nothing in this page
            // catches.
            ManagementObjectSearcher win32OS = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
            foreach (ManagementObject instance in win32OS.Get())
            {
                // If several instances are returned, the last one wins. If none are returned, the
                // result is an empty string. Example: "Microsoft Windows Server 2019
                // Standard(10.0.17763)".
                osName = instance["Caption"] +"(" + instance["Version"] + ")";
            }

            return osName;
        }
        private void populatePage()
        {
            int printerCount = 0;
            int serverCount = 0;
            int adCount = 0;
            int domainCount = 0;

            DeviceDB printerDb = new DeviceDB(GS.Dsn);
            ComputersDB computerDb = new ComputersDB(GS.Dsn);
            DomainsDB domainsDb = new DomainsDB(GS.Dsn);

            //Get server name
            serverName_literal.Text = String.Format("{0} ({1})",
                Environment.GetEnvironmentVariable("COMPUTERNAME"), GS.gs_localServerIPAddress);

            //Get Server FQDN
            dnsName_literal.Text = GS.gs_localServerDNSName;

            //Get Server OS
            os_literal.Text = GetOSName();  

            //Get port
            port_literal.Text = GS.gs_serverPort.ToString();

            //Get Printer Count
            printerCount = printerDb.getPrinterCount();

            // A negative count is clamped to zero before display. The same rule is applied to
            // every count below.
            if (printerCount < 0)
                printerCount = 0;

            numPrinters_literal.Text = printerCount.ToString();

           
            //Get Managed Server Count
            serverCount = computerDb.getManagedServerCount();

            if (serverCount < 0)
                serverCount = 0;

            numManagedServers_literal.Text = serverCount.ToString();

            //Get Active Directory Count
            adCount = domainsDb.getADCount();

            if (adCount < 0)
                adCount = 0;

            numActiveDirs_literal.Text = adCount.ToString();

            //Get Managed Domain Count
            domainCount = domainsDb.getManagedDomainsCount();

            if (domainCount < 0)
                domainCount = 0;

            numManagedDomains_literal.Text = domainCount.ToString();

            //Get database size 
            dbSize_literal.Text = getDatabaseSize(GS.Dsn);

            //Get CxrxDiscovery object
            IDiscovery disc = CxrxDiscovery.GetCxrxDiscovery(false);

            // An empty IPX address shows "not available" instead of a blank label.
            if (GS.gs_localServerIPXAddress.Length > 0)
                ipxAddress_literal.Text = GS.gs_localServerIPXAddress;
            else
                ipxAddress_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");

            //Get application version number
            appVersion_literal.Text = Server.HtmlEncode(GS.gs_version);

            GlobalSettings gs = GlobalSettings.getInstance();

            //Get computer extended info
            ComputerDiscovery.ComputerEx ce = disc.GetComputerExObject(gs.gs_localServerDNSName, gs.gs_localServerIPAddress, true);

            // A null extended-info object leaves the services repeaters unbound and marks all four
            // memory and disk values as not available.
            if (ce != null)
            {

                //Get total physical memory
                memoryTotal_literal.Text = (ce.PhysMemTotalMB == -1) ? LangObject.getString(LangID, "SDE_UNKNOWN") : ce.PhysMemTotalMB.ToString() + " " + LangObject.getString(LangID, "SDE_MB");

                //Get free physical memory
                memoryFree_literal.Text = (ce.PhysMemFreeMB == -1) ? LangObject.getString(LangID, "SDE_UNKNOWN") : ce.PhysMemFreeMB.ToString() + " " + LangObject.getString(LangID, "SDE_MB");

                //Get total hard disk size
                diskTotal_literal.Text = (ce.HDiskTotalMB == -1) ? LangObject.getString(LangID, "SDE_UNKNOWN") : ce.HDiskTotalMB.ToString() + " " + LangObject.getString(LangID, "SDE_MB");

                //Get free hard disk size
                diskFree_literal.Text = (ce.HDiskFreeMB == -1) ? LangObject.getString(LangID, "SDE_UNKNOWN") : ce.HDiskFreeMB.ToString() + " " + LangObject.getString(LangID, "SDE_MB");

                // When the service list is null, the tables are never built or bound, so both
                // repeaters render nothing.
                if (ce.Services != null)
                {
                    DataTable servicesTable = createServicesTable();
                    DataTable relatedServicesTable = createRelatedServicesTable();

                    foreach (ComputerDiscovery.ComputerEx.Service service in ce.Services)
                    {
                        // Required services go to the first table and all others to the related
                        // table. The row layout is identical in both.
                        if (service.XdmRequiredService)
                        {
                            DataRow dataRow = servicesTable.NewRow();

                            dataRow["name"] = Convert.ToString(service.Name);
                            dataRow["desc"] = Convert.ToString(service.Description);

                            // The setter maps the raw status to a language key. An unmapped status
                            // leaves the previous value in place, so a row can show the status of
                            // the service before it. The first row can show null.
                            StatusStringKey = Convert.ToString(service.Status);
                            string status = StatusStringKey;

                            // Only a stopped service is wrapped as a critical error. The
                            // comparison is against the mapped key, not the raw status.
                            if (status == "SDE_STOPPED1")
                            {
                                dataRow["status"] = genErrorText(status, IconType.CRITICAL);
                            }
                            else
                            {
                                dataRow["status"] = status;
                            }

                            // Same carry-over rule as the status: an unmapped start mode keeps the
                            // preceding row's key.
                            StartModeStringKey = Convert.ToString(service.StartUpType);
                            dataRow["startupType"] = StartModeStringKey;

                            dataRow["logOnAs"] = Convert.ToString(service.LogOn);
                            servicesTable.Rows.Add(dataRow);
                        }
                        else
                        {
                            DataRow dataRow = relatedServicesTable.NewRow();
                            
                            dataRow["name"] = Convert.ToString(service.Name);
                            dataRow["desc"] = Convert.ToString(service.Description);

                            StatusStringKey = Convert.ToString(service.Status);
                            string status = StatusStringKey;

                            if (status == "SDE_STOPPED1")
                            {
                                dataRow["status"] = genErrorText(status, IconType.CRITICAL);
                            }
                            else
                            {
                                dataRow["status"] = status;
                            }

                            StartModeStringKey = Convert.ToString(service.StartUpType);
                            dataRow["startupType"] = StartModeStringKey;

                            dataRow["logOnAs"] = Convert.ToString(service.LogOn);
                            relatedServicesTable.Rows.Add(dataRow);
                        }
                    }

                    servicesRepeater.DataSource = servicesTable;
                    servicesRepeater.DataBind();

                    relatedServicesRepeater.DataSource = relatedServicesTable;
                    relatedServicesRepeater.DataBind();
                }
            }
            else
            {
                memoryTotal_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                memoryFree_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                diskTotal_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                diskFree_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
            }
        }

        // Converts the service status string to a language key
        public string StatusStringKey
        {
            get
            {
                return _statusStringKey;
            }
            set
            {
                switch (value)
                {
                    case "StartPending":
                        _statusStringKey = "SDE_START_PENDING";
                        break;
                    case "Running":
                        _statusStringKey = "SDE_RUNNING";
                        break;
                    case "StopPending":
                        _statusStringKey = "SDE_STOP_PENDING";
                        break;
                    case "Stopped":
                        _statusStringKey = "SDE_STOPPED1";
                        break;
                    case "PausePending":
                        _statusStringKey = "SDE_PAUSE_PENDING";
                        break;
                    case "Paused":
                        _statusStringKey = "SDE_PAUSED";
                        break;
                    case "ContinuePending":
                        _statusStringKey = "SDE_CONTINUE_PENDING";
                        break;
                    default:
                        break;
                }
            }
        }

        // Converts the service start mode string to a language key
        public string StartModeStringKey
        {
            get
            {
                return _startModeStringKey;
            }
            set
            {
                switch (value)
                {
                    case "Auto":
                        _startModeStringKey = "SDE_AUTOMATIC";
                        break;
                    case "Manual":
                        _startModeStringKey = "SDE_MANUAL";
                        break;
                    case "Disabled":
                        _startModeStringKey = "SDE_DISABLED";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds five string columns. The repeater templates bind by these names.
        /// </summary>
        private DataTable createServicesTable()
        {
            DataTable dataTable = new DataTable("servicesTable");

            for (int i = 0; i < 5; i++)
            {
                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0:
                        dataColumn.ColumnName = "name";
                        break;
                    case 1:
                        dataColumn.ColumnName = "desc";
                        break;
                    case 2:
                        dataColumn.ColumnName = "status";
                        break;
                    case 3:
                        dataColumn.ColumnName = "startupType";
                        break;
                    case 4:
                        dataColumn.ColumnName = "logOnAs";
                        break;
                    default:
                        break;
                }

                dataTable.Columns.Add(dataColumn);
            }

            return dataTable;
        }

        private DataTable createRelatedServicesTable()
        {
            DataTable dataTable = new DataTable("relatedServicesTable");

            for (int i = 0; i < 5; i++)
            {
                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0:
                        dataColumn.ColumnName = "name";
                        break;
                    case 1:
                        dataColumn.ColumnName = "desc";
                        break;
                    case 2:
                        dataColumn.ColumnName = "status";
                        break;
                    case 3:
                        dataColumn.ColumnName = "startupType";
                        break;
                    case 4:
                        dataColumn.ColumnName = "logOnAs";
                        break;
                    default:
                        break;
                }

                dataTable.Columns.Add(dataColumn);
            }

            return dataTable;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Non-Pro installations are redirected away before any data is read.
            if (!CWWPro)
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));

            if (!this.Page.IsPostBack)
            {
                populatePage();
                // Page-wide DataBind runs after population so that binding expressions in the
                // markup see the filled values.
                this.Page.DataBind();
            }
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        #endregion

        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
