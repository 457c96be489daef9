using System;

namespace Obrefen.CWW
{
    /**
    <summary>
    This class is used in the Edit Queue Properties web page.
    </summary>
    */
    public partial class editQueue : CWWBasePage
    {
        /// <summary>
        /// Return code from updateQueueInfo and publishQueue that selects the access-denied message
        /// instead of a generic one.
        /// </summary>
        private const int QUEUE_ACCESS_DENIED = 4022;
        /// <summary>
        /// Return code from updateQueueInfo that selects the database-error message; any other
        /// nonzero code gets the generic update message.
        /// </summary>
        private const int QUEUE_DATABASE_ERROR = 4200;

        /**
        <summary>
        The constructor for the editQueue class, attaches the Init event.
        </summary>
        */
        public editQueue() : base()
        {
            // Page_Init runs InitializeComponent, so the handler must be attached here in the
            // constructor, before the Init event fires.
            Init += new System.EventHandler(this.Page_Init);
        }

        /**
        <summary>
        This function takes the user back to the caller page.
        </summary>
        */
        private void returnCaller()
        {
            string callingPage = "";
            string returnURL = Request.QueryString["returnURL"];
            // Only a returnURL that passes isLocalUrl is followed; anything else falls back to the
            // device page built from the current IDs.
            if (returnURL != null && isLocalUrl(returnURL))
            {
                callingPage = returnURL;
            }
            else
            {
                callingPage = "displaydevice.aspx?printerID=" + this.PrinterID.ToString();
                // At most one scope parameter is added, in the order server, directory, group;
                // with none of them the link falls back to groupID=3.
                if (ServerID != null && ServerID.Length != 0)
                    callingPage = callingPage + "&serverID=" + ServerID;
                else if (DirectoryID != null && DirectoryID.Length != 0)
                    callingPage = callingPage + "&directoryID=" + DirectoryID;
                else if (GroupID != null && GroupID.Length != 0)
                    callingPage = callingPage + "&groupID=" + GroupID;
                else
                    callingPage = callingPage + "&groupID=3";
            }
            // Response.Redirect ends the response by default, so code after a returnCaller call is
            // not reached when it redirects.
            Response.Redirect(callingPage);
        }

        /**
        <summary>
        Returns true if the URL points into this application rather than to another host.
        </summary>
        */
        private static bool isLocalUrl(string url)
        {
            // Null or empty input is never treated as local, so the caller falls back to its
            // default page.
            if (string.IsNullOrEmpty(url))
                return false;
            // Any control character, such as a tab or newline, rejects the whole URL before it is
            // trimmed or parsed.
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            string trimmed = url.Trim();
            // Prefixes like "//host", "/\host" and "\host" can be read as a different host even
            // though they are not absolute URIs, so they are rejected here.
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri absolute;
            return !Uri.TryCreate(trimmed, UriKind.Absolute, out absolute);
        }

        /**
        <summary>
        Cancel button event handler.
        </summary>
        */
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            returnCaller();
        }

        /**
        <summary>
        Save button event handler.
        </summary>
        */
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            int serverID = 0;
            int queueID = 0;
            string oldQueueName = "";
            string oldShareName = "";
            bool shareNameValid = false;
            bool queueNameValid = false;
            bool pub = false;

            //Get current values from database for later comparison purposes.
            queueID = Convert.ToInt32(Request.QueryString["queueID"].ToString());
            // The stored names are read before validation so a name left unchanged is not reported
            // as a clash with itself.
            Obrefen.CWW.CWWLib.QueueDB qdb = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
            using (System.Data.IDataReader rdr = qdb.getQueueAndComputerInfoByQueueID(queueID))
            {
                // If no row is found, serverID stays 0 and the old names stay empty, so any
                // entered name is checked for duplicates.
                if (rdr.Read())
                {
                    serverID = getDBInt32(rdr, "c_ComputersID");
                    oldQueueName = getDBString(rdr, "q_queueName");
                    oldShareName = getDBString(rdr, "q_shareName");
                    pub = getDBBit(rdr, "q_published");
                }
            }

