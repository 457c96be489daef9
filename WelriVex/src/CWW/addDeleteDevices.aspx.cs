using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.Logging;
using System.Collections.Generic;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	/// <summary>
	/// Lists printers from a chosen source group that are not yet in the target group, and adds the
	/// selected ones. For the no-IP-address group, printers that pass the ADR check are logged and
	/// can be submitted for automatic registration.
	/// </summary>
	public class addDeleteDevices : Obrefen.CWW.CWWBasePage
	{
        #region -- Variables --
        #endregion

        #region -- UI Stuff --

        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSelectGroup;
        protected System.Web.UI.WebControls.DropDownList ddlSourceGroup;
        protected TableControl printerList;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
        protected System.Web.UI.WebControls.CustomValidator noPrinter;
        #endregion
        
        #region -- Events --
        public addDeleteDevices()
		{
			this.Page.Init += new System.EventHandler(this.Page_Init);
		}

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Back_Caller();
        }
        #endregion

        #region -- Private Methods --
        /// <summary>
        /// calls the caller function
        /// </summary>
        protected void Back_Caller()
        {
            string url;
            url = Request.QueryString["redir"];

            // Any redirect target that is not local is replaced with the group 3 display.
            if (!IsLocalUrl(url))
            {
                url = "~/Devices/Printers/displayGroup.aspx?groupID=3";
            }

            // The default URL already has a query string, so "&" is correct there. A "redir"
            // target with no "?" would end up malformed.
            if (!GS.CWWPro)
            {
                url += "&reloadLeft=true";
            }

            Response.Redirect(url);
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
            {
                return false;
            }
            string trimmed = url.Trim();
            if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
            {
                return false;
            }
            Uri parsed;
            return Uri.TryCreate(trimmed, UriKind.Relative, out parsed);
        }

        /// <summary>
        /// Calls the db to add printer to the appriopiate group
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        protected void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Only "Add" changes group membership. With any other action, the loop below writes
            // nothing to the group.
            bool add = Request.QueryString["action"].Equals("Add");
            string returnValues = printerList.SelectedPrinterIDs;
            string[] selectedPrinterIDs = null;

            if ((returnValues != null) && (returnValues.Length > 0))
            {
                selectedPrinterIDs = returnValues.Split(',');
            }

            int groupID = int.Parse(Request.QueryString["groupID"]);

            // An empty selection marks the validator invalid and keeps the user on the page.
            if ((selectedPrinterIDs == null) || ((selectedPrinterIDs != null) && (selectedPrinterIDs.Length == 0)))
            {
                noPrinter.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE3"), IconType.none);
                noPrinter.IsValid = false;
                return;
            }

            noPrinter.IsValid = true;
            // The no-IP-address group needs the ADR check. Printers that fail it are skipped
            // completely, both for the add and for registration.
            bool validationNoAddress = (groupID == (int)GroupIDType.noIPAddress);

            Metering metering = new Metering(GS);
            GroupDB gd = new GroupDB(GS.Dsn);
            int printerID;

            ArrayList printersToSubmitADR = new ArrayList();

            for (int i = 0; i < (selectedPrinterIDs.Length); i++)
            {
                printerID = System.Convert.ToInt32(selectedPrinterIDs[i]);

                if (validationNoAddress)
                {
                    if (!metering.PrinterPassesADRRequirements(printerID))
                    {
                        continue;
                    }
                    if (add) { printersToSubmitADR.Add(selectedPrinterIDs[i]); }
                }
                
                if (add)
                {
                    gd.addGroupDevice(groupID, printerID);

                    if (validationNoAddress)
                    {
                        metering.CheckDeRegTableForAddedPrinter(printerID);
                    }
                    // One action log entry is written for each added printer.
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", "SDE_ADD_GROUP_OPERATION", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                }
            }

            // log transaction information
            TransactionLog.Category cat = TransactionLog.Category.Discovery;
            TransactionLog.Severity sev = TransactionLog.Severity.Summary;
            Int32 numPrinters;
            DeviceDB pdb = new DeviceDB(GS.Dsn);

            // Each printer that qualified gets a transaction entry, created by the AMRTransaction
            // constructor. The reader is always disposed, even if reading throws.
            if ((validationNoAddress) && (printersToSubmitADR.Count > 0))
            {
                string[] p = new string[printersToSubmitADR.Count];
                printersToSubmitADR.CopyTo(p);
                IDataReader idr;

                for (int i = 0; i < p.Length; i++)
                {
                    numPrinters = System.Convert.ToInt32(p[i]);
                    idr = pdb.getDeviceByPrinterID(numPrinters);
                    try
                    {
                        if (idr.Read())
                        {
                            string sn, dn, ai, m, l, ia, ipxAdd;
                            sn = Common.getDBStringEmpty(idr, "p_serialNumber");
                            dn = Common.getDBStringEmpty(idr, "p_dnsName");
                            ai = Common.getDBStringEmpty(idr, "p_ipAddress");
                            m = Common.getDBStringEmpty(idr, "p_model");
                            l = Common.getDBStringEmpty(idr, "p_location");
                            ia = Common.getDBStringEmpty(idr, "p_ipxNetwork");
                            ipxAdd = Common.getDBStringEmpty(idr, "p_ipxAddress");

                            AMRTransaction tmpTransaction = new AMRTransaction(
                                GS,
                                LangID,
                                sev,
                                cat,
                                "SDE_PRINTER_ADDED_AUTOMATIC",
                                null,
                                getRemoteUserAddress(),
                                getRemoteUserID(),
                                sn,
                                dn,
                                ai,
                                ia,
                                ipxAdd,
                                m,
                                l);

                        }
                    }
                    finally
                    {
                        if (idr != null) { idr.Dispose(); }
                    }
                }

                // Registration is only started when the automatic registration setting is on. The
                // submission runs asynchronously and the redirect does not wait for it.
                if (GS.gs_automaticRegistration)
                {
                    int dbgrp = 0;
                    metering.LaunchSubmitPrintersForRegistrationAsync(
                        p, 
                        getRemoteUserAddress(),
                        getRemoteUserID(),
                        ref dbgrp,
                        "AddToGroupADR");
                }
            }
            Back_Caller();
        }

        /// <summary>
        /// Validates that the parameters used to build the page
        /// </summary>
        /// <returns> whether they passed validation or not </returns>
        private bool validParameter()
        {
            bool returnVal = true;

            if (Request.QueryString["redir"] != null &&
                Request.QueryString["groupID"] != null && Request.QueryString["action"] != null)
            {
                int groupID = 0;
                // When parsing fails, groupID stays 0, and that is also refused by the range check
                // below.
                try { groupID = System.Convert.ToInt16(Request.QueryString["groupID"]); }
                catch (System.InvalidCastException) { returnVal = false; }
                catch (System.FormatException) { returnVal = false; }
                catch (System.OverflowException) { returnVal = false; }

                if (groupID <= 24 && groupID != (int)GroupIDType.Extra && groupID != (int)GroupIDType.noIPAddress)
                    returnVal = false;
            }
            else
            {
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// Sets the page title and text based on whether the "operation" is to add or delete
        /// text gets updated
        /// </summary>
        private void Setup_PageTitle()
        {
            string group = CompleteGroupName;
            string title = "";

            if (Request.QueryString["action"].Equals("Add"))
            {
                title = LangObject.getString(LangID , "SDE_ADD_PRINTERS");
                this.btnAdd.Text = LangObject.getString(LangID , "SDE_ADD");
                this.printerList.TableTitle = LangObject.getString(LangID , "SDE_SELECT_PRINTERS_ADD");
            }
            else
            {
                title = LangObject.getString(LangID , "SDE_DELETE_PRINTERS") + ":";
                this.btnAdd.Text = LangObject.getString(LangID, "SDE_DELETE");
                this.printerList.TableTitle = LangObject.getString(LangID, "SDE_SELECT_PRINTERS_DELETE");
            }

       
            // The group name is HTML-encoded because it goes into the page title.
            title += " " + Server.HtmlEncode(group);
            MasterPage.Title = title;
            ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)this.btnCancel).Text = LangObject.getString(LangID, "SDE_CANCEL");

            // setup the display parameters for displayGridRight
            printerList.SortOption = true;
            printerList.CheckBoxOption = true;
            printerList.DetailsOption = true;
            printerList.EditOption = true;
            printerList.WebPageOption = true;
            printerList.Mode = GridModes.Standard;

            int groupID = int.Parse(Request.QueryString["groupID"]);
            //enhanced_auto :: add a footnote to the printerList to signify that only network printers are shown

            if ((GS.ADR) && (groupID == (int)GroupIDType.noIPAddress))
            {
                printerList.FootNote = "SDE_ONLY_PRINTERS_NETWORK";
            }
        }
        #endregion
        #region -- Event Handlers --

        /// <summary>
        /// Called when the page is loaded. Sets up the TableControl displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // On first load the printer list shows all groups. On a postback it shows the group
            // selected in the dropdown.
            if (!Page.IsPostBack)
            {
                if (validParameter())
                {
                    Setup_PageTitle();
                    LoadSourceGroupList();

                    if (Request.QueryString["action"].Equals("Add"))
                    {
                        printerList.GroupIDToDisplay = ((int)GroupIDType.All).ToString();
                    }
                }
                else
                {
                    Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=3&reloadLeft=true");
                }
            }
            else
            {
                if(Request.QueryString["action"].Equals("Add"))
                    printerList.GroupIDToDisplay = ddlSourceGroup.Items[ddlSourceGroup.SelectedIndex].Value;
            }

            // Request.QueryString.ToString() might contains invalid xss character. It should be replaced, but it should still work until a browser is acting really awkwardly.
            printerList.ReturnURL = "~/Devices/Printers/addDeleteDevices.aspx?&" + Request.QueryString.ToString();

            int sqlGroupID;
            int.TryParse(GroupID, out sqlGroupID);
            // The group ID is parsed to an int before it is joined into the SQL text, so only a
            // number can be embedded. If parsing fails, the value is 0.
            printerList.AdditionalSql = " printer.p_printerID NOT IN (select pg_printerID from printerGroup with(NOLOCK) where pg_groupID=" + sqlGroupID + ") ";
        }

        /// <summary>
        /// Pulls all the groups and adds them to the Dropdown list
        /// </summary>
		private void LoadSourceGroupList()
		{
			this.ddlSourceGroup.Items.Clear();

            string groupName;

			// All groups
            int groupID = (int)GroupIDType.parent;
            for (; groupID <= 4; ++groupID)
            {
                groupName = Common.getGroupName(LangObject, LangID, groupID, true, GS);
                this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupID.ToString()));
            }

            // if is XDM, add the customer groups
            if (this.CWWPro)
            {
                groupID = (int)GroupIDType.Customer6;
                for (; groupID <= (int)GroupIDType.Customer10; ++groupID)
                {
                    groupName = Common.getGroupName(LangObject, LangID, groupID, true, GS);
                    this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupID.ToString()));
                }
            }

            // Missing Model and Serial number group
            // but not when we are adding to missing market address or synchronizing automatic metering
            if (((int)GroupIDType.noModelAndSerialNumber != System.Convert.ToInt32(GroupID))
                    && (GS.gs_automaticMeteringMode != (int)Obrefen.CWW.CWWLib.enumAMRMode.Enabled))
            {
                groupID = (int)GroupIDType.noModelAndSerialNumber;
                groupName = Common.getGroupName(LangObject, LangID, groupID, true, GS);
                this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupID.ToString()));
            }

            // Fleets
            for (groupID = (int)GroupIDType.Fleet1; groupID <= (int)GroupIDType.Fleet8; ++groupID)
            {
                groupName = Common.getGroupName(LangObject, LangID, groupID, true, GS);
                this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupID.ToString()));
            }

            // Deleted printers group
            int groupVal = (int)GroupIDType.Deleted;
            groupName = Common.getGroupName(LangObject, LangID, groupVal, true, GS);
            this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupVal.ToString()));

            // Other groups in the hierarchy
            ArrayList Names = new ArrayList();
			ArrayList IDs = new ArrayList();
			int rootID = 0;
			GetOrderedGroupHierarchy(ref Names, ref IDs, ref rootID, false, GS.gs_maxGroupLevels);

			if (Names.Count != 0)
			{
				for (int index = 0; index < Names.Count; index++)
				{
					groupName = (string)Names[index];
					groupVal = (int)IDs[index];

					if (groupVal != System.Convert.ToInt32(this.GroupID))
					{
						this.ddlSourceGroup.Items.Add(new ListItem(groupName, groupVal.ToString()));
					}
				}
			}

            // The default selection is the third item, found by position. Changing the order of
            // the built-in groups changes which group is selected by default.
            this.ddlSourceGroup.SelectedIndex = 2;
		}
                
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        #endregion

        #region -- Web Forms Designer Generated Code --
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
