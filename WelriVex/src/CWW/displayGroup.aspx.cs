using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

using System.DirectoryServices.AccountManagement;
using System.Collections.Generic;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    /// <summary>
    /// Lists the printers of one device group and shows background job progress and group help
    /// text; with group level permissions on, non administrators only see groups mapped to their
    /// directory groups.
    /// </summary>
    public class displayGroup : CWWBasePage
    {
        #region Private Declarations

        protected MasterPageCollapseTitleMainFrame m;
        protected System.Web.UI.WebControls.Table tblError;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelMessage;
        protected uc_actions_generic uc_actions1;
        protected uc_actions_generic uc_actions_amr;
        protected Obrefen.Gardetra.WidgetsServerControls.Subsection ssComment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slComment;
        protected System.Web.UI.WebControls.Label selectedPrinterList;
        protected TableControl printerList;
        string sAllDomainGroups = "";
        string sDomainName = "";
        List<int> groups = new List<int>();
        #endregion

        #region Constructors
        public displayGroup()
        {
            // Page_Init is attached in the constructor so uc_actions1 gets its refresh handler
            // before the page's own load events run.
            Page.Init += new System.EventHandler(Page_Init);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Turns the comma separated selected printer IDs into a plus separated string, e.g.
        /// "4,7,9" becomes "4+7+9", escapes it, and also stores it in selectedPrinterList as a side
        /// effect of the getter.
        /// </summary>
        public string selectedPrinters
        {
            get
            {
                string tempString = "";
                if (printerList.SelectedPrinterIDs != null)
                {
                    string[] tempPrinters = printerList.SelectedPrinterIDs.Split(',');
                    for (int i = 0; i < tempPrinters.Length; ++i)
                    {
                        if (tempString.Length > 0)
                        {
                            tempString = tempString + "+" + tempPrinters[i];
                        }
                        else
                        {
                            tempString = tempString + tempPrinters[i];
                        }
                    }
                }
                // Escape is applied after joining, so the plus signs are escaped along with the
                // IDs.
                selectedPrinterList.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(tempString);
                return selectedPrinterList.Text;
            }

        }
        #endregion  //#Public Properties

        #region Private Methods

        // DetermineDisplayMessage()
        // This routine determines if there is a message to display,
        // and sets tblError.Visible accordingly.
        //
        // Today, messages can include adding a printer to a group
        // or copying printers. In the future,
        // other messages might be included (e.g. printer is
        // being registered or processed).

        void DetermineDisplayMessage()
        {
            string errorText = "";


            // Each name identifies a background worker; copy runs with or without ADR count as the
            // same copy in progress for messaging.
            bool copyInProgress = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsNoADR");
            bool copyWithADRInProgress = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsInclADR");
            bool copyAnyInProgress = copyInProgress || copyWithADRInProgress;
            bool addInProgress = GS.asyncWorkerObject.instanceAlreadyRunning("AddToGroupADR");
            bool pollInProgress = GS.asyncWorkerObject.instanceAlreadyRunning("BillSvrPoll");
            bool registrationInProgress = GS.asyncWorkerObject.instanceAlreadyRunning("AMRManualDeviceReg");

            // With no job running the method returns before touching tblError, so an error or
            // status message set earlier in the request stays as it was.
            if (!copyAnyInProgress && !addInProgress && !registrationInProgress && !pollInProgress)
            {   // nothing to display... so exit
                return;
            }

            if (copyAnyInProgress == true)
                errorText += genErrorText(LangObject.getString(LangID, "SDE_COPY_GROUPS_PROGRESS"),
                                                IconType.INFO);
            if (addInProgress == true)
                errorText += genErrorText(LangObject.getString(LangID, "SDE_ADD_GROUP_PROGRESS"),
                                                IconType.INFO);


            // Registration and billing server poll messages, and the note that meter reading waits
            // during copy or add, only appear when ADR is on and the metering mode is not
            // Disabled.
            if (GS.ADR == true && GS.gs_automaticMeteringMode != (int)enumAMRMode.Disabled)
            {
                if (registrationInProgress == true)
                    errorText += genErrorText(LangObject.getString(LangID, "SDE_PRINTER_REGISTRATION_PROGRESS"),
                                                    IconType.INFO);
                if (pollInProgress == true)
                    errorText += genErrorText(LangObject.getString(LangID, "SDE_OBREFEN_SERVER_COMMUNICATION1"),
                                                    IconType.INFO);

                if ((copyAnyInProgress) || (addInProgress))
                    errorText += string.Format("<table>" +
                        "<tr>" +
                        "<td width=\"22\" valign=\"top\" align=left cellspacing=0 cellpadding=0 border=0>" +
                        "&nbsp;" +
                        "</td>" +
                        "<td valign=top align=left class=\"data\">" +
                        "<b>" +
                        "{0}" +
                        "</b>" +
                        "</td>" +
                        "</tr>" +
                    "</table>", LangObject.getString(LangID, "SDE_COPYINGADDING_AUTOMATIC_METER")) +
                    "<br>";
            }

            this.tblError.Visible = true;
            this.labelMessage.Text = errorText;
        }


        /// <summary>
        /// Setup the Page title and printer list table on this page
        /// </summary>
        private void Setup_PageTitle()
        {
            //CustomLabs brownfield
            if ((System.Convert.ToInt32(GroupID) == System.Convert.ToInt32(GroupIDType.CLDBAllDevices)) ||
                (System.Convert.ToInt32(GroupID) == System.Convert.ToInt32(GroupIDType.CLExceptionsMonitored)) ||
                (System.Convert.ToInt32(GroupID) == System.Convert.ToInt32(GroupIDType.CLNonMonitored)) ||
                (System.Convert.ToInt32(GroupID) == System.Convert.ToInt32(GroupIDType.CLServiceCallOpen)))
            {
                // The four CL group IDs show the title "All" instead of a stored group name.
                this.m.Title = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode("All");
            }
            else
            {
                this.m.Title = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode(CompleteGroupName);
            }
            this.printerList.TableTitle = LangObject.getString(LangID, "SDE_PRINTERS");
            this.printerList.SortOption = true;
            this.printerList.CheckBoxOption = true;
            this.printerList.DetailsOption = true;
            this.printerList.WebPageOption = true;
            this.printerList.RemoteConsoleOption = true;
            this.printerList.EditOption = true;
            this.printerList.Mode = GridModes.PRINTER;
            this.printerList.Visible = true;
            this.uc_actions1.Visible = true;
            this.ssComment.Visible = true;

            // The permission filter applies only when group level permissions are enabled and the
            // user is not an administrator.
            if ((GS.gs_GroupLevelPermissions) && (!Common.IsAdministrator(LangObject, LangID, false)))
            {
                // Get User's LDAP Groups
                Group objGroup = new Group(GS);

                // Domain groups are looked up once per page instance; getMemberDomainGroups also
                // caches them in the session.
                if (sAllDomainGroups == "")
                {
                    sAllDomainGroups = getMemberDomainGroups();
                }
                
                // IDs below 100 and from 100 up are checked against separate ID lists, picked by
                // the boolean passed to getDomainGroupIds.
                if (System.Convert.ToInt32(GroupID) < 100)
                    groups = objGroup.getDomainGroupIds(true, sAllDomainGroups, sDomainName);
                else
                    groups = objGroup.getDomainGroupIds(false, sAllDomainGroups, sDomainName);
            

                if (groups.Contains( Convert.ToInt32(this.GroupID))==false)
                {
                    // a user without permission for all devices gets the first of the available group IDs
                    if (System.Convert.ToInt32(GroupID) == 3 && groups.Count > 0)
                    {
                        if (groups.Count > 0 && groups.Contains(3) == false)
                        {
                            GroupID = groups[0].ToString();
                            this.m.Title = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode(CompleteGroupName);
                        }
                    }
                    else
                    {
                        // For any other group the list and actions are hidden and an access
                        // message replaces the content.
                        this.printerList.Visible = false;
                        this.uc_actions1.Visible = false;
                        this.tblError.Visible = true;
                        this.ssComment.Visible = false;
                        this.labelMessage.Text = genErrorText(getString("SDE_DONT_HAVE_ACCESS"), IconType.NOK);
                    }
                }
            }
            // Runs after the access check, so a running job message can overwrite the no access
            // message in labelMessage.
            DetermineDisplayMessage();
        }

        // retrieve the Domain Group of the Member who has logged in
        private string getMemberDomainGroups()
        {
			string tmpDomainGroups = "";

            if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["MemberDomainGroups"]) != null)
            {
                tmpDomainGroups = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["MemberDomainGroups"]);
                sDomainName = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["DomainName"]);
            }
            else
            {
            // Normalises AUTH_USER to DOMAIN/user; the user part after the first separator is
            // searched in each known domain.
            string sLogInUser = Context.Request.ServerVariables["AUTH_USER"].Replace("//", "/").Replace(@"\", "/").Replace(@"\\", "/");

            Dictionary<string, string>EPDomains = DomainGroups.GetDomainsAD();
            string sUserId = "";

            String[] Sp = sLogInUser.Split('/');
            // With no separator sUserId stays empty, and the per domain lookup then runs with an
            // empty identity.
            if (Sp.Length > 1) sUserId = Sp[1];
            foreach (KeyValuePair<string, string> domains in EPDomains )
            {
                PrincipalContext context;
                UserPrincipal u;
                try
                {
                    // Domains that cannot be reached, or that fail the lookup in any of the listed
                    // ways, are logged and skipped so the next domain is still tried.
                    context = new PrincipalContext(ContextType.Domain, domains.Key);
                    u = UserPrincipal.FindByIdentity(context, sUserId);
                }
                catch (ArgumentException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (System.Runtime.InteropServices.COMException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (System.InvalidCastException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (PrincipalServerDownException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (MultipleMatchesException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (NoMatchingPrincipalException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (PasswordException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (PrincipalExistsException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                catch (PrincipalOperationException e)
                {

                    ErrorLog.getInstance().logInfo(e.Message);
                    continue;
                }

                if (u != null)
                {
                    string tmpSLogInUser = System.Convert.ToString(u.Sid.Translate(typeof(System.Security.Principal.NTAccount)));

                    // A domain only counts when the found account maps back to exactly the
                    // AUTH_USER name; this stops a same named user in another domain from
                    // supplying the groups.
                    if (Context.Request.ServerVariables["AUTH_USER"] == tmpSLogInUser)
                    {
                        foreach (Principal result in u.GetGroups(context))
                        {
                            tmpDomainGroups = tmpDomainGroups + result.Name + ",";
                        }

                        // Strips the trailing comma, e.g. "A,B," becomes "A,B".
                        if (tmpDomainGroups.Length > 0)
                            tmpDomainGroups = tmpDomainGroups.Remove(tmpDomainGroups.Length - 1, 1);
                        sDomainName = domains.Key;
						// Both values are cached only after a match. If no domain matches, the
						// lookup is run again on every request and an empty string is returned.
						Session["MemberDomainGroups"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(tmpDomainGroups);
						Session["DomainName"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(sDomainName);
                        break;
					}
                }
            }
			}
            return tmpDomainGroups;
        }

        #endregion

        #region Event_Handlers


        protected void Page_Load(object sender, System.EventArgs e)
        {

            int group;
            // A GroupID or GroupFilter that cannot be read or converted counts as -1 and sends the
            // user home.
            try
            {
                group = System.Convert.ToInt32(this.GroupID);
                var groupFilter = this.GroupFilter;
            }
            catch
            {
                group = -1;
            }
            if (-1 == group) Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));

            // The ADR compliant group only exists when ADR is on and the metering mode is not
            // Disabled.
            if(
                ((GS.ADR == false || GS.gs_automaticMeteringMode == (int)enumAMRMode.Disabled)
                 && group == (int)GroupIDType.PrintersCompliantForADR))
             {
                 Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
             }

            if (CWWPro)
            {
                // if invalid group, send user to home
                if ((group < 1) || (group > 24))
                {
                    if (group < 100) Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
                
            }
            else
            {
                if ((group < 1) || (group > 24))
                {
                    if (group < 100) Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }

            // Validate the group id from the QueryString.
            GroupDB groupDB = new GroupDB(this.Dsn);

            // CL groups have no stored name, so only other IDs are checked in the database; an
            // unknown ID falls back to the default group and reloads the left tree.
            if ((group != (int)GroupIDType.CLDBAllDevices) &&
                (group != (int)GroupIDType.CLExceptionsMonitored) &&
                (group != (int)GroupIDType.CLNonMonitored) &&
                (group != (int)GroupIDType.CLServiceCallOpen))
            {
                string groupName = groupDB.getGroupNameByID(group);
                if ((groupName == null) || (groupName.Length <= 0))
                {
                    Response.Redirect(this.Page.ResolveUrl(string.Format("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID={0}", ((int)GroupIDType.Default))));
                }
            }

            if (Request.QueryString["DisplayManagesStatusMessage"] != null)
            {
                this.tblError.Visible = true;
                this.labelMessage.Text = genErrorText(getString("SDE_SELECTED_DEVICES_STATUS"), IconType.INFO);
            }

            if (this.Page.IsPostBack == false)
            {   // Auto refresh
                this.m.MetaContent = GetTableAutoRefreshString();
                //CustomLabs brownfield 
                this.m.SelectedLeftNodeData = "group" + GroupID;

            }
            else
            {   // Postback
                this.uc_actions1.SelectedPrinters = this.printerList.SelectedPrinterIDs;
                // On postback with nothing selected, a leftover info message is cleared before
                // Setup_PageTitle may set a new one.
                if ((this.printerList.SelectedPrinterIDs == "") &&
                    (this.labelMessage.Text != ""))
                {   // Clear an existing info message if no printers are selected
                    this.labelMessage.Text = "";
                }
                this.uc_actions1.SelectedQueues = this.printerList.SelectedQueueIDs;
            }
            Setup_PageTitle();
            this.slComment.Text = "";


            // Set specific pages comment text
            if ((this.GroupID != null) && (this.GroupID.Length > 0))
            {
                // All devices
                if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.Default))
                {
                    int printerCount = new DeviceDB(GS.Dsn).getPrinterCount();
                    int queueCount = new QueueDB(GS.Dsn).getQueueCount();

                    // A negative count from getPrinterCount is shown as 0.
                    if (printerCount < 0) printerCount = 0;

                    // Get the server name of the first server in alphabetical order
                    int fServerId = new ComputersDB(GS.Dsn).getFirstServerIDByOrderedServerName();

                    StringBuilder sbComment = new StringBuilder();
                    // printer count
                    sbComment.Append(LangObject.getString(LangID, "SDE_PRINTERS_DATABASE")).Append(": ");
                    sbComment.Append(printerCount.ToString()).Append(".  ");
                    // The quick config link carries a return URL back to this group, URL encoded
                    // so its own query string stays intact.
                    string referenceString = string.Format("{0}?returnUrl={1}",
                        Page.ResolveUrl(Common.GetQuickConfigURL(GS)),
                        Server.UrlEncode(string.Format("~/Devices/Printers/displayGroup.aspx?groupID={0}", GroupID)));

                    // The %s placeholder in the decoded language string is replaced by the link
                    // target.
                    sbComment.Append(MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(LangObject.getString(LangID, "SDE_IF_PRINTER_NOT")).Replace("%s", referenceString));
                    sbComment.Append("<br>");
                    this.slComment.Text = sbComment.ToString();
                }
                // Unconfigured printers
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.ManualUnconfiguredPrinters))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_DEVICES_NOT_BEING");
                }
                // New printers
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.NewDevices))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_DEVICES_CURRENTLY_BEING");
                }
                // Updated printers
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.UpdatedDevices))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_ALL_PRINTERS_ERROR");
                }
                // Last Discovered printers
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.Discovered))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_DISCOVERY_AUTOMATICALLY_ADDS");
                }
                // Found, not configured printers
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.ManualPrinters))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_UNCONFIGURED_PRINTERS_DO");
                }
                // Unmanaged
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithWrongClientSetting))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_NONE1");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithNoCounters))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE1");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithNoRecentSNMPReply))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE2");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithNoRecentJobLogPollReply))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE3");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithMultipleRecentJobLogPollReply))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE5");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithStatusLongerThan))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersWithJobLocationLongerThan))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE4");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersNotCompliantForADR))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_PRINTERS");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.PrintersCompliantForADR))
                {
                    // show counter out of date message
                    this.uc_actions_amr.Visible = true;

                    // the printer count is used instead of the sum of printers and queues.
                    int printerCount = new DeviceDB(GS.Dsn).getPrinterCount();

                    this.slComment.Text = LangObject.getString(LangID, "SDE_PRINTERS_DATABASE") + ": " +
                            printerCount.ToString() + ".  " +
                            MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(LangObject.getString(LangID, "SDE_IF_PRINTER_NOT")).Replace("%s", Page.ResolveUrl(Common.GetQuickConfigURL(GS))) +
                            "<br><br>";
                    // Without a services URL the meter read label is plain text; otherwise it is a
                    // link opened in a new tab.
                    if (Common.emptyIfNull(GS.gs_ObrefenServicesURL).Length <= 0)
                    {
                        this.slComment.Text += LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s", LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1"));
                    }
                    else
                    {
                        this.slComment.Text += LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s", "<a href=" + validateURL(GS.gs_ObrefenServicesURL.ToString()) + " target=\"_BLANK\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1") + "</a>");
                    }
                    this.slComment.Text += "<BR><BR>" + LangObject.getString(LangID, "SDE_IF_PCT_REGISTRATION") + "  " + LangObject.getString(LangID, "SDE_TO_RESUME_PCT");
                }

                    //CustomLabs Brownfield comments
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.CLServiceCallOpen))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_ALL");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.CLDBAllDevices))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_ALL");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.CLNonMonitored))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_ALL");
                }
                else if (System.Convert.ToInt32(this.GroupID) == System.Convert.ToInt32(GroupIDType.CLExceptionsMonitored))
                {
                    this.slComment.Text = LangObject.getString(LangID, "SDE_ALL");

                }

                else
                {
                    // Other groups show their stored comment, HTML encoded first and then given
                    // line breaks, so the comment text cannot inject markup.
                    using (IDataReader r = new GroupDB(GS.Dsn).getGroupByGroupID(System.Convert.ToInt32(this.GroupID)))
                    {
                        if (r.Read())
                        {
                            this.slComment.Text = Server.HtmlEncode(getDBString(r, "g_comment")).Replace("\r\n", "<BR>");
                        }
                    }
                }
            }

            // The comment section is hidden whenever no text was set.
            if (this.slComment.Text == "")
            {
                ssComment.Visible = false;
            }

            // NoCache keeps browsers from showing stale printer lists and job progress.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        /// <summary>
        /// Put user focus into the search box
        /// </summary>
        public void SetFocusJS()
        {
            // Set focus into the search textbox
            string js = "\r\n\t\t\t\t<script language='javascript'>\r\n\t\t\t\t\twindow.onload = function()\r\n\t\t\t\t\t{\r\n\t\t\t\t\t\tdocument.frmDeviceList.printerList_search_findTextBox.focus();\r\n\t\t\t\t\t}\r\n\t\t\t\t</script>\r\n\t\t\t\t";
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "OperationNotification", js);
        }
        #endregion


        #region Initialize

        protected void Page_Init(object sender, System.EventArgs e)
        {
            //register the function for implement for RefreshTableControl event
            uc_actions1.tcRefreshEvent += new ReFreshTableControl(printerList.RefreshTableControl);
            InitializeComponent();			
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
        #endregion
    }
}