            //Validating
            Obrefen.CWW.CWWLib.Queue queue = new Obrefen.CWW.CWWLib.Queue(GS);
            queue.GS = GS;
            shareNameValid = queue.validateShareName(chkboxQueueShared, txtShareName, LangObject, LangID);
            if (shareNameValid == false)
            {
                shareNameValidator.IsValid = false;
                shareNameValidator.ErrorMessage = genErrorText(
                    LangObject.getString(LangID, "SDE_INVALID_SHARE_NAME"), Obrefen.CWW.CWWLib.IconType.WARNING);
            }
            else
            {
                shareNameValidator.IsValid = true;
            }
            if (chkboxQueueShared.Checked == true)
            {
                // The duplicate check runs only when the queue is shared, the share name is valid
                // and it differs from the stored one; the comparison is case-sensitive and uses
                // the untrimmed text.
                if (shareNameValid == true && !oldShareName.Equals(txtShareName.Text))
                {
                    if (qdb.sharenameExistsByServerID(txtShareName.Text, serverID) == true)
                    {
                        shareNameValidator.IsValid = false;
                        shareNameValid = false;
                        shareNameValidator.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_QUEUE_SHARE_NAME"), Obrefen.CWW.CWWLib.IconType.WARNING);
                    }
                }
            }
            queueNameValid = queue.validateQueueName(txtQueueName, LangObject, LangID);
            if (queueNameValid == true)
            {
                // The comparison uses the untrimmed text, while the save below trims it, so extra
                // spaces alone still trigger a duplicate lookup.
                if (!oldQueueName.Equals(txtQueueName.Text))
                {
                    if (qdb.queuenameExistsByServerID(txtQueueName.Text, serverID) == true)
                    {
                        queueNameValidator.IsValid = false;
                        queueNameValid = false;
                        queueNameValidator.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_QUEUE_SHARE_NAME"), Obrefen.CWW.CWWLib.IconType.WARNING);
                    }
                }
            }
            else
            {
                queueNameValidator.IsValid = false;
                queueNameValidator.ErrorMessage = genErrorText(
                    LangObject.getString(LangID, "SDE_INVALID_QUEUE_NAME1"), Obrefen.CWW.CWWLib.IconType.WARNING);
            }

