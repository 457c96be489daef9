namespace Obrefen.CWW 
{
	using System;
	using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;

    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.Scheduler;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.CWWLib.Services;

    /// <summary>
    /// UI Code for "Group Information" page.
    /// </summary>
	public class groupInfo : Obrefen.CWW.CWWBasePage 
    {
        /// <summary>
        /// Different functional modes for this page
        /// </summary>
        public enum enumFunctionModes
        {
            /// <summary>
            /// Used to retrieve a group's status settings
            /// </summary>
            Status = 0,
            /// <summary>
            /// Used to retrieve a group's statistics settings
            /// </summary>
            Statistics = 1,
            /// <summary>
            /// Used to retrieve a group's location synchronization settings
            /// </summary>
            LocSync = 2,
            /// <summary>
            /// Used to retrieve a group's Asset Manager settings
            /// </summary>
            AssetManager = 3,
            /// <summary>
            /// Used to retrieve a group's Asset Manager event export settings
            /// </summary>
            AssetManagerEvent = 4,
            /// <summary>
            /// Used to retrieve a group's communication settings
            /// </summary>
            Communication = 5,

            /// <summary>
            /// Used to retrieve a group's audit log settings
            /// </summary>
            AuditLog = 6, 
        }

        #region Web Controls
        protected MasterPageTitleMainFrame MasterPage;
		protected StyledButton tbtnCfgGrp;
		protected StyledLabel lblGroupName;
		protected StyledHyperLink hyperlinkOwnerURL;
		protected StyledHyperLink lblOwnerEmail;
		protected StyledLabel lblOwnerLocation;
		protected StyledLabel lblOwnerPhone;
		protected StyledLabel lblOwnerComment;
        protected StyledLabel lblCommSelection;
        protected StyledLabel lblCommSettings;
        protected System.Web.UI.WebControls.Image Image30;
		protected StyledLabel lblStatusSelection;
		protected StyledLabel lblStatusSchedule;
        protected System.Web.UI.WebControls.TableRow trPrinterExtendedDataSeparator;
        protected System.Web.UI.WebControls.Image Image300;
        protected System.Web.UI.WebControls.TableRow trPrinterExtendedDataHeader;
        protected System.Web.UI.WebControls.TableRow trPrinterExtendedDataData;
        protected StyledLabel lblPrinterExtendedDataSelection;
        protected StyledLabel lblPrinterExtendedDataSchedule;
        protected System.Web.UI.WebControls.TableRow tr_extendedsecurity_divider;
        protected System.Web.UI.WebControls.TableRow tr_extended_security_retrieval;
        protected System.Web.UI.WebControls.TableRow tr_extended_security_selection_and_schedule;
        protected StyledLabel lblExtendedSecuritySelection;
        protected StyledLabel lblExtendedSecuritySchedule;
        protected System.Web.UI.WebControls.TableRow tr_audit_log_divider;
        protected System.Web.UI.WebControls.TableRow tr_audit_log_retrieval;
        protected System.Web.UI.WebControls.TableRow tr_audit_log_selection_and_schedule;
        protected StyledLabel lblAuditLogSelection;
        protected StyledLabel lblAuditLogSchedule;
        protected System.Web.UI.WebControls.TableRow tr_statistics_divider;
        protected System.Web.UI.WebControls.TableRow tr_statistics_retrieval;
        protected System.Web.UI.WebControls.TableRow tr_statistics_selection_and_schedule;
        protected StyledLabel lblStatisticsSelection;
        protected StyledLabel lblStatisticsSchedule;
        protected System.Web.UI.WebControls.TableRow tr_assetMgr_divider;
        protected System.Web.UI.WebControls.TableRow tr_assetMgrScheduled;
        protected System.Web.UI.WebControls.TableRow tr_assetMgrSched_selection_and_schedule;
        protected StyledLabel lblAssetMgrSchedSelection;
        protected StyledLabel lblAssetMgrSchedValue;
        protected System.Web.UI.WebControls.TableRow tr_assetMgrEvent;
        protected System.Web.UI.WebControls.TableRow tr_assetMgrEvent_selection_and_schedule;
        protected StyledLabel lblAssetMgrEventSelection;
        protected StyledLabel lblAssetMgrEventValue;
        protected System.Web.UI.WebControls.TableRow tr_location_synchronization_divider;
        protected System.Web.UI.WebControls.TableRow tr_location_synchronization;
        protected System.Web.UI.WebControls.TableRow tr_loc_sync_selection_and_schedule;
        protected StyledLabel lblLocSyncSelection;
        protected StyledLabel lblLocSyncSchedule;
        protected System.Web.UI.WebControls.CustomValidator validConfigure;
		protected StyledButton tbtnCfgFilter;
		protected System.Web.UI.WebControls.Table tblNoFilters;
        protected System.Web.UI.WebControls.TableRow tr_membership_inheritance_noexp;
        protected StyledLabel lab_membership_inheritance_noexp;
        protected System.Web.UI.WebControls.TableRow tr_membership_inheritance_separator_noexp;
		protected System.Web.UI.WebControls.Table tableConfigureExpressions;
        protected System.Web.UI.WebControls.TableRow tr_membership_inheritance;
        protected StyledLabel lab_membership_inheritance;
        protected System.Web.UI.WebControls.TableRow tr_membership_inheritance_separator;
        protected System.Web.UI.WebControls.TableRow tablerowRepeater;
        protected System.Web.UI.WebControls.Repeater ExpressionRepeater;
        protected System.Web.UI.WebControls.CustomValidator validConfigureFilter;
        protected StyledButton tbtnBack;
        #endregion

        #region Event Handlers

        /// <summary>
        /// Init is wired in the constructor so that InitializeComponent runs before Load.
        /// </summary>
        public groupInfo()
        {
            Page.Init += new System.EventHandler ( Page_Init );
        }

        /// <summary>
        /// "OnClick" event handler for 'Configure Printer Group' button. 
        /// Redirect user to 'groupInfoConfig.aspx'.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void tbtnCfgGrp_Click(object sender, System.EventArgs e)
        {
            string strUrl;
            int iGroupID;

            // ValidURL returns -1 for a missing, empty, non-numeric or out-of-range groupID. Each
            // handler then falls back to group 3.
            iGroupID = ValidURL();
            strUrl = "";
            if (-1 == iGroupID)
            {
                strUrl = "~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3);
            }
            else
            {
                // The validator is reset to valid before the check, so a failure from an earlier
                // postback does not linger.
                validConfigure.IsValid = true;
                // Configuring a group requires a reachable scheduler. On failure the validator
                // shows the error and no redirect happens.
                if (!IsSchedulerReady())
                {
                    validConfigure.ErrorMessage = (genErrorText(LangObject.getString(LangID, "SDE_CANNOT_CONFIGURE_GROUP"), IconType.Error));
                    validConfigure.IsValid = false;
                    return;
                }

                strUrl = "AccessControl/groupInfoConfig.aspx?groupID=" + iGroupID.ToString();
                // -2 from the parent lookup sends the user back to group 3. -1 means there is no
                // parent, so no par parameter is added. Any other value is passed as par.
                int parentGroupID = new GroupDB(GS.Dsn).getParentGroupIDbyGroupID(iGroupID);
                if (parentGroupID == -2)
                {
                    strUrl = "~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3);
                }
                else if (parentGroupID != -1)
                {
                    strUrl = strUrl + "&par=" + parentGroupID.ToString();
                }
            }

            Response.Redirect(strUrl);
        }

        /// <summary>
        /// Check if the scheduler is ready
        /// </summary>
        /// <returns>True if ready</returns>
        public bool IsSchedulerReady()
        {
            // The probe on the "Import" event only tests that the scheduler store answers. Its
            // result is ignored, and any of the listed exceptions counts as not ready.
            BradaVia scheduler = null;

            scheduler = getScheduler();
            if (scheduler == null)
            {
                return false;
            }

            try
            {
                scheduler.EventExists("Import");
            }
            catch (SqlException)
            {
                return false;
            }
            catch (SqlNullValueException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (NotImplementedException)
            {
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// "OnClick" event handler for "Configure Group Filter" button. 
        /// Redirect user to "groupFilter.aspx".
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		protected void tbtnCfgFilter_Click(object sender, System.EventArgs e)
		{
            string strUrl;
            int iGroupID;

            iGroupID = ValidURL();
            strUrl = "";
            if (-1 == iGroupID)
            {
                strUrl = "~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3);
            }
            else
            {
                validConfigureFilter.IsValid = true;
                // Groups 24 and below cannot have filters. The server-side check is repeated here
                // even though Page_Load disables the button, so a forged postback still gets the
                // error.
                if ( 24 >= iGroupID ) //still cant use the default group for filtering and eng.
                {
                    validConfigureFilter.ErrorMessage = (genErrorText ( LangObject.getString ( LangID, "SDE_CANNOT_CONFIGURE_FILTER" ), IconType.Error ) );
                    validConfigureFilter.IsValid = false;
                    return;
                }

                strUrl = "groupFilter.aspx?groupID=" + iGroupID.ToString();
            }

            Response.Redirect(strUrl);
        }

        /// <summary>
        /// "OnClick" event handler for "Back" button. 
        /// Redirect user to "displayGroup.aspx".
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		protected void tbtnBack_Click(object sender, System.EventArgs e)
		{
            string strUrl;
            int iGroupID;

            strUrl = "";
            iGroupID = ValidURL();
            if (-1 == iGroupID)
            {
                strUrl = "~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3);
            }
            else
            {
                strUrl = "~/Devices/Printers/displayGroup.aspx?groupID=" + iGroupID.ToString();
            }

            Response.Redirect(strUrl);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Verify the URL and return the corresponding group ID.
        /// </summary>
        /// <returns>Group ID 
        /// -1    --- if URL contain invalid group ID
        /// otherwise --- the group ID given in the URL</returns>
		private int ValidURL()
		{
			string groupID;
			int iGroupID;

			groupID = Request.QueryString["groupID"];
			// A null or empty value is checked before conversion. Convert.ToInt32 on null would
			// return 0 and select group 0 instead of the fallback.
			if ((null == groupID) || (0 == groupID.Length))
			{
				iGroupID = -1;
			}
			else
			{
				try
				{
					// Values such as "abc" give a FormatException, and values beyond Int32 such as
					// "99999999999" give an OverflowException. Both map to -1.
					iGroupID = Convert.ToInt32(groupID);
				}
				catch (System.FormatException)
				{
					iGroupID = -1;
				}
				catch (System.OverflowException)
				{
					iGroupID = -1;
				}
			}
			return iGroupID;
		}

        /// <summary>
        /// Set and render the "Properties" section of the page.
        /// </summary>
        /// <param name="iGroupID">The group ID</param>
		private void Setup_Page_PropertiesSection(int iGroupID)
		{
			//
			// Find and display Group Name on the left side corner of this page and "Group Configuration" in the browser title
			//
            string strTitle = LangObject.getString(LangID, "SDE_GROUP_CONFIGURATION") + ": ";
			using (IDataReader dr = new GroupDB(GS.Dsn).getGroupByGroupID(iGroupID) )
			{
				// A missing reader or a missing row leaves every label at its markup default and
				// skips the rest of the section.
				if (null == dr) return;
				if (false == dr.Read()) return;

				CWWLib.enumUserSelection enumCommSelection;
                int iCommTimeout, iCommRetries;

				string strGroupName = Server.HtmlEncode(getDBString(dr, "g_groupName"));
				string OwnerName = Server.HtmlEncode(getDBString(dr, "g_ownerName"));

				string OwnerEmail = Server.HtmlEncode(getDBString(dr, "g_ownerEmail"));

				string OwnerLocation = Server.HtmlEncode(getDBString(dr, "g_ownerLocation"));
				string OwnerPhone = Server.HtmlEncode(getDBString(dr, "g_ownerPhone"));
				// The comment is HTML-encoded before line breaks are replaced. The inserted <BR>
				// tags are therefore the only live markup, and CRLF pairs become visible line
				// breaks.
				string OwnerComment = Server.HtmlEncode(getDBString(dr, "g_Comment")).Replace("\r\n", "<BR>");
                // The owner URL is not HTML-encoded here; it goes through validateURL before being
                // used as the link target.
                string OwnerUrl = getDBString(dr, "g_ownerURL"); 
                bool bIsInheriting = getDBBit(dr, "g_inheritFromParent");
                int iParentID = getDBInt32(dr, "g_parentGroupID");

				// These selections are read without null handling. A null column throws and stops
				// the page, unlike the comm and security columns that use defaults.
				CWWLib.enumUserSelection enumPollingSelection = (CWWLib.enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_pollingSelection"));
                int iPollingSettings = dr.GetInt32(dr.GetOrdinal("g_pollingSettings"));

				CWWLib.enumUserSelection enumHistoryPollingSelection = (CWWLib.enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_historySelection"));
                int iHistoryPollingSettings = dr.GetInt32(dr.GetOrdinal("g_historySettings"));

				CWWLib.enumUserSelection enumLocSync = (CWWLib.enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_locationSyncSelection"));

                int iAssetTime = dr.GetInt32(dr.GetOrdinal("g_assetMgrExportSched"));
                CWWLib.enumUserSelection enumAssetMgrEvent = (CWWLib.enumUserSelection)dr.GetInt32 ( dr.GetOrdinal ( "g_assetMgrExportEvent" ) );


                // A timeout or retry of -1 means the column was null. For USE_SYSTEM_DEFAULT these
                // values are overwritten with the discovery defaults, so -1 is only ever shown for
                // SPECIFIED.
                iCommTimeout = CWWLib.Common.getDBInt32(dr, "g_commTimeout", -1);
                iCommRetries = CWWLib.Common.getDBInt32(dr, "g_commRetries", -1);
                enumCommSelection = (CWWLib.enumUserSelection)CWWLib.Common.getDBInt32(dr, "g_commSelection", (int)CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT); 
                

                CWWLib.enumUserSelection enumExtendedSecurityPollingSelection = (CWWLib.enumUserSelection)CWWLib.Common.getDBInt32(dr, "g_extendedsecurityIntervalType", (int)CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT);
                // An interval of 0 combined with "use parent" is shown as Never, so the parent
                // lookup below is never reached for a group whose own interval is 0.
                if (CWWLib.Common.getDBInt32(dr, "g_extendedsecurityInterval", 0) == 0 && enumExtendedSecurityPollingSelection == CWWLib.enumUserSelection.USE_PARENT_GROUP)
                {
                    enumExtendedSecurityPollingSelection = CWWLib.enumUserSelection.NEVER;
                }

                CWWLib.enumUserSelection enumAuditLogPollingSelection = (CWWLib.enumUserSelection)CWWLib.Common.getDBInt32(dr, "g_auditLogIntervalType", (int)CWWLib.enumUserSelection.NEVER);
                // This applies the same downgrade as for extended security. Note that the audit
                // log type defaults to NEVER when the column is null, while extended security
                // defaults to USE_SYSTEM_DEFAULT.
                if (CWWLib.Common.getDBInt32(dr, "g_auditLogInterval", 0) == 0 && enumAuditLogPollingSelection == CWWLib.enumUserSelection.USE_PARENT_GROUP)
                {
                    enumAuditLogPollingSelection = CWWLib.enumUserSelection.NEVER;
                }

                // The system defaults are captured once and passed into every parent lookup, so
                // all sections use the same values within one request.
                int iSysDefaultPollingSettings = GS.gs_pollingSettings;
                int iSysDefaultHistorySettings = GS.gs_historySettings;


                // Group information process Starts here ...
                strTitle += Server.HtmlEncode(CompleteGroupName);

                this.MasterPage.Title = strTitle;

                // Groups 24 and below take a display name from getGroupName instead of the stored
                // name. This keeps the built-in group names consistent with the rest of the
                // console.
                if (iGroupID <= 24)
                {
                    lblGroupName.Text = getGroupName(iGroupID, false);
                }
                else
                {
                    lblGroupName.Text = strGroupName;
                }

                hyperlinkOwnerURL.Text = OwnerName;

                string urlOwnerURL = validateURL(OwnerUrl);
                if (!String.IsNullOrEmpty(urlOwnerURL) && urlOwnerURL.Contains("http"))
                {
                    urlOwnerURL = urlOwnerURL.Split(':')[1];
                }
                hyperlinkOwnerURL.NavigateUrl = urlOwnerURL ;

                // An empty email leaves the link untouched. Otherwise any existing "mailto:"
                // prefix is stripped first, so the address is never shown or linked with the
                // prefix twice.
                if (OwnerEmail.Length != 0)
                {
                    OwnerEmail = OwnerEmail.Replace("mailto:", "");
                    string strMailTo = "mailto:" + OwnerEmail;
                    lblOwnerEmail.Text = OwnerEmail;
                    lblOwnerEmail.NavigateUrl = strMailTo;
                }

                lblOwnerLocation.Text = OwnerLocation;
                lblOwnerPhone.Text = OwnerPhone;
                // The built-in groups listed here show a fixed localized description in place of
                // the stored comment. Every other group, including built-in IDs not listed, falls
                // through to the owner comment.
                if ( 1 == iGroupID ) {
                    lblOwnerComment.Text = LangObject.getString ( LangID, "SDE_DEVICES_MAY_NEED" );
                }
                else if (2 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_DEVICES_NOT_ATTACHED");
                }
                else if (3 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_EVERY_DEVICE_GROUP");
                }
                else if (4 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_DEVICES_DETECTED_DURING");
                }
                else if (18 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_DEVICES_HAVE_TRELLIX");
                }
                else if (5 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_NONE1");
                }
                else if (6 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE1");
                }
                else if (7 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE2");
                }
                else if (8 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE3");
                }
                else if (9 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE5");
                }
                else if (10 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE");
                }
                else if (11 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_THOSE4");
                }
                else if (13 == iGroupID)
                {
                    lblOwnerComment.Text = LangObject.getString(LangID, "SDE_GROUP_IDENTIFIES_PRINTERS");
                }
                else if (12 == iGroupID)
                {
                    // Without a configured services URL, the placeholder %s becomes plain text.
                    // With one, it becomes a link that opens in a new window.
                    if (CWWLib.Common.emptyIfNull(GS.gs_ObrefenServicesURL).Length <= 0)
                    {
                        lblOwnerComment.Text = LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s", LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1"));
                    }
                    else
                    {
                        lblOwnerComment.Text = LangObject.getString(LangID, "SDE_PRINTERS_ENABLED_AUTOMATIC").Replace("%s", "<a rel=\"noopener noreferrer\" href=" + validateURL(GS.gs_ObrefenServicesURL.ToString()) + " target=\"_BLANK\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_OBREFEN_METER_READ1") + "</a>");
                    }
                }
                else
                {
                    lblOwnerComment.Text = OwnerComment;
                }



                // SPECIFIED and unknown values both show the group's own timeout and retries. An
                // out-of-range stored selection is therefore shown as specified rather than blank.
                switch (enumCommSelection)
                {
                    case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                        lblCommSelection.Text = LangObject.getString(LangID, "SDE_USE_PARENT_GROUP");
                        lblCommSettings.Text = GetCommSettingsFromParent(iGroupID, iCommTimeout, iCommRetries);
                        break;
                    case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
                        lblCommSelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        // The system default values overwrite the group's stored timeout and
                        // retries only for this display.
                        CWWLib.Common.getDiscovery().GetSystemDefaultTimeOutRetry(out iCommTimeout, out iCommRetries);
                        lblCommSettings.Text = string.Format("{0} {1} {2}, {3} {4}", LangObject.getString(LangID, "SDE_TIMEOUT"), iCommTimeout, LangObject.getString(LangID, "SDE_SECONDS"), LangObject.getString(LangID, "SDE_RETRIES"), iCommRetries);
                        break;
                    case CWWLib.enumUserSelection.SPECIFIED:                    
                    default:
                        lblCommSelection.Text = LangObject.getString(LangID, "SDE_SPECIFIED");
                        lblCommSettings.Text = string.Format("{0} {1} {2}, {3} {4}", LangObject.getString(LangID, "SDE_TIMEOUT"), iCommTimeout, LangObject.getString(LangID, "SDE_SECONDS"), LangObject.getString(LangID, "SDE_RETRIES"), iCommRetries);
                        break;
                }

                switch (enumPollingSelection)
                {
                    case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                        lblStatusSelection.Text = LangObject.getString(LangID, "SDE_USE_PARENT_GROUP");
                        // The parent lookup walks up to the first ancestor not set to "use parent"
                        // and describes that ancestor's schedule.
                        lblStatusSchedule.Text = GetScheduleInfoFromParent(enumFunctionModes.Status, iGroupID, 
                            iSysDefaultPollingSettings, iSysDefaultHistorySettings);
                        break;
                    case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
                        lblStatusSelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        lblStatusSchedule.Text = this.DisplaySchedule(true, "Status", iSysDefaultPollingSettings);
                        break;
                    case CWWLib.enumUserSelection.NEVER:
                        lblStatusSelection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        lblStatusSchedule.Text = "";
                        break;
                    case CWWLib.enumUserSelection.SPECIFIED:
                        lblStatusSelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        // A group's own status event is named "<groupID>-GroupStatus".
                        // GetScheduleInfoFromParent builds the same name for the resolved
                        // ancestor.
                        lblStatusSchedule.Text = this.DisplaySchedule(true, iGroupID.ToString() + "-GroupStatus", iPollingSettings);
                        break;
                    default:
                        lblStatusSelection.Text = "";
                        lblStatusSchedule.Text = "";
                        break;
                }

                // sName is shared by the extended security and audit log branches. Each branch
                // sets it before use, and it stays empty when the name lookup throws.
                string sName = "";
                switch (enumExtendedSecurityPollingSelection)
                {
                    case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                        lblExtendedSecuritySelection.Text = LangObject.getString(LangID, "SDE_USE_PARENT_GROUP");
                        // Inherited extended security is always resolved against the topmost
                        // ancestor, not the nearest one. If no positive topmost ancestor is found,
                        // the schedule label is left unset.
                        int iTopmostParent = GetTopParent(iGroupID);
                        if (iTopmostParent > 0)
                        {
                            try
                            {
                                sName = new GroupDB(GS.Dsn).getGroupNameByID(iTopmostParent);
                            }
                            catch (System.ArgumentException ae)
                            {
                                sName = "";
                            }
                            catch (System.NotImplementedException nie)
                            {
                                sName = "";
                            }
                            catch (System.NotSupportedException nse)
                            {
                                sName = "";
                            }
                            // When the topmost ancestor uses the system default, the shared event
                            // without a group suffix is displayed and no ancestor name is
                            // prefixed.
                            if(CheckParentUsingSystemDefault(iTopmostParent))
                            {
                                lblExtendedSecuritySchedule.Text = DisplayScheduleForExtendedSecurity("PrinterExtendedSecurityData", string.Empty);
                            }
                            else
                            {
                                // The per-group event name is "PrinterExtendedSecurityData-<id>".
                                // DisplayScheduleForExtendedSecurity creates the event with
                                // default values if it does not exist yet.
                                lblExtendedSecuritySchedule.Text = DisplayScheduleForExtendedSecurity("PrinterExtendedSecurityData-"
                                + iTopmostParent.ToString(), sName);
                            }
                          
                        }
                        break;
                    case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
                        lblExtendedSecuritySelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        lblExtendedSecuritySchedule.Text = DisplayScheduleForExtendedSecurity("PrinterExtendedSecurityData", string.Empty);   
                        break;
                    case CWWLib.enumUserSelection.NEVER:
                        lblExtendedSecuritySelection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        lblExtendedSecuritySchedule.Text = "";
                        break;
                    case CWWLib.enumUserSelection.SPECIFIED:
                        lblExtendedSecuritySelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        lblExtendedSecuritySchedule.Text = DisplayScheduleForExtendedSecurity("PrinterExtendedSecurityData-"
                            + iGroupID.ToString(), string.Empty);
                        break;
                    default:
                        lblExtendedSecuritySelection.Text = "";
                        lblExtendedSecuritySchedule.Text = "";
                        break;
                }
                switch (enumAuditLogPollingSelection)
                {
                    case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                        lblAuditLogSelection.Text = LangObject.getString(LangID, "SDE_USE_PARENT_GROUP");
                        // This mirrors the extended security branch. Audit log has no
                        // USE_SYSTEM_DEFAULT case in its own switch, so that value shows as
                        // unknown.
                        int iTopmostParentId = GetTopParent(iGroupID);
                        if (iTopmostParentId > 0)
                        {
                            try
                            {
                                sName = new GroupDB(GS.Dsn).getGroupNameByID(iTopmostParentId);
                            }
                            catch (System.ArgumentException ae)
                            {
                                sName = "";
                            }
                            catch (System.NotImplementedException nie)
                            {
                                sName = "";
                            }
                            catch (System.NotSupportedException nse)
                            {
                                sName = "";
                            }
                            if (CheckParentUsingSystemDefault(iTopmostParentId))
                            {
                                // The extended security setting of the topmost ancestor also
                                // decides which audit log event is shown, because
                                // CheckParentUsingSystemDefault reads only the extended security
                                // columns.
                                lblAuditLogSchedule.Text = DisplayScheduleForAuditLog("PrinterAuditlogRetrievalData", string.Empty, enumAuditLogPollingSelection, iGroupID);
                            }
                            else
                            {
                                lblAuditLogSchedule.Text = DisplayScheduleForAuditLog("PrinterAuditlogRetrievalData-"
                                + iTopmostParentId.ToString(), sName, enumAuditLogPollingSelection, iGroupID);
                            }
                            
                        }
                        break;
                    case CWWLib.enumUserSelection.NEVER:
                        lblAuditLogSelection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        lblAuditLogSchedule.Text = "";
                        break;
                    case CWWLib.enumUserSelection.SPECIFIED:
                        lblAuditLogSelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        lblAuditLogSchedule.Text = DisplayScheduleForAuditLog("PrinterAuditlogRetrievalData-"
                            + iGroupID.ToString(), string.Empty, enumAuditLogPollingSelection, iGroupID);
                        break;
                    default:
                        lblAuditLogSelection.Text = LangObject.getString(LangID, "SDE_UNKNOWN");
                        lblAuditLogSchedule.Text = "";
                        break;
                }

                #region printerextendeddata                   

                // The extended data rows are shown only in the Pro edition, and they are read
                // through the settings service rather than the group row read above.
                if (CWWPro)
                {
                    trPrinterExtendedDataSeparator.Visible = true;
                    trPrinterExtendedDataHeader.Visible = true;
                    trPrinterExtendedDataData.Visible = true;

                    PrinterGroupSettingsService settingsService = new PrinterGroupSettingsService();
                    PrinterGroupSettings printerGroupExtendedDataSettings = settingsService.GetByPrinterGroupID(iGroupID);

                    // Any schedule type other than SystemDefault, Never or UseRootSchedule is
                    // treated as the group's own regular schedule.
                    switch (printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.ScheduleType)
                    {
                        case ScheduleTypes.SystemDefault:
                            lblPrinterExtendedDataSelection.Text = getString("SDE_USE_SYSTEM_DEFAULT");

                            NetworkUsageSettings networkUsageSettings = new NetworkUsageSettingsService().Get();
                            // The localized template is chosen from the schedule type and interval
                            // type, and the interval value fills its first placeholder.
                            lblPrinterExtendedDataSchedule.Text = string.Format(getString(ScheduleService.GetScheduleTypeLocalizationEnum(networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType, networkUsageSettings.PrinterExtendedDataSchedule.IntervalType)), networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue.ToString());
                            
                            // The next run time is appended only when something is actually
                            // scheduled. A Never schedule shows the template alone.
                            if (networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType != ScheduleTypes.Never)
                            {
                                this.lblPrinterExtendedDataSchedule.Text += "<br/>";
                                this.lblPrinterExtendedDataSchedule.Text += getString("SDE_NEXT_SCHEDULED") + " " + networkUsageSettings.PrinterExtendedDataSchedule.NextScheduledDateTime.ToString();
                            }
                            break;
                        case ScheduleTypes.Never:
                            lblPrinterExtendedDataSelection.Text = getString("SDE_NEVER");
                            lblPrinterExtendedDataSchedule.Text = "";
                            break;
                        case ScheduleTypes.UseRootSchedule:
                            lblPrinterExtendedDataSelection.Text = getString("SDE_USE_PARENT_GROUP");
                            // "Use parent" for extended data reads the root schedule that the
                            // service resolves for this group, not the nearest parent.
                            Obrefen.CWW.CWWLib.Entities.Schedule rootSchedule = settingsService.GetPrinterExtendedDataRootScheduleByPrinterGroupID(iGroupID);
                            lblPrinterExtendedDataSchedule.Text = string.Format(getString(ScheduleService.GetScheduleTypeLocalizationEnum(rootSchedule.ScheduleType, rootSchedule.IntervalType)), rootSchedule.IntervalValue.ToString());
                            if (rootSchedule.ScheduleType != ScheduleTypes.Never)
                            {
                                this.lblPrinterExtendedDataSchedule.Text += "<br/>";
                                this.lblPrinterExtendedDataSchedule.Text += getString("SDE_NEXT_SCHEDULED") + " " + rootSchedule.NextScheduledDateTime.ToString();
                            }
                            break;
                        default:
                            lblPrinterExtendedDataSelection.Text = getString("SDE_REGULARLY");
                            lblPrinterExtendedDataSchedule.Text = string.Format(getString(ScheduleService.GetScheduleTypeLocalizationEnum(printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.ScheduleType, printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.IntervalType)), printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.IntervalValue.ToString());
                            if (printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.ScheduleType != ScheduleTypes.Never)
                            {
                                this.lblPrinterExtendedDataSchedule.Text += "<br/>";
                                this.lblPrinterExtendedDataSchedule.Text += getString("SDE_NEXT_SCHEDULED") + " " + printerGroupExtendedDataSettings.PrinterExtendedDataSchedule.NextScheduledDateTime.ToString();
                            }
                            break;
                    }
                }

                #endregion

                // Group 12 has no statistics, location sync, asset export or membership
                // inheritance rows. All of those are hidden in the else branch.
                if ( 12 != iGroupID ) {
					switch (enumHistoryPollingSelection)
					{
						case CWWLib.enumUserSelection.USE_PARENT_GROUP:
							lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_USE_PARENT_GROUP");
							lblStatisticsSchedule.Text = GetScheduleInfoFromParent(enumFunctionModes.Statistics, iGroupID, 
                                iSysDefaultPollingSettings, iSysDefaultHistorySettings);
							break;
						case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
							lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                            lblStatisticsSchedule.Text = this.DisplaySchedule(false, "History", iSysDefaultHistorySettings);
							break;
						case CWWLib.enumUserSelection.NEVER:
							lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_NEVER");
							lblStatisticsSchedule.Text = "";
							break;
						case CWWLib.enumUserSelection.SPECIFIED:
							lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                            // A group's own statistics event is named "<groupID>-GroupStatistics".
                            lblStatisticsSchedule.Text = this.DisplaySchedule(false, iGroupID.ToString() + "-GroupStatistics", iHistoryPollingSettings);
							break;
						default:
							lblStatisticsSelection.Text = "";
							lblStatisticsSchedule.Text = "";
							break;
					}

                    if ( CWWPro )
                    {
                        switch ( enumLocSync )
                        {
                            case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                                lblLocSyncSelection.Text = LangObject.getString ( LangID, "SDE_USE_PARENT_GROUP" );
                                lblLocSyncSchedule.Text = GetScheduleInfoFromParent ( enumFunctionModes.LocSync, iGroupID,
                                     iSysDefaultPollingSettings, iSysDefaultHistorySettings );
                                break;
                            case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
                                lblLocSyncSelection.Text = LangObject.getString ( LangID, "SDE_USE_SYSTEM_DEFAULT1" );
                                lblLocSyncSchedule.Text = DisplayLSyncSchedule ();
                                break;
                            case CWWLib.enumUserSelection.NEVER:
                                lblLocSyncSelection.Text = LangObject.getString ( LangID, "SDE_NEVER" );
                                lblLocSyncSchedule.Text = "";
                                break;
                            // SPECIFIED is not offered for location sync or asset events, so it
                            // renders blank like an unknown value.
                            case CWWLib.enumUserSelection.SPECIFIED:
                                lblLocSyncSelection.Text = "";
                                lblLocSyncSchedule.Text = "";
                                break;
                            default:
                                lblLocSyncSelection.Text = "";
                                lblLocSyncSchedule.Text = "";
                                break;
                        }

                        // Export schedules are global settings rather than group columns. Groups
                        // 15 and 16 each read their own export settings.
                        XsmSettings xsmSettings = new XsmSettingsService( GS ).Get();
                        string scheduleValue = "";
                        if ( 15 == iGroupID )
                        {
                            scheduleValue = xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalValue.ToString ();
                            string intervalType = xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType.ToString ();
                            // The export label is left unset when the interval type is anything
                            // other than the types handled here: days or hours for group 15, days
                            // or weeks for group 16.
                            if ( xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.ScheduleType == ScheduleTypes.Never )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_NEVER" );
                                lblAssetMgrSchedValue.Text = "";
                            }
                            else if ( xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Days )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_REGULARLY" );
                                lblAssetMgrSchedValue.Text = string.Format ( "{0} {1} {2} {3} {4} {5}", LangObject.getString ( LangID, "SDE_EVERY" ), scheduleValue, LangObject.getString ( LangID, "SDE_DAYS" ), "<br/>", LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ), xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.NextScheduledDateTime.ToString () );
                            }
                            else if ( xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Hours )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_REGULARLY" );
                                lblAssetMgrSchedValue.Text = string.Format ( "{0} {1} {2} {3} {4} {5}", LangObject.getString ( LangID, "SDE_EVERY" ), scheduleValue, LangObject.getString ( LangID, "SDE_HOURS" ), "<br/>", LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ), xsmSettings.DataSync.ManagedPrintersExportSettings.Schedule.NextScheduledDateTime.ToString () );
                            }
                        }
                        if(  16 == iGroupID )
                        {
                            scheduleValue = xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalValue.ToString ();
                            string intervalType = xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType.ToString ();
                            if ( xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.ScheduleType == ScheduleTypes.Never )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_NEVER" );
                                lblAssetMgrSchedValue.Text = "";
                            }
                            else if ( xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Days )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_REGULARLY" );
                                lblAssetMgrSchedValue.Text = string.Format ( "{0} {1} {2} {3} {4} {5}", LangObject.getString ( LangID, "SDE_EVERY" ), scheduleValue, LangObject.getString ( LangID, "SDE_DAYS" ), "<br/>", LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ), xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.ToString () );
                            }
                            else if ( xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Weeks )
                            {
                                lblAssetMgrSchedSelection.Text = LangObject.getString ( LangID, "SDE_REGULARLY" );
                                lblAssetMgrSchedValue.Text = string.Format ( "{0} {1} {2} {3} {4} {5}", LangObject.getString ( LangID, "SDE_EVERY" ), scheduleValue, LangObject.getString ( LangID, "SDE_WEEKS" ), "<br/>", LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ), xsmSettings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.ToString () );
                            }
                        }
                        switch ( enumAssetMgrEvent )
                        {
                            case CWWLib.enumUserSelection.USE_PARENT_GROUP:
                                lblAssetMgrEventSelection.Text = LangObject.getString ( LangID, "SDE_USE_PARENT_GROUP" );
                                lblAssetMgrEventValue.Text = GetScheduleInfoFromParent ( enumFunctionModes.AssetManagerEvent, iGroupID,
                                     iSysDefaultPollingSettings, iSysDefaultHistorySettings );
                                break;
                            case CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT:
                                lblAssetMgrEventSelection.Text = LangObject.getString ( LangID, "SDE_USE_SYSTEM_DEFAULT1" );
                                lblAssetMgrEventValue.Text = DisplayAssetManagerEvent ();
                                break;
                            case CWWLib.enumUserSelection.NEVER:
                                lblAssetMgrEventSelection.Text = LangObject.getString ( LangID, "SDE_NEVER" );
                                lblAssetMgrEventValue.Text = "";
                                break;
                            case CWWLib.enumUserSelection.SPECIFIED:
                                lblAssetMgrEventSelection.Text = "";
                                lblAssetMgrEventValue.Text = "";
                                break;
                            default:
                                lblAssetMgrEventSelection.Text = "";
                                lblAssetMgrEventValue.Text = "";
                                break;
                        }
                    }
                    else
                    {
                        // Without Pro, the location sync and export rows are hidden.
                        tr_location_synchronization_divider.Visible = false;
                        tr_location_synchronization.Visible = false;
                        tr_loc_sync_selection_and_schedule.Visible = false;
                        tr_assetMgr_divider.Visible = false;
                        tr_assetMgrScheduled.Visible = false;
                        tr_assetMgrEvent.Visible = false;
                    }

                    // The inheritance rows appear only for Pro, for groups above the built-in
                    // range, and only when the group has a positive parent ID. Both the expression
                    // layout and the no-expression layout get the same rows.
                    if( CWWPro && iGroupID > 24 && iParentID > 0 ) {
                        tr_membership_inheritance.Visible = true;
                        tr_membership_inheritance_separator.Visible = true;

                        tr_membership_inheritance_noexp.Visible = true;
                        tr_membership_inheritance_separator_noexp.Visible = true;
                    }

                    //
                    // Dispay expression inheritance status
                    //
                    if( bIsInheriting ) {
                        lab_membership_inheritance.Text = getString ( "SDE_INHERIT_FROM_PARENT" );
                        lab_membership_inheritance_noexp.Text = getString ( "SDE_INHERIT_FROM_PARENT" );
                    }
                    else
                    {
                        lab_membership_inheritance.Text = getString ( "SDE_NO_INHERITANCE" );
                        lab_membership_inheritance_noexp.Text = getString ( "SDE_NO_INHERITANCE" );
                    }
                }
                else
				{
                    tr_statistics_divider.Visible = false;
                    tr_statistics_retrieval.Visible = false;
                    tr_statistics_selection_and_schedule.Visible = false;
                    tr_assetMgr_divider.Visible = false;
                    tr_assetMgrScheduled.Visible = false;
                    tr_assetMgrEvent.Visible = false;

                    tr_location_synchronization_divider.Visible = false;
                    tr_location_synchronization.Visible = false;
                    tr_loc_sync_selection_and_schedule.Visible = false;
				}
			}
		}


        /// <summary>
        /// Set and render the "Filter" section of the page.
        /// </summary>
        /// <param name="iGroupID">The group ID</param>
		private void Setup_Page_FilterSection(int iGroupID)
		{
            // The temporary table is filled by CreateGroupFilterTmp. With zero rows the expression
            // table is hidden and the "no filters" table stays visible.
            DataTable groupFilterTmpDataTable = null;
			groupFilterTmpDataTable = new System.Data.DataTable("groupFilterTmpTable");
			if (null == groupFilterTmpDataTable)
			{
				return;
			}

			groupFilterUtil groupFilterTmp = null;
			groupFilterTmp = new CWWLib.groupFilterUtil(GS, LangObject, LangID);
            groupFilterTmp.GS = GS;
			if (null == groupFilterTmp)
			{
				return;
			}

			groupFilterTmp.CreateGroupFilterTmp(iGroupID, ref groupFilterTmpDataTable);
			if (0 == groupFilterTmpDataTable.Rows.Count)
			{
				tableConfigureExpressions.Visible = false;
				return;
			}

			// The "no filters" table is hidden only once rows exist, so exactly one of the two
			// tables is shown.
			tblNoFilters.Visible = false;
            // Display conversion needs the resolved image folder, because filter rows render icons
            // relative to the application root.
            string imageLocation = this.Page.ResolveUrl("~/images/");

			groupFilterTmp.TransmogrifyToDisplayVals(ref groupFilterTmpDataTable, false, imageLocation);

			ExpressionRepeater.DataSource = groupFilterTmpDataTable;
			ExpressionRepeater.DataBind();
		}

        /// <summary>
        /// Get the communication settings from parent, they may have different values
        /// </summary>
        /// <param name="iGroupID">The group ID</param>
        /// <param name="timeout">Timeout value</param>
        /// <param name="retry">Retry value</param>
        /// <returns>The communication settings from parent</returns>
        private string GetCommSettingsFromParent(int iGroupID, int timeout, int retry)
        {
            int realParentForNotToUseParent = 0;
            int enumPollingSettingForNotToUseParent = 0;
            int iPollingSettingForNotToUseParent = 0;
            int enumHistoryPollingSettingForNotToUseParent = 0;
            int iHistoryPollingSettingForNotToUseParent = 0;
            int enumLocSyncSetting = 0;
            int iLocSyncSettingForNotToUseParent = 0;
            int commSelection = 0;

            GroupDB gdb = new GroupDB(GS.Dsn);

            // FindParentNotSetToUseParent walks up from this group for the communication mode and
            // returns the ancestor that holds real values. The polling and history outputs are
            // unused here.
            gdb.FindParentNotSetToUseParent(iGroupID, (int)enumFunctionModes.Communication, ref realParentForNotToUseParent, ref enumPollingSettingForNotToUseParent, ref iPollingSettingForNotToUseParent,
                                            ref enumHistoryPollingSettingForNotToUseParent, ref iHistoryPollingSettingForNotToUseParent, ref enumLocSyncSetting, ref iLocSyncSettingForNotToUseParent);
            string strScheduleInfo = "";
            // An ancestor ID of 0 or less means none was found. The header naming the ancestor is
            // then omitted.
            if (0 < realParentForNotToUseParent)
            {
                strScheduleInfo = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode(gdb.getGroupAndParentNames(realParentForNotToUseParent)) + "<br><br>";
            }

            //Get info about the real parent if it set anything but "use parent"
            using (IDataReader dr = new GroupDB(GS.Dsn).getGroupByGroupID(realParentForNotToUseParent))
            {
                if (dr.Read())
                {
                    commSelection = Common.getDBInt32(dr, "g_commSelection", (int)CWWLib.enumUserSelection.USE_SYSTEM_DEFAULT);
                    timeout = Common.getDBInt32(dr, "g_commTimeout", -1);
                    retry = Common.getDBInt32(dr, "g_commRetries", -1);
                    // A positive timeout or retry on the ancestor forces SPECIFIED, even if its
                    // stored selection says system default.
                    if (timeout > 0)
                    {
                        commSelection = (int)CWWLib.enumUserSelection.SPECIFIED;
                    }

                    if (retry > 0)
                    {
                        commSelection = (int)CWWLib.enumUserSelection.SPECIFIED;
                    }

                    // Only when neither value is positive and the selection is system default are
                    // the discovery defaults shown instead.
                    if (commSelection == (int)enumUserSelection.USE_SYSTEM_DEFAULT)
                    {
                        Common.getDiscovery().GetSystemDefaultTimeOutRetry(out timeout, out retry);
                    }

                    strScheduleInfo += string.Format("{0} {1} {2}, {3} {4}", LangObject.getString(LangID, "SDE_TIMEOUT"), timeout, LangObject.getString(LangID, "SDE_SECONDS"), LangObject.getString(LangID, "SDE_RETRIES"), retry);
                }
            }

            return strScheduleInfo;
        }


        /// <summary>
        /// Get the schedule infomation from parent, they may have different values
        /// </summary>
        /// <param name="enumMode">The group affected</param>
        /// <param name="iGroupID">The current group's ID</param>
        /// <param name="iGSPollingSettings">This system's polling settings</param>
        /// <param name="iGSHistorySettings">This system's history settings</param>
        /// <returns>The schedule infomation from parent</returns>
		private string GetScheduleInfoFromParent(enumFunctionModes enumMode, int iGroupID, int iGSPollingSettings, int iGSHistorySettings)
		{
			int realParentForNotToUseParent = 0;
            int enumPollingSettingForNotToUseParent = 0;
            int iPollingSettingForNotToUseParent = 0;
			int enumHistoryPollingSettingForNotToUseParent = 0;
			int iHistoryPollingSettingForNotToUseParent = 0;
			int enumLocSyncSetting = 0;
			int iLocSyncSettingForNotToUseParent = 0;
		
			GroupDB gdb = new GroupDB(GS.Dsn);
			// The outputs depend on the mode. The polling selection and setting describe the
			// resolved ancestor, and the history outputs carry the statistics values.
			gdb.FindParentNotSetToUseParent(iGroupID, (int)enumMode, ref realParentForNotToUseParent, ref enumPollingSettingForNotToUseParent, ref iPollingSettingForNotToUseParent,
											ref enumHistoryPollingSettingForNotToUseParent, ref iHistoryPollingSettingForNotToUseParent, ref enumLocSyncSetting, ref iLocSyncSettingForNotToUseParent);

			string strScheduleInfo = "";
			if (0 < realParentForNotToUseParent)
			{
				strScheduleInfo = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode(gdb.getGroupAndParentNames(realParentForNotToUseParent)) + "<br><br>";
			}

            // An ancestor set to Never ends the text after the optional ancestor header.
            if ( (int)enumUserSelection.NEVER == enumPollingSettingForNotToUseParent )
            {
                strScheduleInfo += LangObject.getString ( LangID, "SDE_NEVER" );
                return strScheduleInfo;
            }

            // A SPECIFIED ancestor uses its own per-group event name, built from the ancestor ID
            // and not from this group's ID.
            if ( (int)enumUserSelection.SPECIFIED == enumPollingSettingForNotToUseParent )
            {
                if ( enumFunctionModes.Status == enumMode )
                {
                    strScheduleInfo += this.DisplaySchedule ( true, realParentForNotToUseParent.ToString () + "-GroupStatus", iPollingSettingForNotToUseParent );
                }
                else if ( enumFunctionModes.Statistics == enumMode )
                {
                    strScheduleInfo += this.DisplaySchedule ( false, realParentForNotToUseParent.ToString () + "-GroupStatistics", enumHistoryPollingSettingForNotToUseParent );
                }
                else if ( enumFunctionModes.AuditLog == enumMode )
                {
                    strScheduleInfo += this.DisplaySchedule ( false, "PrinterAuditlogRetrievalData-" + realParentForNotToUseParent.ToString (), enumHistoryPollingSettingForNotToUseParent );
                }
                else
                {
                    strScheduleInfo = "";
                }
                return strScheduleInfo;
            }

            // Any remaining selection falls back to the system-wide schedule for the mode.
            // Unlisted modes, including LocSync, use the location sync schedule.
            switch ( enumMode )
            {
                case enumFunctionModes.Status:
					strScheduleInfo += this.DisplaySchedule ( true, "Status", iGSPollingSettings );
                    break;
                case enumFunctionModes.Statistics:
					strScheduleInfo += this.DisplaySchedule(false, "History", iGSHistorySettings );
                    break;
                case enumFunctionModes.AssetManager:
                    strScheduleInfo += this.DisplayAssetManagerSchedule ();
                    break;
                case enumFunctionModes.AssetManagerEvent:
                    strScheduleInfo += this.DisplayAssetManagerEvent ();
                    break;
                default:
                    strScheduleInfo += this.DisplayLSyncSchedule ();
                    break;
            }

            return strScheduleInfo;
		}

        /// <summary>
        /// This method will return AM pushing schedule information
        /// </summary>
        /// <returns></returns>
        private string DisplayAssetManagerSchedule() 
        {
            BradaVia scheduler = getScheduler();

            if ( null == scheduler )
            {
                return "";
            }

            string displayString = "";
            try
            {
                // A missing PushAM event shows a distinct message, separate from the message for
                // scheduler access errors.
                if ( false == scheduler.EventExists( "PushAM" ) )
                {
                    displayString = LangObject.getString ( LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE1" );
                    return displayString;
                }
            }
            catch (SqlException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (SqlNullValueException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (NotSupportedException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (NotImplementedException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (ArgumentOutOfRangeException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (ArgumentException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (InvalidOperationException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }

            IntervalEnum enumIntervalInterval = IntervalEnum.Never;
            long lIntervalValue = 0;
            // These are starting values only; GetScheduleForEvent replaces them through the ref
            // parameters.
            DateTime nextSchedDateTime = System.DateTime.Now;

            scheduler.GetScheduleForEvent( "PushAM", ref enumIntervalInterval, ref lIntervalValue, ref nextSchedDateTime);
            
            //
            // Create data to display (using local language)
            //
            displayString = LangObject.getString ( LangID, "SDE_SCHEDULE" ) + ": ";
            // A Never interval shows no value or next run time. Other intervals show "every N
            // unit" and then the next run. An unknown interval type leaves the unit blank.
            if ( IntervalEnum.Never == enumIntervalInterval )
            {
                displayString += LangObject.getString ( LangID, "SDE_NEVER" );
            }
            else
            {
                displayString += LangObject.getString ( LangID, "SDE_EVERY" ) + " " + lIntervalValue.ToString () + " ";
                if ( IntervalEnum.Hours == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_HOURS" );
                }
                else if ( IntervalEnum.Days == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_DAYS" );
                }
                else if ( IntervalEnum.Weeks == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_WEEKS" );
                }
                else if ( IntervalEnum.Months == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_MONTHS" );
                }

                displayString += "<br>";
                displayString += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                displayString += LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ) + " ";
                displayString += nextSchedDateTime.ToString ();
            }

            return displayString;
        }

        /// <summary>
        /// returns the string representing the Asset Manager event.
        /// </summary>
        /// <returns>
        /// the string representing the Asset Manager event
        /// </returns>
        private string DisplayAssetManagerEvent ()
        {
            // The event export is a global switch, so the same text is shown for every group that
            // uses the system default.
            if ( GS.gs_assetMgrEventExportEnabled )
            {
                return  getString( "SDE_ENABLED" );
            }
            else {
                return getString( "SDE_DISABLED" );
            }
        }

        /// <summary>
        /// This method will output string display for LSync scheduling
        /// </summary>
        /// <returns></returns>
        private string DisplayLSyncSchedule()
        {
            BradaVia scheduler = getScheduler();

            if ( null == scheduler )
            {
                return "";
            }

            string displayString = "";
            try
            {
                // This uses the same probe and error handling as DisplayAssetManagerSchedule, but
                // for the "LSync" event.
                if ( false == scheduler.EventExists( "LSync" ) )
                {
                    displayString = LangObject.getString ( LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE1" );
                    return displayString;
                }
            }
            catch (SqlException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (SqlNullValueException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (NotSupportedException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (NotImplementedException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (ArgumentOutOfRangeException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (ArgumentException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }
            catch (InvalidOperationException)
            {
                displayString = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return displayString;
            }

            IntervalEnum enumIntervalInterval = IntervalEnum.Never;
            long lIntervalValue = 0;
            System.DateTime nextSchedDateTime = System.DateTime.Now;

            scheduler.GetScheduleForEvent( "LSync", ref enumIntervalInterval, ref lIntervalValue, ref nextSchedDateTime);
            
            //
            // Create data to display (using local language)
            //
            displayString = LangObject.getString ( LangID, "SDE_SCHEDULE" ) + ": ";
            if ( IntervalEnum.Never == enumIntervalInterval )
            {
                displayString += LangObject.getString ( LangID, "SDE_NEVER" );
            }
            else
            {
                displayString += LangObject.getString ( LangID, "SDE_EVERY" ) + " " + lIntervalValue.ToString () + " ";
                if ( IntervalEnum.Hours == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_HOURS" );
                }
                else if ( IntervalEnum.Days == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_DAYS" );
                }
                else if ( IntervalEnum.Weeks == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_WEEKS" );
                }
                else if ( IntervalEnum.Months == enumIntervalInterval )
                {
                    displayString += LangObject.getString ( LangID, "SDE_MONTHS" );
                }

                displayString += "<br>";
                displayString += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                displayString += LangObject.getString ( LangID, "SDE_NEXT_SCHEDULED" ) + " ";
                displayString += nextSchedDateTime.ToString ();
            }

            // The source and destination settings are appended even when the schedule is Never.
            displayString += this.GetGlobalLSyncSettings ();

            return displayString;
        }

        public string GetGlobalLSyncSettings ()
        {
            // The sync source is cast from the stored integer. A value outside the three handled
            // cases adds nothing after the indent.
            LocationSyncSourceType enumSyncSource = ( CWWLib.LocationSyncSourceType ) this.GS.gs_locSyncSource;
            int iDestination = this.GS.gs_locSyncDest;
            bool bXAMOnlySync = this.GS.gs_locSyncXANOnly;

            String displayString = "<br>" + LangObject.getString ( LangID, "SDE_DATA_SOURCE" ) + ": <br>";

            displayString += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

            switch ( enumSyncSource )
            {
                case CWWLib.LocationSyncSourceType.None:
                    displayString += LangObject.getString ( LangID, "SDE_DO_NOT_SYNCHRONIZE" );
                    break;

                case CWWLib.LocationSyncSourceType.XAM:
                    displayString += LangObject.getString ( LangID, "SDE_SYNCHRONIZE_FROM_XAM" );
                    break;

                case CWWLib.LocationSyncSourceType.Printer:
                    displayString += LangObject.getString ( LangID, "SDE_SYNCHRONIZE_FROM_PRINTER" );
                    break;
            }

            displayString += "<br>";

            //
            // display the desination location setting
            //
            displayString += LangObject.getString ( LangID, "SDE_DATA_DESTINATION" ) + ": ";

            // The destination is a bit set: bit 1 is the printer and bit 2 is the queue. For
            // example, a value of 3 lists both, with the asset-only line between them when that
            // flag is set.
            if ( 0 != ( 1 & iDestination ) )
            {
                displayString += "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                displayString += LangObject.getString ( LangID, "SDE_PRINTER" );
            }

            if ( bXAMOnlySync )
            {
                displayString += "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                displayString += LangObject.getString ( LangID, "SDE_SYNCHRONIZE_OBREFEN_ASSET" );
            }

            if ( 0 != ( 2 & iDestination ) )
            {
                displayString += "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                displayString += LangObject.getString ( LangID, "SDE_QUEUE" );
            }
            return displayString;
        }

        /// <summary>
        /// This returns whatever GetGroupTopmostParent gives. Callers treat values of 0 or less as
        /// having no ancestor.
        /// </summary>
        private int GetTopParent(int groupId)
        {
            GroupDB objGroupDB = new GroupDB(GS.Dsn);
            return objGroupDB.GetGroupTopmostParent(groupId);
        }

        /// <summary>
        /// The method returns false for a missing row, for null columns and for values that cannot
        /// be cast to int.
        /// </summary>
        private bool CheckParentUsingSystemDefault(int groupId)
        {
            bool usesSystemDefault = false;
            using (IDataReader dr = new GroupDB(GS.Dsn).getGroupByGroupID(groupId))
            {
                if (dr == null) return usesSystemDefault;
                if (dr.Read() == false) return usesSystemDefault;
                if (dr["g_extendedsecurityIntervalType"] != null && dr["g_extendedsecurityInterval"] != null)
                {
                    try
                    {
                        if ((int)dr["g_extendedsecurityIntervalType"] == (int)enumUserSelection.USE_SYSTEM_DEFAULT && (int)dr["g_extendedsecurityIntervalType"] > 0)
                        {
                            usesSystemDefault = true; ;
                        }
                    }
                    catch (InvalidCastException)
                    {
                        usesSystemDefault = false;
                    }
                    catch (FormatException)
                    {
                        usesSystemDefault = false;
                    }
                }
            }
            return usesSystemDefault;
        }
        /// <summary>
        /// Display the extended security schedule information in human readable formate
        /// </summary>
        /// <param name="strEventName">Scheduler event name.</param>
        /// <param name="parentName">Parent name.</param>
        /// <returns>Parsed string.</returns>
        private string DisplayScheduleForExtendedSecurity(string strEventName, string parentName)
        {
            BradaVia scheduler = null;

            scheduler = getScheduler();
            if (null == scheduler)
            {
                return "";
            }
            string retVal = "";

            // If the event for a group does not exist, it is created with default values before it
            // is read. The group ID is the text after the first hyphen, for example "12" from
            // "PrinterExtendedSecurityData-12".
            try
            {
                if (false == scheduler.EventExists(strEventName))
                {
                    // The shared event name has no hyphen, so it is never created here.
                    if (strEventName.Contains("-"))
                    {
                        string printerGroupId = strEventName.Substring(strEventName.IndexOf("-") + 1);
                        this.CreateSchedulerEvent(printerGroupId);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (ArgumentOutOfRangeException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (NotImplementedException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (MethodAccessException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }

            // A non-empty ancestor name is printed on its own line above the schedule.
            if (parentName != "")
            {
                retVal += Server.HtmlEncode(parentName);
                retVal += "<br>";
            }

            IntervalEnum enumIntervalInterval = IntervalEnum.Never;
            long lIntervalValue = 0;
            System.DateTime nextSchedDateTime = System.DateTime.Now;

            scheduler.GetScheduleForEvent(strEventName, ref enumIntervalInterval, ref lIntervalValue, ref nextSchedDateTime);
            if (enumIntervalInterval == IntervalEnum.Never)
            {
                retVal = LangObject.getString(LangID, "SDE_NEVER");
                return retVal;
            }
            retVal = retVal + LangObject.getString(LangID, "SDE_EVERY") + " " + lIntervalValue.ToString() + " ";
            if (IntervalEnum.Hours == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_HOURS");
            }
            else if (IntervalEnum.Days == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_DAYS");
            }
            else if (IntervalEnum.Weeks == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_WEEKS");
            }
            else if (IntervalEnum.Months == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_MONTHS");
            }
            retVal += "<br>";
            retVal = retVal + LangObject.getString(LangID, "SDE_NEXT_SCHEDULED") + " " + nextSchedDateTime.ToString();
            return retVal;
        }

        /// <summary>
        /// Display the audit log schedule information in human readable formate
        /// </summary>
        /// <param name="strEventName">Scheduler event name.</param>
        /// <param name="parentName">Parent name.</param>
        /// <returns>Parsed string.</returns>
        private string DisplayScheduleForAuditLog(string strEventName, string parentName, enumUserSelection enumStatusPollingSelection, int PGroupId)
        {
            BradaVia scheduler = null;

            scheduler = getScheduler();
            if (null == scheduler)
            {
                return "";
            }
            string retVal = "";

            // This is the same create-if-missing step as for extended security, but it uses the
            // audit log event type.
            try
            {
                if (false == scheduler.EventExists(strEventName))
                {
                    if (strEventName.Contains("-"))
                    {
                        string printerGroupId = strEventName.Substring(strEventName.IndexOf("-") + 1);
                        this.CreateAuditLogSchedulerEvent(printerGroupId);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (ArgumentOutOfRangeException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (ArgumentException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (NotImplementedException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }
            catch (MethodAccessException)
            {
                retVal = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return retVal;
            }

            if (parentName != "")
            {
                retVal += Server.HtmlEncode(parentName);
                retVal += "<br>";
            }

            IntervalEnum enumIntervalInterval = IntervalEnum.Never;
            long lIntervalValue = 0;
            System.DateTime nextSchedDateTime = System.DateTime.Now;

            scheduler.GetScheduleForEvent(strEventName, ref enumIntervalInterval, ref lIntervalValue, ref nextSchedDateTime);
            // A Never event is reported as Never unless the group inherits its setting. Inheriting
            // groups are always passed on to the parent lookup instead.
            if (enumIntervalInterval == IntervalEnum.Never && enumStatusPollingSelection != enumUserSelection.USE_PARENT_GROUP)
            {
                retVal = LangObject.getString(LangID, "SDE_NEVER");
                return retVal;
            }
            // For an inheriting group, the event read above is not what is displayed. The text
            // comes from walking the ancestors for the audit log mode.
            if (enumStatusPollingSelection == enumUserSelection.USE_PARENT_GROUP)
            {
                return GetScheduleInfoFromParent(enumFunctionModes.AuditLog, PGroupId, GS.gs_pollingSettings, GS.gs_historySettings);
            }
            retVal = retVal + LangObject.getString(LangID, "SDE_EVERY") + " " + lIntervalValue.ToString() + " ";
            if (IntervalEnum.Hours == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_HOURS");
            }
            else if (IntervalEnum.Days == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_DAYS");
            }
            else if (IntervalEnum.Weeks == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_WEEKS");
            }
            else if (IntervalEnum.Months == enumIntervalInterval)
            {
                retVal += LangObject.getString(LangID, "SDE_MONTHS");
            }
            retVal += "<br>";
            retVal = retVal + LangObject.getString(LangID, "SDE_NEXT_SCHEDULED") + " " + nextSchedDateTime.ToString();
            return retVal;
        }

        /// <summary>
        /// Create Scheduler event with default value
        /// </summary>
        /// <param name="eventName">Event name.</param>
        private void CreateSchedulerEvent(string eventName)
        {
            BradaVia scheduler = getScheduler();
            // New events are saved as Never with a one-day interval and a first run one hour from
            // now. Creating the event never turns on collection by itself.
            Common.SaveSchedule((IGlobalSettings)GS, eventName, scheduler, EventType.PrinterExtendedSecurityData, CWWLib.enumUserSelection.NEVER, 1, IntervalEnum.Days, System.DateTime.Now.AddHours(1));

        }

        /// <summary>
        /// Create Scheduler event with default value
        /// </summary>
        /// <param name="eventName">Event name.</param>
        private void CreateAuditLogSchedulerEvent(string eventName)
        {
            BradaVia scheduler = getScheduler();
            // The defaults match CreateSchedulerEvent, but the event type is AuditLog.
            Common.SaveSchedule((IGlobalSettings)GS, eventName, scheduler, EventType.AuditLogRetrieval, CWWLib.enumUserSelection.NEVER, 1, IntervalEnum.Days, System.DateTime.Now.AddHours(1));

        }

        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// "OnLoad" event handler for this page. 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
            int iGroupID;

            iGroupID = ValidURL();
            if (-1 == iGroupID)
            {
                // Response.Redirect ends the request here, so a missing or unparsable groupID
                // never reaches the rendering below. Group 3 is the fallback listing used by every
                // handler on this page.
                Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3));
            }

            // Group 12 is reachable only in certain metering configurations: without ADR it is
            // always sent home, and with ADR it is sent home only when the automatic metering mode
            // is MISE. Both redirects run before any rendering, so the properties code never has to
            // handle a group 12 that is not allowed.
            if (!GS.ADR && iGroupID == 12 || GS.ADR && iGroupID == 12 && GS.gs_automaticMeteringMode == (int)Common.eAutomaticMeteringMode.MISE)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

			// The labels, visibility flags and repeater are filled only on the first request. On
			// postback they come back from view state, so the button handlers can redirect without
			// reading the database again.
			if (!IsPostBack)
			{
				Setup_Page_PropertiesSection(iGroupID);
                // Group IDs of 24 and below have no editable filters. This must match the 24 check
                // in tbtnCfgFilter_Click, which rejects the same range on the server side.
                if (iGroupID <= 24) //if default group user cant configure filter
                {
                    this.tbtnCfgFilter.Enabled = false;
                }

                if (iGroupID == 11)
                {
                    this.tbtnCfgGrp.Enabled = false;
                }

				// Only groups 15 and 16 show the export rows. This runs after
				// Setup_Page_PropertiesSection, so it also hides rows that the CWWPro branch may
				// have left visible for other groups.
				if (iGroupID != 15 && iGroupID != 16 )
				{
					tr_assetMgr_divider.Visible = false;
					tr_assetMgrScheduled.Visible = false;
					tr_assetMgrEvent.Visible = false;
					tr_assetMgrSched_selection_and_schedule.Visible = false;
				}
                // This runs last because it decides between the "no filters" table and the
                // expression table independently of the properties section.
                Setup_Page_FilterSection(iGroupID);
            }
		}
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Event handler for "Init" event
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, System.EventArgs e)
		{
			//
			// Required for designer support for ASP.NET
			//
			InitializeComponent();      
        }

        /// <summary>
        ///	Required method for Designer support - do not modify
        ///	the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
		}
        #endregion
    }
}
