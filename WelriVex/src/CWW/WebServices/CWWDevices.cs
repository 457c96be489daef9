/*
 * Exposes read-only database lookups as web methods that script clients may also call with HTTP
 * GET, each returning a DataSet filled under a fixed table name, or a string for GetStringByID.
 * Every method builds a new Base from the GlobalSettings singleton to get the connection string.
 * It then runs one stored procedure or parameterized text query through a SqlDataAdapter, and the
 * connection is disposed when its using block ends. Only GetGroupByGroupID adds a step:
 * GetGroupSchedule appends a one-row schedule table built from inherited settings and scheduler
 * timings. Nothing is kept between calls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;

namespace Obrefen.CWW.WebServices
{
    /// <summary>
    /// Summary description for CWWDevices
    /// </summary>
    [WebService(Namespace = "http://www.obrefen.com/webservices/")]
    public class CWWDevices : System.Web.Services.WebService
    {
        /// <summary>
        /// Checked only in Dispose, which disposes it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CWWDevices()
        {
            //CODEGEN: This call is required by the ASP.NET Web Services Designer
            InitializeComponent();
        }

        /// <summary>
        /// ScriptMethod with UseHttpGet lets script callers invoke this with a GET request as well
        /// as the usual POST. Returns every row the procedure yields for the MAC address in a table
        /// named "Device"; an unknown address gives that table empty.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetDevice(string MACAddress)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a device
                using (SqlCommand cmd = new SqlCommand("printer_GetByMACAddress", conn))
                {
                    // CommandTimeout is in seconds; most methods here allow 30, and the two broad
                    // queries further down allow 180.
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@p_macAddress", MACAddress);

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    // open the database
                    conn.Open();

                    DataSet ds = new DataSet();
                    da.Fill(ds, "Device");

                    // close the database
                    conn.Close();

                    // return resultant dataset
                    return ds;
                }
            }
        }

        /// <summary>
        /// Gets the specified printer based on PrinterID
        /// </summary>
        /// <param name="printerID">integer representation of the printer to retrieve</param>
        /// <returns></returns>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetPrinter(int printerID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand();
                // The inner joins drop a printer that lacks a PrinterCustomColumns or
                // PrinterServices row, so such an ID comes back as an empty "Device" table. The
                // left joins keep printers without a queue or manufacturer, and a printer with
                // several queues yields one row per queue.
                String sql = "";
                sql += "SELECT * FROM [printer] ";
                sql += "inner join PrinterCustomColumns on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ";
                sql += "inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ";
                sql += "left outer join [queue] on q_printerID = p_printerID ";
                sql += "LEFT OUTER JOIN manufacturer on m_manufacturerID = p_manufacturerID ";
                sql += "WHERE p_printerID = @printerID";
                cmd.CommandText = sql;
                cmd.Connection = conn;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@printerID", printerID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Device");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Gets the specified printer based on PrinterID
        /// </summary>
        /// <param name="printerID">string representation of the printer to retrieve</param>
        /// <returns></returns>
        [WebMethod]
        [Obsolete("Use GetPrinter(int printerID)")]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetPrinterByID(string printerID)
        {
            // Convert.ToInt32 turns a null string into 0, so the query finds no printer.
            // Non-numeric text throws FormatException, and out-of-range text throws
            // OverflowException; both reach the caller.
            return GetPrinter(Convert.ToInt32(printerID));
        }

        /// <summary>
        /// Returns every group in a table named "Group", with whatever columns group_GetAll
        /// supplies.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetGroups()
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a group
                SqlCommand cmd = new SqlCommand("group_GetAll", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Group");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Fills "Group" and then, over the same request, adds a "groupSchedule" table; if the
        /// schedule step bails out or logs an error, the caller gets only the group table.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetGroupByGroupID(int groupID)
        {
            // Kept in a variable, unlike the other methods, because GetGroupSchedule needs it for
            // the scheduler and GS.
            Obrefen.CWW.CWWLib.Base baseObject = new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance());

            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(baseObject.Dsn))
            {
                // instantiate the command object to get a group
                SqlCommand cmd = new SqlCommand("group_Get", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@g_groupID", groupID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Group");

                GetGroupSchedule(ref ds, baseObject, conn);

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }


        /// <summary>
        /// Reads the first "Group" row. A Group table with no rows, or a null polling or history
        /// column, throws here before the try, so that exception reaches the web caller. Polling
        /// and history are resolved the same way: an inheriting selection is replaced by the
        /// nearest ancestor's own settings, then the scheduler event matching the selection
        /// supplies interval and next run.
        /// </summary>
        private void GetGroupSchedule(ref DataSet ds, Obrefen.CWW.CWWLib.Base oBase, SqlConnection conn)
        {
            WelriVex.CWWGroupSchedule groupScheduleDataSet = new WelriVex.CWWGroupSchedule();
            WelriVex.CWWGroupSchedule.groupScheduleDataTable groupScheduleTable = groupScheduleDataSet.groupSchedule;
            WelriVex.CWWGroupSchedule.groupScheduleRow groupScheduleRow = groupScheduleTable.NewgroupScheduleRow();

            //Pull Status and History from the database.
            DataRow dataRow = ds.Tables["Group"].Rows[0];
            // The row's own ID is kept in the schedule row, because the local groupID may be
            // overwritten by a parent's ID below.
            groupScheduleRow.g_groupID = (int)dataRow["g_groupID"];
            int groupID = groupScheduleRow.g_groupID;
            int pollingSelection = (int)dataRow["g_pollingSelection"];
            int pollingSettings = (int)dataRow["g_pollingSettings"];
            enumUserSelection eus = (enumUserSelection)pollingSelection;

            try
            {
                //if setting to use group's parent settings we much find the actual group's schedule to use.
                if (eus == enumUserSelection.apply_to_group_and_use_same_settings_for_new_printers)
                {
                    GroupDB groupDB = new GroupDB(oBase.GS.Dsn);
                    int discoverySelection = 0;
                    int pollingDetailedObrefen = 0;
                    int pollingAlerts = 0;
                    int historyDetailedObrefen = 0;
                    // The 0 argument selects the polling lookup; the ref arguments come back
                    // holding the ID, selection and settings of the first ancestor that does not
                    // inherit, and the selection is then re-read from the returned value.
                    groupDB.FindParentNotSetToUseParent(groupID, 0, ref groupID, ref pollingSelection, ref pollingSettings, ref discoverySelection, ref pollingDetailedObrefen, ref pollingAlerts, ref historyDetailedObrefen);
                    eus = (enumUserSelection)pollingSelection;
                }

                // Defaults report an interval of 0 and a next run of DateTime.MaxValue when
                // neither switch case matches.
                IntervalEnum eInterval = 0;
                Int64 lInterval = 0;
                DateTime nextScheduled = DateTime.MaxValue;

                // Returning here skips the schedule table entirely rather than adding a row with
                // blank timings.
                BradaVia scheduler = oBase.getScheduler();
                if (scheduler == null)
                    return; // just leave the status and history blank if scheduler isn't setup...
                

                // A group using its own settings reads the shared "Status" event. One whose
                // settings cover child groups reads a per-group event, named for the resolved
                // group: group 12 reads "12-GroupStatus". Any other selection leaves the defaults.
                switch (eus)
                {
                    case enumUserSelection.apply_to_group: // use this group settings
                        scheduler.GetScheduleForEvent("Status", ref eInterval, ref lInterval, ref nextScheduled);
                        break;
                    case enumUserSelection.apply_to_group_and_all_child_groups:
                        scheduler.GetScheduleForEvent(groupID.ToString() + "-GroupStatus", ref eInterval, ref lInterval, ref nextScheduled);
                        break;
                }
                groupScheduleRow.g_pollingSelection = pollingSelection;
                groupScheduleRow.g_pollingSelectionDesc = ((enumUserSelection)pollingSelection).ToString();
                // Bit 16 of the polling settings sets the detailed-counters flag and bit 32 the
                // alerts flag; for example, 48 sets both, and 16 only the counters.
                groupScheduleRow.g_pollingDetailedObrefenCounters = (pollingSettings & 16) > 0;
                groupScheduleRow.g_pollingAlerts = (pollingSettings & 32) > 0;
                // Convert.ToInt32 throws OverflowException for an interval beyond the int range;
                // that is caught below, so the schedule table is then left out.
                groupScheduleRow.g_pollingIntervalMinutes = Convert.ToInt32(lInterval);
                groupScheduleRow.g_pollingNextScheduled = nextScheduled;

                //Repurception for history
                groupID = groupScheduleRow.g_groupID;
                int historySelection = (int)dataRow["g_historySelection"];
                int historySettings = (int)dataRow["g_historySettings"];
                eus = (enumUserSelection)historySelection;
                
                //if setting to use group's parent settings we much find the actual group's schedule to use.
                if (eus == enumUserSelection.apply_to_group_and_use_same_settings_for_new_printers)
                {
                    GroupDB groupDB = new GroupDB(oBase.GS.Dsn);
                    int discoverySelection = 0;
                    int pollingDetailedObrefen = 0;
                    int historyDetailedObrefen = 0;
                    // The 1 argument selects the history lookup. Among its ref arguments,
                    // historySelection and historySettings come back holding the resolved
                    // ancestor's values.
                    groupDB.FindParentNotSetToUseParent(groupID, 1, ref groupID, ref historySelection, ref pollingSettings, ref historySettings, ref discoverySelection, ref pollingDetailedObrefen, ref historyDetailedObrefen);
                    eus = (enumUserSelection)historySelection;
                }

                // eInterval, lInterval and nextScheduled are not reset before this switch, so if
                // neither history case matches, the values from the polling lookup carry over into
                // the history fields.
                switch (eus)
                {
                    case enumUserSelection.apply_to_group:
                        scheduler.GetScheduleForEvent("History", ref eInterval, ref lInterval, ref nextScheduled);
                        break;
                    case enumUserSelection.apply_to_group_and_all_child_groups:
                        scheduler.GetScheduleForEvent(groupID.ToString() + "-GroupStatistics", ref eInterval, ref lInterval, ref nextScheduled);
                        break;
                }

                groupScheduleRow.g_historySelection = historySelection;
                groupScheduleRow.g_historySelectionDesc = ((enumUserSelection)historySelection).ToString();
                // Bit 1 of the history settings sets the detailed-counters flag and bit 2 the
                // alerts flag; a value of 3 sets both.
                groupScheduleRow.g_historyDetailedObrefenCounters = (historySettings & 1) > 0;
                groupScheduleRow.g_historyAlerts = (historySettings & 2) > 0;
                groupScheduleRow.g_historyIntervalQuantity = Convert.ToInt32(lInterval);
                // Stores the interval unit as the enum member's name text.
                groupScheduleRow.g_historyIntervalUnit = Convert.ToString(eInterval);
                groupScheduleRow.g_historyNextScheduled = nextScheduled;

                groupScheduleDataSet.groupSchedule.Rows.Add(groupScheduleRow);
                
                // A DataTable can belong to only one DataSet, and this table already belongs to
                // the typed schedule set, so a copy with schema and the single row is what gets
                // added to the result.
                DataTable dt = groupScheduleTable.Copy();
                ds.Tables.Add(dt);
            }
            catch (ArgumentException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (DuplicateNameException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (InvalidCastException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (SqlException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (System.IO.IOException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (System.InvalidOperationException ex) { ErrorLog.getInstance().logError(ex.Message); }
            catch (System.OverflowException ex) { ErrorLog.getInstance().logError(ex.Message); }
        }

        /// <summary>
        /// Current alerts for one printer, returned in a table named "Alerts"; a printer without
        /// alerts gives it empty.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetAlertTableForPrinter(int printerID)
        {
            DataSet ds;
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("printerAlert_GetPrinterAlertsByPrinterID", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@pa_printerID", printerID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                ds = new DataSet();
                da.Fill(ds, "Alerts");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Returns all group names in a table named "Group", without the schedule step used for a
        /// single group.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetGroupNames()
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("group_GetAllGroupNames", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Group");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Runs the report procedure instead of a direct query, with a longer 180-second timeout.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetPrintersByGroupID(int groupID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("report_getDataForReport", conn);

                cmd.CommandTimeout = 180;
                cmd.CommandType = CommandType.StoredProcedure;

                // The select text joins a temporary table, #NewPrinterGroup, that this method
                // never creates; the text is passed as data in @select rather than run directly.
                // Its inner joins drop printers missing a PrinterCustomColumns, PrinterServices or
                // printer2 row.
                String strsql = "";
                strsql += "select * from [printer] ";
                strsql += "inner join #NewPrinterGroup ON printer.p_printerID = npg_printerID ";
                strsql += "inner join PrinterCustomColumns on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ";
                strsql += "inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID ";
                strsql += "inner join printer2 on printer.p_printerID = printer2.p2_printerID ";
                strsql += "left outer join [queue] on q_printerID = p_printerID ";
                strsql += "left OUTER JOIN manufacturer on m_manufacturerID = p_manufacturerID";
                cmd.Parameters.AddWithValue("@select", strsql);
                cmd.Parameters.AddWithValue("@select2", String.Empty);
                // The group is passed as text, so 12 becomes "12"; @select2 is sent empty.
                cmd.Parameters.AddWithValue("@groups", groupID.ToString());

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Device");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Meter history rows for one printer, returned in a table named "PrinterUsageHistory".
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetPrinterUsageHistory(int printerID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("printerMeterHistory_GetByPrinterID", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@printerID", printerID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "PrinterUsageHistory");
                
                conn.Close();

                return ds;
            }
        }

        /// <summary>
        /// The result table is named "Server" although the procedure is looked up by computer ID;
        /// callers must read that table name.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetComputersByComputerID(int computersID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
               
                SqlCommand cmd = new SqlCommand("Computers_GetComputerByID", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@iComputerID", computersID);
                
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
               
                da.Fill(ds, "Server");
                
                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// The computer ID is sent as the server ID parameter of the queue procedure; results go to
        /// a table named "Queue".
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetQueuesByComputerID(int computerID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("queue_GetByServerID", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@sq_serverID", computerID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Queue");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Returns all alert history for a printer in a table named "Alerts".
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetHistoricalAlertsForPrinter(int printerID)
        {
            DataSet ds;
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand("printerAlertHistory_GetRangeByPrinterID", conn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@pah_printerID", printerID);
                // The minimum and maximum SqlDateTime values span the whole range SQL Server's
                // datetime type can hold, so the range procedure filters out no alert by date.
                cmd.Parameters.AddWithValue("@startDate", System.Data.SqlTypes.SqlDateTime.MinValue);
                cmd.Parameters.AddWithValue("@endDate", System.Data.SqlTypes.SqlDateTime.MaxValue);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                ds = new DataSet();
                da.Fill(ds, "Alerts");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Looks up a localized string for the language and ID and returns it escaped by the
        /// security provider. The five listed exception types all turn into an escaped "Not Found";
        /// any other exception reaches the caller.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public string GetStringByID(string language, int stringID)
        {
            try
            {
                // instantiate
                Obrefen.CWW.CWWLib.Base oBase = new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance());

                return MimeZo.SecurityProvider.SecurityCommon.Escape(LanguageDictionary.getInstance(oBase.GS).getString(language, stringID));
            }
            catch (ArgumentNullException)
            {
                return MimeZo.SecurityProvider.SecurityCommon.Escape("Not Found");
            }
            catch (ArgumentException)
            {
                return MimeZo.SecurityProvider.SecurityCommon.Escape("Not Found");
            }
            catch (System.NotSupportedException)
            {
                return MimeZo.SecurityProvider.SecurityCommon.Escape("Not Found");
            }
            catch (System.InvalidOperationException)
            {
                return MimeZo.SecurityProvider.SecurityCommon.Escape("Not Found");
            }
            catch (System.MethodAccessException)
            {
                return MimeZo.SecurityProvider.SecurityCommon.Escape("Not Found");
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual dispose pattern: owned components are released only on an explicit
            // Dispose, not during finalization, and the base service is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Unfiltered: every computer joined to its domain, with computers lacking a domain kept
        /// through the left join, in a table named "Computers".
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetAllComputers()
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SELECT * FROM [Computers] LEFT OUTER JOIN [Domains] on c_DomainsID = do_DomainsID";
                cmd.Connection = conn;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Computers");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetComputerByIP(string ipAddress)
        {
            // instantiate the connection object
            String connectionString = new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn;

            // test to see if the IP Address is valid
            System.Net.IPAddress IP;
            // Malformed text returns null without any database query, so callers must handle a
            // null result as well as an empty table.
            if (!System.Net.IPAddress.TryParse(ipAddress, out IP))
                return null;

            // check to see if the string from ipAddress is a valid IP
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SELECT * FROM [Computers] LEFT OUTER JOIN [Domains] on c_DomainsID = do_DomainsID WHERE c_IPAddress = @ipAddress";
                cmd.Connection = conn;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;
                // The query compares the text exactly as passed, not the parsed address's
                // normalized form, so a valid address written differently from the stored one
                // finds no row.
                cmd.Parameters.AddWithValue("@ipAddress", ipAddress);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Computers");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        /// <summary>
        /// Reads the entire job table without a filter, which is why it allows 180 seconds instead
        /// of 30.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetAllJobData()
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SELECT * FROM [job]";
                cmd.Connection = conn;
                cmd.CommandTimeout = 180;
                cmd.CommandType = CommandType.Text;

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Job");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }

        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
        public DataSet GetJobDataForPrinter(int printerID)
        {
            // instantiate the connection object
            using (SqlConnection conn = new SqlConnection(new Obrefen.CWW.CWWLib.Base((IGlobalSettings)GlobalSettings.getInstance()).Dsn))
            {
                // instantiate the command object to get a printer
                SqlCommand cmd = new SqlCommand();
                // Jobs are tied to a printer through the unique ID columns; a printer whose
                // p_uniqueID matches no job gives an empty "Job" table.
                cmd.CommandText = "SELECT * FROM [job] inner join printer on j_uniqueID = p_uniqueID where p_printerID = @printerID";
                cmd.Connection = conn;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@printerID", printerID);

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;

                // open the database
                conn.Open();

                DataSet ds = new DataSet();
                da.Fill(ds, "Job");

                // close the database
                conn.Close();

                // return resultant dataset
                return ds;
            }
        }
    }
}