            //Save to db
            if (shareNameValid && queueNameValid)
            {
                int rc = queue.updateQueueInfo(queueID,
                    txtQueueName.Text.Trim().ToString(),
                    chkboxQueueShared.Checked,
                    txtShareName.Text.Trim().ToString(),
                    txtLocation.Text.Trim().ToString(),
                    txtComment.Text.Trim().ToString());

                // Zero means success; publishing is attempted only after the queue info has saved
                // without error.
                if (rc != 0)
                {
                    if (rc == QUEUE_ACCESS_DENIED)
                    {
                        saveValidator.IsValid = false;
                        saveValidator.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_ACCESS_SERVER_DENIED"), Obrefen.CWW.CWWLib.IconType.WARNING);
                    }
                    else if (rc == QUEUE_DATABASE_ERROR)
                    {
                        saveValidator.IsValid = false;
                        saveValidator.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_ERROR_UPDATING_DATABASE"), Obrefen.CWW.CWWLib.IconType.WARNING);
                    }
                    else
                    {
                        saveValidator.IsValid = false;
                        saveValidator.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_ERROR_UPDATING_QUEUE"), Obrefen.CWW.CWWLib.IconType.WARNING);
                    }
                }
                else if (pub != this.chkboxQueuePublished.Checked)
                {
                    int rc1 = queue.publishQueue(queueID, this.chkboxQueuePublished.Checked);
                    if (rc1 != 0)
                    {
                        if (rc1 == QUEUE_ACCESS_DENIED)
                        {
                            this.val_QueuePublished.IsValid = false;
                            this.val_QueuePublished.ErrorMessage = genErrorText(
                                LangObject.getString(LangID, "SDE_ACCESS_SERVER_DENIED"), Obrefen.CWW.CWWLib.IconType.WARNING);
                        }
                        else
                        {
                            this.val_QueuePublished.IsValid = false;
                            this.val_QueuePublished.ErrorMessage = genErrorText(
                                LangObject.getString(LangID, "SDE_QUEUE_PUBLISH_ERROR"), Obrefen.CWW.CWWLib.IconType.WARNING);
                        }
                    }
                    else
                    {
                        // The user leaves the page only after both steps succeed; on any failure
                        // the page stays so the validator message can be seen.
                        returnCaller();
                    }
                }
                else
                {
                    returnCaller();
                }
            }
        }

        /**
        <summary>
        This function gets the information from database.
        </summary>
        */
        private void getCustomFromDB()
        {
            Obrefen.CWW.CWWLib.DeviceDB ddb = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
            string subTitleString = "";
            using (System.Data.IDataReader rdr = ddb.getDeviceByPrinterID(PrinterID))
            {
                if (rdr.Read())
                {
                    subTitleString = LangObject.getString(LangID, "SDE_EDIT_PROPERTIES_QUEUE") + ": ";
                    // The title falls back from printer name to IP address to the localized
                    // unknown text. The IP test is for null, not length, so an empty IP address
                    // still wins over the unknown text.
                    if (getDBString(rdr, "p_printerName").Length != 0)
                        subTitleString = subTitleString + getDBString(rdr, "p_printerName");
                    else if (getDBString(rdr, "p_ipAddress") != null)
                        subTitleString = subTitleString + getDBString(rdr, "p_ipAddress");
                    else
                        subTitleString = subTitleString + LangObject.getString(LangID, "SDE_UNKNOWN");
                }
            }
            MasterPage.Title = subTitleString;
            int queueID = 0;
            Obrefen.CWW.CWWLib.QueueDB qdb = new Obrefen.CWW.CWWLib.QueueDB(GS.Dsn);
            queueID = Convert.ToInt32(Request.QueryString["queueID"].ToString());
            using (System.Data.IDataReader rdr = qdb.getQueueAndComputerInfoByQueueID(queueID))
            {
                // With no row, the fields keep their defaults and the share checkbox stays
                // unchecked, which disables the share name and publish controls below.
                if (rdr != null && rdr.Read())
                {
                    txtQueueName.Text = getDBString(rdr, "q_queueName");
                    txtShareName.Text = getDBString(rdr, "q_shareName");
                    txtLocation.Text = getDBString(rdr, "q_location");
                    txtComment.Text = getDBString(rdr, "q_comment");
                    chkboxQueueShared.Checked = (rdr.GetBoolean(rdr.GetOrdinal("q_shared")));
                    chkboxQueuePublished.Checked = (rdr.GetBoolean(rdr.GetOrdinal("q_published")));
                    string hostName = "\\\\" + getDBString(rdr, "c_Name");
                }
            }
            // Share name and publishing depend on the queue being shared, so both are disabled
            // when it is not.
            if (this.chkboxQueueShared.Checked != true)
                this.txtShareName.Enabled = false;
            if (this.chkboxQueueShared.Checked == true)
                this.chkboxQueuePublished.Disabled = false;
            else
                this.chkboxQueuePublished.Disabled = true;
        }

        private void RegisterScript_chkShared_OnClick()
        {
        }

        /**
        <summary>
        Page_Load function
        </summary>
        */
        protected void Page_Load(object sender, System.EventArgs e)
        {
            errorMessage.Text = "";
            RegisterScript_chkShared_OnClick();
            if (!Page.IsPostBack)
            {
                // A PrinterID of zero or less sends the user straight back, before any lookup.
                if (PrinterID > 0)
                {
                    getCustomFromDB();
                    // DataBind runs only on the first load so posted-back edits are not
                    // overwritten.
                    Page.DataBind();
                }
                else
                {
                    returnCaller();
                }
            }
        }

        /**
        <summary>
        Page_Init function
        </summary>
        */
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        /**
        <summary>
        Required method for Designer support - do not modify
        the contents of this method with the code editor.
        </summary>
        */
        private void InitializeComponent()
        {
        }
    }
}
