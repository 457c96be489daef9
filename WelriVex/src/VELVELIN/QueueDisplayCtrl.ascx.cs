using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// User control that lists a device's print queues, or a single queue when the query string has
    /// queueID. It also builds the redirect URLs for the edit, driver, accounting and delete pages.
    /// </summary>
    public class Devices_DisplayDevice_Queue_QueueDisplayCtrl : CWW.CWWConfigSetBaseCtrl
    {
        protected HtmlInputHidden printerID;
        protected Table Table1;
        protected TableRow trNoQueuesFound;
        protected StyledLabel _LblNoQueueFound;
        protected TableRow trNoIPXQueuesFound;
        protected TableRow trQueueRepeater;
        protected Repeater rptQueues;

        protected string footnote = "";
        public string prnImage = "";
        public string disabled = "";
        public string strOnLoad = "uc_actions_displayDevice_onload();";
        /// <summary>
        /// Written to the model map in place of an empty model, so a device with no reported model
        /// still gets a map entry.
        /// </summary>
        private static string UNKNOWN_MODEL = "unkown_model";

        /// <summary>
        /// Title for one queue box. A null data item gives -1; for example, queue number 2 gives
        /// the SDE_QUEUE text followed by " 2".
        /// </summary>
        protected string GenerateBoundBoxTitle(object oQueueNum)
        {
            int iQueueNum = -1;
            if (oQueueNum != null)
            {
                iQueueNum = Convert.ToInt32(oQueueNum);
            }

            return getString("SDE_QUEUE") + " " + iQueueNum.ToString();
        }

        /// <summary>
        /// Builds the onclick call for one repeater row. The queueURL and queueID values go inside
        /// single-quoted JavaScript literals.
        /// </summary>
        protected string GenerateManageQueueJavaScript(object oDataItem)
        {
            return "btnManageQueue_onclick('" + System.Web.UI.DataBinder.Eval(oDataItem, "queueURL") + "', '" +
                System.Web.UI.DataBinder.Eval(oDataItem, "queueID") + "');";
        }

        /// <summary>
        /// Client function registered for this control. It turns %37 back into a single quote and
        /// names the popup after the queue id, so reopening a queue reuses its window. On IE 4.0
        /// and 5.0 it adds a random suffix to the name and skips focus().
        /// </summary>
        private string GenerateManagedQueueClickMethodJavaScript()
        {

            return "function btnManageQueue_onclick(url,id)\r\n\t\t    { \r\n\t\t\t    var w; \r\n\t\t\t    var winID= 'w' + id; \r\n\t\t\t    var fixedURL = url.replace(/%37/g,'\\''); \r\n\t\t\t    var IE4 = (navigator.appVersion).indexOf('MSIE 4.0') > 0; \r\n\t\t\t    var IE50 = (navigator.appVersion).indexOf('MSIE 5.0') > 0; \r\n\r\n\t\t\t    if (IE4 == true || IE50 == true) {\r\n\t\t\t\t    winID = winID + Math.round(Math.random() * 100000).toString()\r\n\t\t\t    }\r\n\r\n\t\t\t    w = open(fixedURL,winID,'scrollbars,directories=no,resizable,status=no,toolbar=no'); \r\n    \t\t\t\r\n\t\t\t    if (IE4 != true && IE50 != true && w != null) {\r\n\t\t\t\t    w.focus(); \r\n\t\t\t    }\r\n\t\t    }";
        }

        /// <summary>
        /// Redirects to the driver editor for the queue whose id is the command argument. The
        /// argument must parse as an integer or Int32.Parse throws.
        /// </summary>
        protected void btnEditDriver_Click(object sender, CommandEventArgs e)
        {
            string strDriverName = null;
            string strModel;
            string strSysObjectID;
            int intComputerID=0;
            int manufacturerID;

            Obrefen.CWW.CWWLib.QueueDB objQueueDB = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
            Obrefen.CWW.CWWLib.DeviceDB objDeviceDB;

            // If no queue row is found, the driver name stays null and the computer id stays 0,
            // and the redirect still uses those values.
            using(System.Data.IDataReader objQueueRS = objQueueDB.getQueueAndComputerInfoByQueueID(System.Int32.Parse(e.CommandArgument.ToString()))) {
                if (objQueueRS.Read()) 
                {
                    strDriverName = objQueueRS.GetString(objQueueRS.GetOrdinal("q_driverName"));
                    intComputerID = objQueueRS.GetInt32(objQueueRS.GetOrdinal("c_ComputersID"));
                }
            }
            
            objDeviceDB = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
            new Obrefen.CWW.CWWLib.DriverInfoDB(GS.Dsn);
            CWW.CWWLib.ModelMapDB objModelMapDB = new Obrefen.CWW.CWWLib.ModelMapDB(GS.Dsn);

            strModel="";
            strSysObjectID="";
            manufacturerID = 0;
            
            // When no device row is found, the model and sysObjectID stay empty and the
            // manufacturer id stays 0.
            using(System.Data.IDataReader objDeviceRS = objDeviceDB.getDeviceByPrinterID(PrinterID)) 
            {
                if (objDeviceRS.Read()) 
                {
                    strModel = getDBString(objDeviceRS, "p_model");
                    strSysObjectID = getDBString(objDeviceRS, "p_sysObjectID");
                    manufacturerID = getDBInt32(objDeviceRS, "p_manufacturerID");
                    if (strModel == "") {
                        strModel = UNKNOWN_MODEL;
                    }
                }
            }

            // A model map entry for the sysObjectID wins over the device's own model. An unseen
            // sysObjectID is inserted with the device model so later lookups find it.
            string modelMapModel = strModel;
            if (string.IsNullOrEmpty(strSysObjectID)) {
                modelMapModel = strModel;
            } else if (objModelMapDB.existsBySysObjectID(strSysObjectID)) {
                modelMapModel = objModelMapDB.getModelBySysObjectID(strSysObjectID);
            } else {
                objModelMapDB.insert(strSysObjectID, strModel);
            }

            // Scope precedence is serverID, then directoryID, then groupID, and otherwise the
            // Printers group id.
            string urlString = "editDriver.aspx?printerID=" + PrinterID.ToString();
            string backString = "displaydevice.aspx?printerID=" + PrinterID.ToString();
            if (ServerID != null && ServerID.Length != 0) 
            {
                urlString += "&serverID=" + ServerID;
                backString += "&serverID=" + ServerID;
            } 
            else 
                if (DirectoryID != null && DirectoryID.Length != 0) 
            {
                urlString += "&directoryID=" + DirectoryID;
                backString += "&directoryID=" + DirectoryID;
            } 
            else 
                if (GroupID != null && GroupID.Length != 0) 
            {
                urlString += "&groupID=" + GroupID;
                backString += "&groupID=" + GroupID;
            } 
            else 
            {
                urlString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
                backString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
            }

            urlString += "&queueID=" + e.CommandArgument.ToString();
            urlString += "&queueServerID=" + intComputerID.ToString();
            urlString += "&driverName=" + Server.UrlEncode(strDriverName);
            urlString +="&modelMapModel=" + Server.UrlEncode(modelMapModel);

            Obrefen.CWW.CWWLib.ManufacturerDB objManufacturer = new Obrefen.CWW.CWWLib.ManufacturerDB(GS.Dsn);
            urlString += "&manufacturer="+Server.UrlEncode(objManufacturer.getManufacturerName(manufacturerID));

            // The current URL is encoded so that its own query string travels as a single
            // parameter.
            urlString += "&returnURL=" + Server.UrlEncode(Request.Url.ToString());

            // Clears any install server left in the session before the driver page opens.
            Session["installServer"] = null;
            
            Response.Redirect(urlString);
            
        }

        /// <summary>
        /// Redirects to the accounting editor for one queue. The queue id and accounting flag go
        /// through the session, and the queue and server names go in the query string.
        /// </summary>
        protected void btnEditAccounting_Click(object sender, CommandEventArgs e)
        {
            string strQueueName = null;
            string strServerName = null;
            string strTarget = null;
            bool isAccountingEnabled = false;
            int intComputerID = 0;

            // Open a connection to the database
            Obrefen.CWW.CWWLib.QueueDB objQueueDB = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
            Obrefen.CWW.CWWLib.ComputersDB objComputersDB = new Obrefen.CWW.CWWLib.ComputersDB(GS.Dsn);

            // Obtain the DataReader object which allows complete rapid forward access to the database table(s) 
            // that will be reported upon.
            using (System.Data.IDataReader objQueueRS = objQueueDB.getQueueAndComputerInfoByQueueID(System.Int32.Parse(e.CommandArgument.ToString())))
            {
                if (objQueueRS.Read())
                {
                    strQueueName = objQueueRS.GetString(objQueueRS.GetOrdinal("q_queueName"));
                    isAccountingEnabled = objQueueRS.GetBoolean(objQueueRS.GetOrdinal("q_accounting"));
                    strServerName = objQueueRS.GetString(objQueueRS.GetOrdinal("c_Name"));
                    intComputerID = objQueueRS.GetInt32(objQueueRS.GetOrdinal("c_ComputersID"));
                }
            }

            // Both values are wrapped by SecurityCommon.SaveToSessionContainer under these session
            // keys.
            Session["QueueIDList"] = CWW.CWWLib.SecurityCommon.SaveToSessionContainer(e.CommandArgument.ToString());
            Session["queueAccounting"] = CWW.CWWLib.SecurityCommon.SaveToSessionContainer(isAccountingEnabled);

            // A group id marks the origin as a group view; otherwise it is the server view.
            if ((GroupID != null) && (GroupID.Length != 0))
            {
                strTarget = "displayGroup";
            }
            else
            {
                strTarget = "displayServer";
            }

            string editURLString = this.Page.ResolveUrl("~/Devices/Queues/editAccounting.aspx?action=single&queueName=") +
               Server.UrlEncode(strQueueName) + "&serverName=" + Server.UrlEncode(strServerName) + "&installOriginalReference=" + strTarget + "&serverID=" + intComputerID.ToString();
            string returnURLString = this.Page.ResolveUrl("~/Devices/DisplayDevice/displaydevice.aspx?printerID=") + PrinterID.ToString();



            // Here directoryID outranks groupID and serverID is not consulted. The serverID
            // parameter above comes from the queue's computer instead.
            if ((DirectoryID != null) && (DirectoryID.Length != 0))
            {
                editURLString += "&directoryID=" + DirectoryID;
                returnURLString += "&directoryID=" + DirectoryID;
            }
            else
            {
                if ((GroupID != null) && (GroupID.Length != 0))
                {
                    editURLString += "&groupID=" + GroupID;
                    returnURLString += "&groupID=" + GroupID;
                }
                else
                {
                    editURLString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
                    returnURLString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
                }

            }
            editURLString += "&queueID=" + e.CommandArgument.ToString();
            // The return URL is rebuilt from the printer id and scope rather than taken from the
            // current request.
            editURLString += "&returnURL=" + Server.UrlEncode(returnURLString);

            Response.Redirect(editURLString);
        }

        /// <summary>
        /// Uses the same scope precedence as the driver handler, and the current URL becomes
        /// returnURL.
        /// </summary>
        protected void btnDeleteQ_Click(object sender, CommandEventArgs e)
        {
            string urlString = this.Page.ResolveUrl("~/Devices/Queues/deleteQueue.aspx?printerID=") + PrinterID.ToString();
            if ((ServerID != null) && (ServerID.Length != 0))
            {
                urlString += "&serverID=" + ServerID;
            }
            else if ((DirectoryID != null) && (DirectoryID.Length != 0))
            {
                urlString += "&directoryID=" + DirectoryID;
            }
            else if ((GroupID != null) && (GroupID.Length != 0))
            {
                urlString += "&groupID=" + GroupID;
            }
            else
            {
                urlString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
            }
            urlString += "&queueID=" + e.CommandArgument.ToString();
            urlString += "&returnURL=" + Server.UrlEncode(Request.Url.ToString());
            Response.Redirect(urlString);
        }

        /// <summary>
        /// Uses the same scope precedence and returnURL handling as the delete handler.
        /// </summary>
        protected void btnEditQ_Click(object sender, CommandEventArgs e)
        {
            string urlString = this.Page.ResolveUrl("~/Devices/DisplayDevice/editQueue.aspx?printerID=") + PrinterID.ToString();
            if ((ServerID != null) && (ServerID.Length != 0))
            {
                urlString += "&serverID=" + ServerID;
            }
            else if ((DirectoryID != null) && (DirectoryID.Length != 0))
            {
                urlString += "&directoryID=" + DirectoryID;
            }
            else if ((GroupID != null) && (GroupID.Length != 0))
            {
                urlString += "&groupID=" + GroupID;
            }
            else
            {
                urlString += "&groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString();
            }
            urlString += "&queueID=" + e.CommandArgument.ToString();
            urlString += "&returnURL=" + Server.UrlEncode(Request.Url.ToString());
            Response.Redirect(urlString);
        }

        private string backLink;
        /// <summary>
        /// Defaults to the group 3 list. A returnurl accepted by IsLocalUrl wins. Otherwise the
        /// choice falls to group, then server, then directory.
        /// </summary>
        private void Setup_BackLink()
        {
            backLink = "~/Devices/Printers/displayGroup.aspx?groupID=3&reloadLeft=true";
            if (Request.QueryString["returnurl"] != null && IsLocalUrl(Request.Params["returnurl"]))
            {
                backLink = Request.Params["returnurl"];
            }
            else
            {
                if ((GroupID != null) && (GroupID.Length > 0))
                {
                    backLink = "~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=" + GroupID;
                }
                else
                {
                    if ((ServerID != null) && (ServerID.Length > 0))
                    {
                        backLink = "~/Devices/Queues/displayServer.aspx?serverID=" + ServerID;
                    }
                    else
                    {
                        if ((DirectoryID != null) && (DirectoryID.Length > 0))
                        {
                            backLink = "~/Devices/Queues/displayDirectory.aspx?directoryID=" + DirectoryID;
                        }
                    }
                }
            }
            // Expands "~" paths; other local URLs pass through.
            backLink = this.Page.ResolveUrl(backLink);
        }

        /// <summary>
        /// True for an http or https URL on this request's host and port. For a relative path, it
        /// is true unless the path is protocol-relative ("//" or "/\"), starts with a backslash, or
        /// contains a colon. For example, "/a?x=1" gives true, while "//host/a" and "javascript:x"
        /// give false.
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Uri absolute;
            if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
            {
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
            }
            return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\") && url.IndexOf(':') < 0;
        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            Setup_BackLink();
            Response.Redirect(backLink);
        }

        /// <summary>
        /// Builds 29 string columns keyed by queueID. Rows.Find in the refresh pass relies on this
        /// key. Values stored here become strings, so true is stored as "True".
        /// </summary>
        private DataTable createQueueTable()
        {
            DataTable queueTable = new DataTable("queueTable");

            //Create Columns
            for (int i = 0; i < 29; i++)
            {
                DataColumn myDataColumn = new DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.String");

                switch (i)
                {
                    case 0:
                        myDataColumn.ColumnName = "queueID";
                        break;
                    case 1:
                        myDataColumn.ColumnName = "queueName";
                        break;
                    case 2:
                        myDataColumn.ColumnName = "queueStatus";
                        break;
                    case 3:
                        myDataColumn.ColumnName = "queueURL";
                        break;
                    case 4:
                        myDataColumn.ColumnName = "deleteQueueURL";
                        break;
                    case 5:
                        myDataColumn.ColumnName = "serverName";
                        break;
                    case 6:
                        myDataColumn.ColumnName = "queueButton";
                        break;
                    case 7:
                        myDataColumn.ColumnName = "separateImage";
                        break;

                    case 8:
                        myDataColumn.ColumnName = "lastQueueComm";
                        break;
                    case 9:
                        myDataColumn.ColumnName = "shareName";
                        break;
                    case 10:
                        myDataColumn.ColumnName = "queueLocation";
                        break;
                    case 11:
                        myDataColumn.ColumnName = "queueShared";
                        break;
                    case 12:
                        myDataColumn.ColumnName = "lastQueueCommAttempt";
                        break;
                    case 13:
                        myDataColumn.ColumnName = "statusAge";
                        break;
                    case 14:
                        myDataColumn.ColumnName = "portName";
                        break;
                    case 15:
                        myDataColumn.ColumnName = "portMonitorName";
                        break;
                    case 16:
                        myDataColumn.ColumnName = "portNetworkAddress";
                        break;
                    case 17:
                        myDataColumn.ColumnName = "printDriver";
                        break;
                    case 18:
                        myDataColumn.ColumnName = "portIPAddress";
                        break;
                    case 19:
                        myDataColumn.ColumnName = "portType";
                        break;
                    case 20:
                        myDataColumn.ColumnName = "queueNumber";
                        break;
                    case 21:
                        myDataColumn.ColumnName = "printServerOS";
                        break;
                    case 22:
                        myDataColumn.ColumnName = "activeDirectory";
                        break;
                    case 23:
                        myDataColumn.ColumnName = "jobAccountEnabled";
                        break;
                    case 24:
                        myDataColumn.ColumnName = "accountAgentInstalled";
                        break;
                    case 25:
                        myDataColumn.ColumnName = "queueComment";
                        break;
                    case 26:
                        myDataColumn.ColumnName = "queuePublished";
                        break;
                    case 27:
                        myDataColumn.ColumnName = "enableEdit";
                        break;
                    case 28:
                        myDataColumn.ColumnName = "enableTopThreeButtons";
                        break;
                }
                queueTable.Columns.Add(myDataColumn);
            }
            //build Key

            queueTable.PrimaryKey = new DataColumn[] { queueTable.Columns["queueID"] };

            return queueTable;
        }

        //Private method used to obtain DataRow with results
        private void getQueueStatus(int printerID)
        {
            Obrefen.CWW.CWWLib.QueueDB objQueueDB = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
            int intQueueID = 0;
            DataTable queueTable = null;

            // First, obtain the queue table data
            if (m_SingleQueue)
            {
                using (IDataReader objQueueRS = objQueueDB.getQueueAndComputerInfoByQueueID(printerID))
                {
                    GetQueueStatusFromDataReader(printerID, objQueueDB, intQueueID, objQueueRS, out queueTable);
                }
            }
            else
            {
                using (IDataReader objQueueRS = objQueueDB.getByPrinterID(printerID))
                {
                    GetQueueStatusFromDataReader(printerID, objQueueDB, intQueueID, objQueueRS, out queueTable);
                }
            }

            // Second, now that the connection to the database is closed, obtain a connection for the results manager
            // and iterate through the results
            if (m_SingleQueue)
            {
                using (IDataReader objQueueRS = objQueueDB.getQueueAndComputerInfoByQueueID(printerID))
                {
                    GetFreshQueueStatusFromDataReader(printerID, objQueueDB, intQueueID, objQueueRS, queueTable);
                }
            }
            else
            {
                using (IDataReader objQueueRS = objQueueDB.getByPrinterID(printerID))
                {
                    GetFreshQueueStatusFromDataReader(printerID, objQueueDB, intQueueID, objQueueRS, queueTable);
                }
            }
        }

        /// <summary>
        /// Prepare the queue data table for the Repeater control
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="objQueueDB"></param>
        /// <param name="intQueueID"></param>
        /// <param name="objQueueRS"></param>
        /// <param name="queueTable"></param>
        private void GetQueueStatusFromDataReader(int printerID, QueueDB objQueueDB, int intQueueID, IDataReader objQueueRS, out DataTable queueTable)
        {
            queueTable = null;
            // An empty result shows the no-queues row and sets blnNoQueues. queueTable stays null,
            // so the refresh pass does nothing.
            bool rowFound = objQueueRS.Read();
            if (rowFound)
            {
                trQueueRepeater.Visible = true;
                trNoQueuesFound.Visible = false;

                queueTable = createQueueTable();
                Obrefen.CWW.CWWLib.TShoot objTShoot = new Obrefen.CWW.CWWLib.TShoot(GS);
                objTShoot.GS = GS;
                Obrefen.CWW.CWWLib.Queue objQueue = new Obrefen.CWW.CWWLib.Queue(GS);

                string strServerIPAddress = "";

                int intCounter = 0;
                while (rowFound)
                {
                    // One-based position, shown as the queue number in the box title.
                    intCounter++;
                    intQueueID = objQueueRS.GetInt32(objQueueRS.GetOrdinal("q_queueID"));

                    DateTime statusDate;
                    DataRow myDataRow = queueTable.NewRow();
                    string myQueueURL = "";

                    myQueueURL = "manageQueueNT.aspx?&queueID=" + intQueueID;
                    myQueueURL.Replace("'", "%37");

                    //ping to see if its available, if so try and get the latest status
                    strServerIPAddress = objTShoot.getServerIPAddress(intQueueID);
                    // Pings with a 200 ms timeout. Only a reachable server is asked for status
                    // now, and then the status time is the current time. Otherwise the stored
                    // last-comm time is used.
                    if (new Obrefen.CWW.CWWLib.ICMPPing().Send(strServerIPAddress, 200))
                    {
                        myDataRow["queueButton"] = true;
                        objQueue.updateQueueStatusNow(intQueueID);
                        statusDate = DateTime.Now;
                    }
                    else
                    {
                        myDataRow["queueButton"] = false;

                        // If the queue doesn't give a status right now, use the last known queue status
                        statusDate = getDBDateTime(objQueueRS, "q_lastComm");
                    }

                    // A failure on one queue is logged and that queue is skipped, so the remaining
                    // queues still display.
                    try
                    {
                        if (m_SingleQueue)
                        {
                            using (IDataReader objNewQueueRS = objQueueDB.getQueueAndComputerInfoByQueueID(printerID))
                            {
                                FillDataRow(objNewQueueRS, myDataRow, queueTable, statusDate, myQueueURL, intCounter);
                            }
                        }
                        else
                        {
                            // Looks up the owning printer for each queue and replaces printerID
                            // for this row's query.
                            printerID = objQueueDB.getPrinterIDIDByQueueID(intQueueID);
                            using (IDataReader objNewQueueRS = objQueueDB.getByPrinterIDAndQueueID(printerID, intQueueID))
                            {
                                FillDataRow(objNewQueueRS, myDataRow, queueTable, statusDate, myQueueURL, intCounter);
                            }
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
                    }

                    // The outer reader stays open across the nested queries above.
                    rowFound = objQueueRS.Read();
                }
                objQueueRS.Close();

                // Prepare the resultant data for the GUI
                rptQueues.DataSource = queueTable;
                rptQueues.DataBind();
            }
            else
            {
                objQueueRS.Close();
                blnNoQueues = true;

                // Prepare the GUI
                trQueueRepeater.Visible = false;
                trNoQueuesFound.Visible = true;
            }
        }

        /// <summary>
        /// Prepare the queue data table for the slow connection to get the status
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="objQueueDB"></param>
        /// <param name="intQueueID"></param>
        /// <param name="objQueueRS"></param>
        /// <param name="queueTable"></param>
        private void GetFreshQueueStatusFromDataReader(int printerID, QueueDB objQueueDB, int intQueueID, IDataReader objQueueRS, DataTable queueTable)
        {
            DataRow curDataRow = null;
            
            if (null != queueTable)
            {
                while (objQueueRS.Read())
                {
                    curDataRow = queueTable.Rows.Find(objQueueRS["q_queueID"]);
                    if (curDataRow != null)
                    {
                        // A queue being deleted loses its edit and top buttons, whatever the first
                        // pass set.
                        long statusID = getDBInt64(objQueueRS, "q_statusID");
                        curDataRow.BeginEdit();

                        // if the queue is being removed
                        if (statusID == (long)QueueStatusType.Deleting)
                        {
                            curDataRow["enableEdit"] = false;
                            curDataRow["enableTopThreeButtons"] = false;
                        }

                        curDataRow["queueStatus"] = errorCode.genQueueStatus(objQueueRS.GetInt64(objQueueRS.GetOrdinal("q_statusID")), LangObject, LangID);
                        curDataRow["lastQueueComm"] = objQueueRS.GetValue(objQueueRS.GetOrdinal("q_lastComm")).ToString();
                        curDataRow.EndEdit();
                    }
                }
            }
            objQueueRS.Close();
        }


        /// <summary>
        /// Construct the data row and add all row entries to the queue table for the device
        /// </summary>
        /// <param name="objNewQueueRS"></param>
        /// <param name="myDataRow"></param>
        /// <param name="queueTable"></param>
        /// <param name="statusDate"></param>
        /// <param name="queueURL"></param>
        /// <param name="intQueueNum"></param>
        private void FillDataRow(IDataReader objNewQueueRS, DataRow myDataRow, DataTable queueTable, DateTime statusDate, string queueURL, int intQueueNum)
        {
            try
            {
                Obrefen.CWW.CWWLib.DomainsDB objDomains = new Obrefen.CWW.CWWLib.DomainsDB(GS.Dsn);

                // With no row to read, only the "t" marker and any values set earlier reach the
                // row.
                if (objNewQueueRS.Read())
                {
                    Int64 queueStatus = getDBInt64(objNewQueueRS, "q_statusID");

                    myDataRow["lastQueueCommAttempt"] = statusDate.ToString();
                    myDataRow["serverName"] = Server.HtmlEncode(getDBString(objNewQueueRS, "c_Name"));



                    int osTypeEx = getDBInt32(objNewQueueRS, "c_OSTypeEX");

                    int printServerOS = new Computers(GS).getOSTypeEXStringID((Obrefen.DotNetLib.Print.OSTypeEX)osTypeEx);
                    myDataRow["printServerOS"] = LangObject.getString(LangID, printServerOS);

                    int domainID = getDBInt32(objNewQueueRS, "c_DomainsID");

                    string activeDirectory = objDomains.getDomainNameByID(domainID);
                    myDataRow["activeDirectory"] = activeDirectory;
                    myDataRow["queueName"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_queueName"));
                    myDataRow["queueStatus"] = errorCode.genQueueStatus(queueStatus, LangObject, LangID);
                    myDataRow["lastQueueComm"] = statusDate.ToString();
                    myDataRow["queueURL"] = queueURL;
                    myDataRow["queueID"] = (getDBInt32(objNewQueueRS, "q_queueID")).ToString();
                    myDataRow["shareName"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_shareName"));
                    myDataRow["queueLocation"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_location"));
                    myDataRow["portName"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_portName"));
                    myDataRow["portMonitorName"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_portMonitorName"));
                    myDataRow["portNetworkAddress"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_networkAddress"));
                    myDataRow["printDriver"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_driverName"));
                    myDataRow["portIPAddress"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_ipAddress"));
                    myDataRow["portType"] = GetPortTypeNames((Obrefen.DotNetLib.Print.PortType)getDBInt32(objNewQueueRS, "q_portType"));

                    myDataRow["queueComment"] = Server.HtmlEncode(getDBString(objNewQueueRS, "q_comment"));

                    // Queue shared yes/no value handling
                    if (getDBBit(objNewQueueRS, "q_shared"))
                    {
                        myDataRow["queueShared"] = LangObject.getString(LangID, "SDE_YES");
                    }
                    else
                    {
                        myDataRow["queueShared"] = LangObject.getString(LangID, "SDE_NO");
                    }

                    // Queue published yes/no value handling
                    if (getDBBit(objNewQueueRS, "q_published"))
                    {
                        myDataRow["queuePublished"] = LangObject.getString(LangID, "SDE_YES");
                    }
                    else
                    {
                        myDataRow["queuePublished"] = LangObject.getString(LangID, "SDE_NO");
                    }

                    // Queue accounting yes/no value handling
                    if (getDBBit(objNewQueueRS, "q_accounting"))
                    {
                        myDataRow["jobAccountEnabled"] = LangObject.getString(LangID, "SDE_YES");
                    }
                    else
                    {
                        myDataRow["jobAccountEnabled"] = LangObject.getString(LangID, "SDE_NO");
                    }

                    // print server accounting agent installed on queue yes/no/unknown handling
                    PrintAgentProperties.InstallType PrintServerInstalled = (PrintAgentProperties.InstallType)Common.getDBTinyInt(objNewQueueRS, "c_TalriraAcctAgent");
                    if (PrintServerInstalled == PrintAgentProperties.InstallType.SERVER_SUPPORT_INSTALLED)
                    {
                        myDataRow["accountAgentInstalled"] = LangObject.getString(LangID, "SDE_YES");
                    }
                    else if (PrintServerInstalled == PrintAgentProperties.InstallType.SERVER_SUPPORT_AGENT_NOT_INSTALLED)
                    {
                        myDataRow["accountAgentInstalled"] = LangObject.getString(LangID, "SDE_NO");
                    }
                    else
                    {
                        myDataRow["accountAgentInstalled"] = LangObject.getString(LangID, "SDE_UNKNOWN");
                    }

                    myDataRow["statusAge"] = getStatusAge(statusDate);
                    myDataRow["queueNumber"] = intQueueNum;
                    myDataRow["separateImage"] = "b";

                    // when a device is a non-supported hosted device, deleted, or disabled,
                    // the pencil must be disabled
                    switch (getDBInt32(objNewQueueRS, "q_printerID"))
                    {
                        case (int)ReservedPrinterIDType.USER_ADDED_QUEUE:
                        case (int)ReservedPrinterIDType.EMERY_IMPORTED_QUEUE:
                            myDataRow["enableEdit"] = false.ToString();
                            break;
                        default:
                            // Status is a bit set; any of hosted, deleting or deleted disables
                            // editing. Otherwise, editing depends only on whether the computer
                            // name is known.
                            if ((queueStatus & (long)StatusIDType.STATUS_PRINTER_HOSTED) > 0
                                || (queueStatus & (long)QueueStatusType.Deleting) > 0
                                || (queueStatus & (long)QueueStatusType.NoLongerExists) > 0)
                            {
                                myDataRow["enableEdit"] = false.ToString();
                                break;
                            }
                            myDataRow["enableEdit"] = (!getDBBit(objNewQueueRS, "c_computerNameUnknown")).ToString();
                            break;
                    }

                    myDataRow["enableTopThreeButtons"] = true;
                }
                else
                {
                    // The row has been read previously
                    myDataRow["separateImage"] = "t";
                }

                objNewQueueRS.Close();
                queueTable.Rows.Add(myDataRow);
            }
            catch (ArgumentException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
            }
            catch (InvalidOperationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("QueueDisplayCtrl exception:", ex);
            }
        }

        // Determine if we are getting queues or a printer
        private int m_QueueID;
        /// <summary>
        /// Set in Page_Load when the query string carries queueID.
        /// </summary>
        public bool m_SingleQueue;
        public bool blnNoQueues;

        public bool m_blMobilPM = false;

        /// <summary>
        /// In single-queue mode, shows that one queue. Otherwise it needs a positive PrinterID, or
        /// it redirects back.
        /// </summary>
        private void getDeviceFromDB()
        {

            if (m_SingleQueue)
            {
                // Display the queue table
                getQueueStatus(m_QueueID);
                return;
            }
            else
            {
                //get DeviceData
                if (PrinterID > 0)
                {
                    Obrefen.CWW.CWWLib.DeviceDB objDeviceDB = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
                    using (IDataReader objDeviceRS = objDeviceDB.getDeviceByPrinterIDNoLock(PrinterID)) {

                        if (objDeviceRS.Read()) 
                        {
                            int deviceType = getDBInt32(objDeviceRS, "p_type");

                            // If device type is passThru, BIDI and NoBIDI page cannot be shown so redirect to new page
                            if (deviceType == (int)DeviceTypeConst.XRXTPASSTHRU) {
                                // Response.Redirect(string) ends the response with a
                                // ThreadAbortException, so nothing below runs for pass-through
                                // devices.
                                Response.Redirect("displayDevice.aspx?" + Request.QueryString.ToString());
                            }

                            string strIPAddress = getDBString(objDeviceRS, "p_ipAddress");
                            string strIPXAddress = getDBString(objDeviceRS, "p_ipxAddress");

                            getQueueStatus(PrinterID);

                            // For IPP devices, queues are mapped to printers after the table is
                            // built, and the device row is then read again.
                            if(deviceType == (int) DeviceTypeConst.PRINTERIPP) 
                            {
                                Obrefen.CWW.CWWLib.Queue objQueue = new Obrefen.CWW.CWWLib.Queue(GS);
                                objQueue.mapQueuesToPrinters(false, PrinterID, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.eDirectIPP);
                            }
                    
                            using (IDataReader objDeviceRS2 = objDeviceDB.getDeviceByPrinterIDNoLock(PrinterID)) {
                                if(objDeviceRS2.Read()) {
                                    // A device with an IPX address but no IP address shows the
                                    // IPX-specific empty message instead of the general one.
                                    if(blnNoQueues) {
                                        if (strIPXAddress != null && strIPXAddress.Length != 0) {
                                            if (strIPAddress == null || strIPAddress.Length == 0) {
                                                trNoIPXQueuesFound.Visible = true;
                                                trNoQueuesFound.Visible = false;
                                                return;
                                            }
                                        }
                                        trNoIPXQueuesFound.Visible = false;
                                        trNoQueuesFound.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    Setup_BackLink();
                    Response.Redirect(backLink);
                }
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            m_blMobilPM = PrinterID == 9;

            // Int32.Parse throws on a queueID that is not numeric.
            if (Request.QueryString["queueID"] != null)
            {
                m_QueueID = Int32.Parse(Request.QueryString["queueID"]);
                m_SingleQueue = true;
            }

            // Add the javascript to the web page via a literal
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "GenerateManagedQueueClickMethodJavaScript" + this.ClientID,
                this.GenerateManagedQueueClickMethodJavaScript(), true);


            //get device data if necessary
            getDeviceFromDB();

            // Binds the whole page after the repeater has data, so binding expressions see the
            // results.
            this.Page.DataBind();
        }
    }
}
