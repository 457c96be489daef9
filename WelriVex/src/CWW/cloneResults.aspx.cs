/*
 * Carries out the clone and shows the outcome. Settings are copied from a source printer or saved
 * file, either onto a list of destination printers or into a downloadable file in the data folder.
 * isValid reads the query string on each request to pick the source and destination kinds. For
 * printer destinations the page handles one printer per request: startMacClient holds the next
 * index, the session-backed Repost flag says whether to keep going, and each printer's outcome is
 * appended to the success or failure text boxes. Once Repost is "false", List_Devices turns those
 * lists into two repeater tables. For a file destination, SaveSettingsToFile reads the source
 * printer and points the download button at the saved file.
 */
namespace Obrefen.CWW
	{
	#region Using directives

	using System;
	using System.Net;
	using System.Data;
	using System.IO;
    using System.Linq;
    using System.Data.SqlClient;
	using System.Web;
    using System.Web.Security;
    using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Obrefen.CWW.CWWLib;
	using Obrefen.DotNetLib.Net;
	using Obrefen.Gardetra.WidgetsServerControls;
    using MimeZo.SecurityProvider;

    #endregion

    /// <summary>
    ///		Summary description for cloneResults.
    /// </summary>
    public class cloneResults : CWWBasePage
        {
        #region Variable Declarations
        protected MasterPageTitleMainFrame MasterPage;

        protected System.Web.UI.HtmlControls.HtmlInputHidden hid_return_to;

        /// <summary>
        /// These text boxes carry state between requests. startMacClient holds the index of the
        /// next destination. successDevices and failDevices hold "&amp;"-joined printer IDs.
        /// failCause holds the matching "&amp;"-joined failure messages.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox startMacClient;
        protected System.Web.UI.WebControls.TextBox successDevices;
        protected System.Web.UI.WebControls.TextBox failDevices;
        protected System.Web.UI.WebControls.TextBox failCause;
        protected TableCell cellProgressBar;
        protected ProgressIndicator barProgress;
        protected TableCell cellResults;
        protected Repeater successRepeater;
        protected Repeater failRepeater;
        protected TableCell cellButton;
        protected StyledButton btnDownload;
        protected StyledButton btnOK;
        /// <summary>
        /// This is the percentage given to the progress bar. It stays zero unless Handle_Progress
        /// cloned a printer during the current request.
        /// </summary>
        protected int nCurrentPercent;
        protected int startMac;

        /// <summary>
        /// Holds the destination printer ID strings split from destinationPrinterID, and
        /// totalPrinters holds their count. Page_Load sets both only for printer destinations.
        /// </summary>
        private string[] destMacAddress;
        private int totalPrinters;
        /// <summary>
        /// isValid sets these on every request, and their values are not kept across requests.
        /// </summary>
        private ContainerType m_source;
        private ContainerType m_dest;
        private enum ContainerType
            {
            Group,
            File
            }
        #endregion

        public cloneResults()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        /// display cloning result on the page
        /// </summary>
        private void List_Devices()
        {
            //initialize data table
            DataTable successTable = new DataTable("successTable");

            //initialize columns of the successTable: sysName, ipAddress, model, sysDescr, result, macAddress
            for (int i = 1; i <= 6; i++)
            {
                DataColumn dtColumn = new DataColumn();
                dtColumn.DataType = typeof(String);
                switch (i)
                {
                    case 1: dtColumn.ColumnName = "sysName";
                        break;
                    case 2: dtColumn.ColumnName = "ipAddress";
                        break;
                    case 3: dtColumn.ColumnName = "model";
                        break;
                    case 4: dtColumn.ColumnName = "sysDescr";
                        break;
                    case 5: dtColumn.ColumnName = "result";
                        break;
                    case 6: dtColumn.ColumnName = "macAddress";
                        break;
                }
                successTable.Columns.Add(dtColumn);
            }

            //failTable cloned from successTable with a new name
            DataTable failTable = successTable.Clone();
            failTable.TableName = "failTable";

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            //showing results
            if (successDevices.Text.Length > 0)
            {
                String[] a_successDevice = successDevices.Text.ToString().Split('&');
                for (int i = 0; i < a_successDevice.Length; i++)
                {
                    DataRow addRow = successTable.NewRow();

                    using (IDataReader GUITreeReader = deviceDB.getDeviceByPrinterID(Convert.ToInt32(a_successDevice[i])))
                        {
                        if (GUITreeReader.Read())
                            {
                            addRow["sysName"] = getDBString(GUITreeReader, "p_printerName");
                            addRow["ipAddress"] = GUITreeReader.GetString(GUITreeReader.GetOrdinal("p_ipAddress"));
                            addRow["model"] = GUITreeReader.GetString(GUITreeReader.GetOrdinal("p_model"));
                            addRow["sysDescr"] = getDBString(GUITreeReader, "p_model");
                            addRow["result"] = LangObject.getString(LangID, "SDE_PRINTER_CLONING_COMPLETE");
                            addRow["macAddress"] = a_successDevice[i];
                            }
                        }
                    successTable.Rows.Add(addRow);
                    }
                this.successRepeater.DataSource = successTable;
                this.successRepeater.DataBind();
                }

            if (failDevices.Text.Length > 0)
                {
                String[] a_failDevice = failDevices.Text.ToString().Split('&');
                // failCause is split in step with failDevices, so entry j of one belongs to entry
                // j of the other. For example, "7&9" with "A&B" gives printer 7 with A and printer
                // 9 with B.
                String[] tmp_sb = failCause.Text.ToString().Split('&');
                for (int j = 0; j < a_failDevice.Length; j++)
                    {
                    DataRow addRow = failTable.NewRow();
                    using (IDataReader GUITreeReader = deviceDB.getDeviceByPrinterID(Convert.ToInt32(a_failDevice[j])))
                        {
                        if (GUITreeReader.Read())
                            {
                            addRow["sysName"] = getDBString(GUITreeReader, "p_printerName");
                            addRow["ipAddress"] = GUITreeReader.GetString(GUITreeReader.GetOrdinal("p_ipAddress"));
                            addRow["model"] = GUITreeReader.GetString(GUITreeReader.GetOrdinal("p_model"));
                            addRow["sysDescr"] = getDBString(GUITreeReader, "p_model");
                            addRow["result"] = tmp_sb[j];
                            addRow["macAddress"] = a_failDevice[j];
                            }
                        }
                    failTable.Rows.Add(addRow);
                    }
                this.failRepeater.DataSource = failTable;
                this.failRepeater.DataBind();
                }
            }

        /// <summary>
        /// Appends with "&amp;" only when text is already there, so the list never starts with a
        /// separator. Starting from empty, 4 and then 6 give "4" and then "4&amp;6".
        /// </summary>
        private void putIntoSucceed(String macAddress)
            {
            if (successDevices.Text.Length > 0)
                {
                successDevices.Text = successDevices.Text + "&" + macAddress;
                }
            else
                successDevices.Text = macAddress;
            }

        /// <summary>
        /// Both boxes are extended together, which keeps each ID and its cause at the same
        /// position.
        /// </summary>
        private void putIntoFail(String macAddress, String result)
            {
            if (failDevices.Text.Length > 0)
                {
                failDevices.Text = failDevices.Text + "&" + macAddress;
                failCause.Text = failCause.Text + "&" + result;
                }
            else
                {
                failDevices.Text = macAddress;
                failCause.Text = result;
                }
            }

        /// <summary>
        /// Each call reads the source again, from the printer or the file, and then writes to the
        /// destination at currentIndex. Read credentials come from session when the user key is
        /// set; otherwise an empty NetworkCredential is used.
        /// </summary>
        private void clonePrinter(int currentIndex)
        {
            // Create clone helper
            Clone clone = new Clone(GS);
            clone.LangID = LangID;

            NetworkCredential readCredentials = new NetworkCredential();
            if (Session["cloneReadCredentialsUser"] != null)
            {
                var cloneReadCredentialsUser = CWWLib.SecurityCommon.GetFromSessionContainer<string>
                    (Session["cloneReadCredentialsUser"]);
                var cloneReadCredentialsPass = CWWLib.SecurityCommon.GetFromSessionContainer<string>
                    (Session["cloneReadCredentialsPass"]);
                readCredentials = new NetworkCredential(cloneReadCredentialsUser,
                    DM.SecurityProvider.SecurityCommon.ConvertToSecureString(cloneReadCredentialsPass));
            }

            if (m_source == ContainerType.Group)
                {
                // Clone printer service and security settings from the source printer
                int sourcePrinterID = Convert.ToInt32(Request.QueryString["sourcePrinterID"]);
                String results = clone.getDataFromPrinter(sourcePrinterID, readCredentials.UserName, readCredentials.SecurePassword);
                // A failed source read records the source printer as failed and sets Repost to
                // "false". Page_Load then shows the results in the same request.
                if (results.Length > 0)
                    {
                    Repost = "false";
                    putIntoFail(sourcePrinterID.ToString(), results);
                    return;
                    }
                }
            else
                {
                // Read settings from file
                clone.Read(Request.QueryString["sourceFile"]);
                }

            // Apply service and security settings to the destination printer
            if (m_dest == ContainerType.Group)
            {
                // currentIndex selects an entry of destMacAddress, which Page_Load filled from the
                // query string.
                int destPrinterID = Convert.ToInt32(destMacAddress[currentIndex]);
                NetworkCredential writeCredentials = new NetworkCredential();
                if (Session["cloneWriteCredentialsUser"] != null)
                {
                    writeCredentials = new NetworkCredential(
                        Convert.ToString(Session["cloneWriteCredentialsUser"]),
                        Convert.ToString(Session["cloneWriteCredentialsPass"])
                        );
                }
                // A failed write records that destination with its message and returns. The run
                // continues with the next printer on the following request.
                String results = clone.setDataToPrinter(destPrinterID, writeCredentials.UserName, writeCredentials.Password);
                if (results.Length > 0)
                    {
                    putIntoFail(destPrinterID.ToString(), results);
                    return;
                    }
                putIntoSucceed(destPrinterID.ToString());
                }
            }

        /// <summary>
        /// On the first request startMacClient is empty, so it is set to "0" and nothing is cloned
        /// yet. After that, each call clones the printer at the stored index and stores the next
        /// index and the percentage. For example, with 4 printers and index 1, the second printer
        /// is cloned, the index becomes 2 and the bar shows 50. Once the index reaches
        /// totalPrinters, Repost becomes "false".
        /// </summary>
        private void Handle_Progress()
            {
            if (startMacClient.Text != null && startMacClient.Text.Length != 0)
                {
                int clonedDevice = Convert.ToInt32(startMacClient.Text);
                if (clonedDevice < totalPrinters)  // It keeps going until all the selected devices/printers have been cloned
                {
                    // The script timeout is set to 180 seconds for the request that talks to a
                    // printer.
                    Server.ScriptTimeout = 180;
                    clonePrinter(clonedDevice);
                    clonedDevice++;
                    nCurrentPercent = (clonedDevice * 100) / totalPrinters;
                    // Repost stays "false" when clonePrinter set it after a failed source read,
                    // which ends the run early.
                    if (!Repost.Equals("false"))
                        Repost = "true";
                    }
                else
                    Repost = "false";

                startMacClient.Text = clonedDevice.ToString();
                }
            else
                startMacClient.Text = "0";
            barProgress.PercentComplete = nCurrentPercent;
            }

        private void Setup_ProgressTitle()
            {
            MasterPage.SelectedLeftItem = "clone";
            MasterPage.Title = getString("SDE_CURRENT_PROGRESS1");

            cellProgressBar.Visible = true;
            cellResults.Visible = false;
            cellButton.Visible = false;
            }
        /// <summary>
        /// A printer source needs both sourcePrinterID and sourceGroupID, and a file source needs a
        /// sourceFile that lies inside the data folder. For destFile only its presence is checked.
        /// </summary>
        private bool isValid()
            {
            // Determine the original container type and validate query parameteres
            if (Request.QueryString["sourcePrinterID"] != null && Request.QueryString["sourceGroupID"] != null)
                m_source = ContainerType.Group;
            else if (Request.QueryString["sourceFile"] != null && isDataFile(Request.QueryString["sourceFile"]))
                m_source = ContainerType.File;
            else
                return false;

            // Determine the destination container type and validate query parameteres
            if (Request.QueryString["destinationGroupID"] != null && Request.QueryString["destinationPrinterID"] != null)
                m_dest = ContainerType.Group;
            else if (Request.QueryString["destFile"] != null)
                m_dest = ContainerType.File;
            else
                return false;

            return true;
            }

        /// <summary>
        /// Resolves fileName under the data folder and accepts it only if the full path stays
        /// there. A path that climbs out, or any exception from a malformed name, gives false.
        /// </summary>
        private bool isDataFile(String fileName)
            {
            try
                {
                String dataFolder = Path.GetFullPath(Server.MapPath("~/data"));
                // The trailing separator keeps a sibling folder such as "data2" from passing the
                // prefix test.
                if (!dataFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dataFolder += Path.DirectorySeparatorChar;
                String fullPath = Path.GetFullPath(Path.Combine(dataFolder, fileName));
                return fullPath.StartsWith(dataFolder, StringComparison.OrdinalIgnoreCase);
                }
            catch (Exception)
                {
                return false;
                }
            }

        private void Display_CloneResult()
            {
            //Set Title
            MasterPage.SelectedLeftItem = "clone";
            MasterPage.Title = getString("SDE_CLONE_RESULTS");

            // The repeaters are filled before the results cell is made visible, from the lists
            // built up over the earlier requests.
            List_Devices();
            //Setting the Visible and Enable of title, summary cell and detail cell
            cellProgressBar.Visible = false;
            cellResults.Visible = true;
            cellButton.Visible = true;
            }

        protected void Page_Load(object sender, EventArgs e)
        {
            hid_return_to.Value = Page.ResolveUrl("~/Wizards/wizards.aspx");

            // Redirect ends the request when the query string is invalid, so the code below always
            // has m_source and m_dest set.
            if (isValid())
                {
                if (m_dest == ContainerType.Group)
                    {
                    // destinationPrinterID arrives as "12+15", which decodes to "12 15", so the
                    // IDs are split on spaces.
                    destMacAddress = Request.QueryString["destinationPrinterID"].Split(' ');
                    totalPrinters = destMacAddress.Length;
                    ((WidgetWithSkin_TextButton)(this.btnDownload)).Visible = false;	//hide button
                    }
                }
            else
                Response.Redirect("~/Wizards/wizards.aspx");

            //if it's first time
            if (!Page.IsPostBack)
                {
                // Repost lives in session, so it is cleared on the first load. This keeps a run
                // finished earlier in the session from jumping straight to results.
                this.Repost = string.Empty;
                Setup_ProgressTitle();
                }
            if (m_dest == ContainerType.Group)
                {
                //first time assume input posted a "true"
                if (this.Repost.Length == 0)
                    this.Repost = "true";
                if (this.Repost.Equals("true"))
                    {
                    Handle_Progress();
                    }
                // This is checked after Handle_Progress, so the request that passes the last index
                // also shows the results.
                if (this.Repost.Equals("false"))
                    {
                    Display_CloneResult();
                    }
                }
            else
                {
                // For a file destination the settings are read and saved on every request to this
                // page, postbacks included.
                SaveSettingsToFile();
                //Setting the Visible and Enable of title, summary cell and detail cell
                cellProgressBar.Visible = false;
                cellResults.Visible = false;
                cellButton.Visible = true;
                MasterPage.Title = "SDE_CLONE_RESULTS";
                }

            // An action log entry is written on every request, including each progress step.
            ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_PRINTERS", "SDE_CLONED_PRINTERS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            Page.DataBind();
            }

        /// <summary>
        /// The flag is stored in session through SaveToSessionContainer. The getter replaces a null
        /// stored value with an empty string, so callers never receive null. The values used are ""
        /// for a fresh run, "true" to keep cloning and "false" to show results.
        /// </summary>
        protected String Repost
        {
            get
            {
                if (CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["cloneResultsRepost"]) == null)
                {
                    Session["cloneResultsRepost"] = CWWLib.SecurityCommon.SaveToSessionContainer(string.Empty);
                }
                return CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["cloneResultsRepost"]);
            }
            set
            {
                Session["cloneResultsRepost"] = CWWLib.SecurityCommon.SaveToSessionContainer(value);
            }
        }

        protected void btnOk_Click(object sender, System.EventArgs e)
            {
            Response.Redirect("~/Wizards/wizards.aspx");
            }

        /// <summary>
        /// Reads the printer named by sourcePrinterID with the stored read credentials. A failed
        /// read is recorded in the failure lists and leaves the download button without a URL.
        /// </summary>
        private void SaveSettingsToFile()
            {
            Clone clone = new Clone(GS);
            clone.LangID = LangID;

            // Clone printer service and security settings from the source printer
            int printerID = Convert.ToInt32(Request.QueryString["sourcePrinterID"]);
            NetworkCredential sourceCredentials = new NetworkCredential();
            if (Session["cloneReadCredentialsUser"] != null)
            {
                var cloneReadCredentialsUser = CWWLib.SecurityCommon.GetFromSessionContainer<string>
                   (Session["cloneReadCredentialsUser"]);
                var cloneReadCredentialsPass = CWWLib.SecurityCommon.GetFromSessionContainer<string>
                    (Session["cloneReadCredentialsPass"]);
                sourceCredentials = new NetworkCredential(cloneReadCredentialsUser,
                    DM.SecurityProvider.SecurityCommon.ConvertToSecureString(cloneReadCredentialsPass)
                    );
            }
            String results = clone.getDataFromPrinter(printerID, sourceCredentials.UserName, sourceCredentials.SecurePassword);
            if (results.Length > 0)
                {
                putIntoFail(printerID.ToString(), results);
                return;
                }

            // Save settings
            String mapFolder = Server.MapPath("~/data");
            // Save writes into the mapped data folder and returns a file name, which the download
            // button then points to under ~/data.
            String downloadFile = clone.Save(mapFolder);
            ((WidgetWithSkin_TextButton)(this.btnDownload)).NavigateUrl = Page.ResolveUrl("~/data/" + downloadFile);
            }

        #region Web Form Designer generated code
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
