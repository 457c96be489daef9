using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Services;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
public class Devices_Printers_groupInfoConfig : CWWBasePage
{
	protected HtmlGenericControl divTitle;
	protected StyledLabel _Title;
	protected HtmlGenericControl divAddDomain;
	protected WelriVex.Devices.Printers.AddPrinterDomainGroups PrinterGroupDomainList;
	protected HtmlGenericControl divGroup;
	protected uc_config_identity uc_config_identity1;
	protected System.Web.UI.WebControls.Table tblGroupType;
	protected RadioButton radTopLevelGroup;
	protected RadioButton radSubgroupOf;
	protected ListBox selAvailableGroups;
	protected Subsection SubSection;
	protected uc_commSettings uc_commSettings;
	protected uc_config_status uc_config_status1;
	protected uc_SchedulerEvent PrinterExtendedDataSchedule;
	protected HtmlGenericControl PrinterExtendedDataScheduleSpacer;
	protected Networkuc_config_statisticsgroup uc_econfig_statistics1;
	protected uc_SchedulerEvent PrinterAuditSchedule;
	protected HtmlGenericControl PrinterAuditLogScheduleSpacer;
	protected uc_config_statistics uc_config_statistics1;
	protected uc_config_assetMgrExport uc_config_assetMgrExport1;
	protected BoundBox boxLocSync;
	protected System.Web.UI.WebControls.Table Table1;
	protected TableRow tblrowSyncLocParent;
	protected HtmlInputRadioButton radLocSyncParent;
	protected HtmlInputRadioButton radLocSyncSysDef;
	protected HtmlInputRadioButton radLocSyncNever;
	protected BoundBox_Foot_Note noteSyncLoc;
	protected PrinterGroupDomain domainGroupsPage;
	protected System.Web.UI.WebControls.Table Table2;
	protected TableRow TableRow1;
	protected StyledLabel noteMain;
	protected TableRow TableRow2;
	protected StyledLabel noteMain1;
	protected HtmlGenericControl divConfirm;
	protected PrinterDomainGroupConfirm CntrlConfirmDelete;
	protected HtmlGenericControl divButtons;
	protected StyledButton tbtnSave;
	protected StyledButton tbtnCancel;
	protected CustomValidator validSave;

	protected void Page_Load(System.Object sender, System.EventArgs e)
	{
		String noteText = "";
		String noteText2 = "";

		noteText2 += LangObject.getString(LangID, "SDE_NOTE");
		noteText += LangObject.getString(LangID, "SDE_2_SYSTEM_DEFAULT").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + LangObject.getString(LangID, "SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>");

		((WidgetWithSkin_Text)noteMain).Text = noteText2;
		((WidgetWithSkin_Text)noteMain1).Text = noteText;

		// check for a valid group
		int groupID = ValidURL();
		if (groupID == -1)
		{
			// Response.Redirect(string) ends the request, so no code after it runs for an invalid
			// group ID.
			Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));
		}

		// we'll need the group information to modify the schedulers and other tabs
		uc_config_assetMgrExport1.GroupID = groupID.ToString();

		// Group 12 is never configurable without ADR, and with ADR it is not configurable when
		// automatic metering mode is MISE.
		if ((!GS.ADR && groupID == 12) ||
			(GS.ADR && groupID == 12 && GS.gs_automaticMeteringMode == (int)Common.eAutomaticMeteringMode.MISE))
			Response.Redirect(Page.ResolveUrl("~/home.aspx"));

		// the network output group does not show the status section
		if (groupID == 12)
			uc_config_status1.Visible = false;
		else
			uc_config_status1.EventID = GroupID;

		// information will be the result of a secondary call, if the page is posting back
		if (Page.IsPostBack)
		{
			SubSection.Type = CollapseType.Collapsed;
			// these can get updated on postback if we changed the radio buttons for topmost, or subgroup
			if (tblGroupType.Visible == true)
			{
				// On postback, these controls are kept in step with the top-level/subgroup radio
				// choice. Only a new group shows tblGroupType, so an existing group's setup is not
				// overwritten here.
				uc_config_status1.topLevelGroup = !radSubgroupOf.Checked;
				uc_config_statistics1.showUseParent = radSubgroupOf.Checked;
				uc_econfig_statistics1.showUseParent = radSubgroupOf.Checked;
				PrinterAuditSchedule.UseParentVisible = radSubgroupOf.Checked;
			}
		}
		else
		{
			Setup_Page(groupID);

			((WidgetWithSkin_Text)noteSyncLoc).Text = "[4]&nbsp;" + LangObject.getString(LangID, "SDE_SYSTEM_DEFAULT_DEFINED").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx?TabSelected=tbNavSyncOptions") + "\">" + LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION") + "</a>");

			if (CWWPro)
			{
				PrinterExtendedDataSchedule.Visible = true;
				PrinterExtendedDataScheduleSpacer.Visible = true;

				GroupDB g = new GroupDB(Dsn);
				int parentGroupID = g.getParentGroupIDbyGroupID(groupID);

				// UseParent is hidden when the group has no parent, or when its parent is group 14
				// or group 5.
				if (parentGroupID == -1 || parentGroupID == 14 || parentGroupID == 5)
					PrinterExtendedDataSchedule.UseParentVisible = false;
			}

			//Server side security
			domainGroupsPage.Visible = GS.gs_GroupLevelPermissions;
		}

		// DataBind runs after all the control properties above are set, so the bound values
		// reflect the loaded or default settings.
		Page.DataBind();

		//set focus - if new group - group name textbox else owner
		if (int.Parse(GroupID) == 0 || int.Parse(GroupID) > 100)
			uc_config_identity1.SetFocusGroupName();
		else
			uc_config_identity1.SetFocusOwner();
	}

	private void Setup_Page(int iGroupID)
	{
		int iParentGroupID = -1;
		// An absent "par" leaves the parent as -1, which means top level. A non-numeric or
		// overflowing value redirects instead of defaulting.
		if (Request.QueryString["par"] != null)
		{
			try
			{
				iParentGroupID = Convert.ToInt32(Request.QueryString["par"]);
			}
			catch (FormatException)
			{
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));
			}
			catch (OverflowException)
			{
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));
			}
		}

		boxLocSync.Visible = CWWPro;

		// Group ID 0 means a new group is being created. Any other ID loads the stored group.
		if (iGroupID == 0)
			Setup_Page_New(iGroupID, iParentGroupID);
		else
			Setup_Page_Existing(iGroupID, iParentGroupID);
	}

	private void SetupCommunicationSettings(int printerGroupID, bool isNewGroup)
	{
		this.uc_commSettings.GroupID = printerGroupID.ToString();

		if (isNewGroup)
		{
			Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetries sD = new SnmpSettingsTimeoutRetriesService(GS).GetBySystemDefault();
			this.uc_commSettings.UserSelection = SnmpSettingsTimeoutRetriesService.GetUserSelection(Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetriesSources.SystemDefaults);
			this.uc_commSettings.Timeout = sD.Timeout;
			this.uc_commSettings.Retries = sD.Retries;
			Obrefen.CWW.CWWLib.Entities.NetworkUsageSettings usage = new NetworkUsageSettingsService().Get();
			PrinterExtendedDataSchedule.ScheduleType = enumUserSelection.UseSystemDefault;
			PrinterExtendedDataSchedule.IntervalType = IntervalEnum.None;
			PrinterExtendedDataSchedule.Interval = usage.PrinterExtendedDataSchedule.IntervalValue;
		}
		else
		{
			PrinterGroupSettingsService pgSettingsService = new PrinterGroupSettingsService(GS);
			Obrefen.CWW.CWWLib.Entities.PrinterGroupSettings pgSettings = pgSettingsService.GetByPrinterGroupID(printerGroupID);

			this.uc_commSettings.UserSelection = SnmpSettingsTimeoutRetriesService.GetUserSelection(pgSettings.SnmpSettingsTimeoutRetries.Source);
			this.uc_commSettings.Timeout = pgSettings.SnmpSettingsTimeoutRetries.Timeout;
			this.uc_commSettings.Retries = pgSettings.SnmpSettingsTimeoutRetries.Retries;

			PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetUserSelection(pgSettings.PrinterExtendedDataSchedule.ScheduleType);
			PrinterExtendedDataSchedule.IntervalType = ScheduleService.GetIntervalEnum(pgSettings.PrinterExtendedDataSchedule.IntervalType);
			PrinterExtendedDataSchedule.Interval = pgSettings.PrinterExtendedDataSchedule.IntervalValue;

			if (PrinterExtendedDataSchedule.ScheduleType == enumUserSelection.Never ||
			   PrinterExtendedDataSchedule.ScheduleType == enumUserSelection.UseSystemDefault)
			{
				// A Never or system-default selection always shows an interval of 15, whatever
				// value is stored, so the control has a usable number if the user switches to a
				// followed schedule.
				PrinterExtendedDataSchedule.Interval = 15; //Hard coded for case#9727
			}
		}
	}

	private void Setup_Page_Existing(int iGroupID, int iParentGroupID)
	{
		// user cannot select different parent groups for an existing group
		// so remove the options for selecting a group type

		string eventName;
		long intervalValue = 0;
		long intervalValueExtended = 0;
		IntervalEnum intervalTypeExtended = IntervalEnum.None;
		IntervalEnum intervalType = IntervalEnum.None;
		DateTime nextInterval = DateTime.Now;
		DateTime nextIntervalExtended = DateTime.Now;

		BradaVia g = getScheduler();
		if (g == null)
			Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));

		// An existing group's parent cannot change, so the group-type choice is never shown.
		tblGroupType.Visible = false;
		bool topLevelGroup = iParentGroupID == -1;

		String sgn = "";
		String sown = "";
		String turl = "";
		String semail = "";
		String sphone = "";
		String sloc = "";
		String sgc = "";

		SetupCommunicationSettings(iGroupID, false);

		enumUserSelection historyUsageSelection;
		int historyUsageSettings;
		enumUserSelection locationSyncSelection;
		enumUserSelection extendedSelection;
		enumUserSelection auditLogSelection;

		// display group information
		using (IDataReader dr = new GroupDB(GS.Dsn).getGroupByGroupID(iGroupID))
		{
			if (dr == null)
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));

			if (!dr.Read())
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(3));

			sgn = getDBString(dr, "g_groupName");
			sown = getDBString(dr, "g_ownerName");
			turl = getDBString(dr, "g_ownerURL");
			semail = getDBString(dr, "g_ownerEmail");
			sphone = getDBString(dr, "g_ownerPhone");
			sloc = getDBString(dr, "g_ownerLocation");
			sgc = Common.getGroupComment(LangObject, LangID, iGroupID, GS, iGroupID == 12);
			historyUsageSelection = (enumUserSelection)getDBInt32(dr, "g_historySelection");
			historyUsageSettings = getDBInt32(dr, "g_historySettings");
			locationSyncSelection = (enumUserSelection)getDBInt32(dr, "g_locationSyncSelection");
			extendedSelection = (enumUserSelection)getDBInt32(dr, "g_extendedsecurityIntervalType");
			auditLogSelection = (enumUserSelection)getDBInt32(dr, "g_auditLogIntervalType");

			((WidgetWithSkin_Text)_Title).Text = LangObject.getString(LangID, "SDE_CONFIGURE_GROUP_PROPERTIES") + ": " + Server.HtmlEncode(CompleteGroupName);

			// Only custom groups may be renamed or have their comment edited. Other groups show
			// their fixed name and use validation mode 2.
			bool canSetGroupName = Common.IsCustomGroup(iGroupID);
			bool groupIsNetworkOutputGroup = (12 == iGroupID);

			uc_config_identity1.showGroupName = true;
			uc_config_identity1.enableGroupName = canSetGroupName;
			uc_config_identity1.enableComment = canSetGroupName;
			uc_config_identity1.FootNoteNumber = groupIsNetworkOutputGroup ? 0 : 1;
			uc_config_identity1.validationMode = canSetGroupName ? 1 : 2;

			uc_config_identity1.groupName = canSetGroupName ? sgn : getGroupName(iGroupID, false);
			uc_config_identity1.owner = sown;
			uc_config_identity1.url = turl;
			uc_config_identity1.email = semail;
			uc_config_identity1.phone = sphone;
			uc_config_identity1.location = sloc;
			uc_config_identity1.comment = sgc;

			uc_config_status1.showUseSystemDefault = true;
			uc_config_status1.FootNoteNumber = 2;

			// configure the default information used to populate the scheduler
			uc_econfig_statistics1.showUseParent = (!topLevelGroup && iGroupID > 100);
			uc_econfig_statistics1.showUseSystemDefault = true;
			uc_econfig_statistics1.pollInterval = 1;
			uc_econfig_statistics1.pollIntervalType = IntervalEnum.Days;
			// The default next run is the top of the next hour. For example, at 14:37 it becomes
			// 15:00 the same day, and at 23:37 it rolls over to midnight.
			uc_econfig_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
			uc_econfig_statistics1.nextScheduledDateTime = uc_econfig_statistics1.nextScheduledDateTime.AddHours(1);
			// A group that cannot show Use Parent must not display a UseParent value it has
			// stored, so Never is shown instead.
			if (!uc_econfig_statistics1.showUseParent && extendedSelection == enumUserSelection.UseParent)
				uc_econfig_statistics1.scheduleType = enumUserSelection.Never;
			else
				uc_econfig_statistics1.scheduleType = extendedSelection;
			if (enumUserSelection.FollowThisSchedule == extendedSelection)
			{
				eventName = "PrinterExtendedSecurityData-" + iGroupID;
				if (g.EventExists(eventName))
				{
					g.GetScheduleForEvent(eventName, ref intervalTypeExtended, ref intervalValueExtended, ref nextIntervalExtended);
					uc_econfig_statistics1.pollInterval = (int)intervalValueExtended;
					uc_econfig_statistics1.pollIntervalType = intervalTypeExtended;
					uc_econfig_statistics1.nextScheduledDateTime = nextIntervalExtended;
				}
			}

			// Network Output Group does not have a status section
			// no status == no statistics/polling data
			if (groupIsNetworkOutputGroup)
			{
				uc_config_statistics1.Visible = false;
			}
			else
			{
				// configure the default information used to populate the scheduler
				uc_config_statistics1.showUseParent = (!topLevelGroup && iGroupID > 100);
				uc_config_statistics1.showUseSystemDefault = true;
				uc_config_statistics1.pollInterval = 1;
				uc_config_statistics1.pollIntervalType = IntervalEnum.Days;
				uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
				uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);

				uc_config_statistics1.scheduleType = historyUsageSelection;
				uc_config_statistics1.FootNoteNumber = 3;

				uc_config_status1.showUseSystemDefault = true;

				uc_config_status1.pollInterval = 1;
				uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
				uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);

				uc_config_status1.FootNoteNumber = 3;

				if (enumUserSelection.FollowThisSchedule == historyUsageSelection)
				{
					eventName = iGroupID + "-GroupStatistics";
					if (g.EventExists(eventName))
					{
						g.GetScheduleForEvent(eventName, ref intervalType, ref intervalValue, ref nextInterval);
						uc_config_statistics1.pollInterval = (int)intervalValue;
						uc_config_statistics1.pollIntervalType = intervalType;
						uc_config_statistics1.nextScheduledDateTime = nextInterval;
					}
					// The same bit layout that the save path writes: 0x0001 is page-count history
					// and 0x0002 is alert history.
					uc_config_statistics1.collectPageCountHistory = (historyUsageSettings & 0x0001) > 0;
					uc_config_statistics1.collectAlertHistory = (historyUsageSettings & 0x0002) > 0;
				}
			}

			bool includeUseParent = (!topLevelGroup && iGroupID > 100);
			PrinterAuditSchedule.UseParentVisible = includeUseParent;
			PrinterAuditSchedule.Interval = 1;
			PrinterAuditSchedule.IntervalType = IntervalEnum.Days;
			PrinterAuditSchedule.ScheduleDateTime = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0)).AddHours(1);

			if (!includeUseParent && auditLogSelection == enumUserSelection.UseParent)
				PrinterAuditSchedule.ScheduleType = enumUserSelection.Never;
			else
				PrinterAuditSchedule.ScheduleType = auditLogSelection;

			if (enumUserSelection.FollowThisSchedule == auditLogSelection)
			{
				eventName = "PrinterAuditlogRetrievalData-" + iGroupID;
				if (g.EventExists(eventName))
				{
					g.GetScheduleForEvent(eventName, ref intervalTypeExtended, ref intervalValueExtended, ref nextIntervalExtended);
					PrinterAuditSchedule.Interval = intervalValueExtended;
					PrinterAuditSchedule.IntervalType = intervalTypeExtended;
					PrinterAuditSchedule.ScheduleDateTime = nextIntervalExtended;
				}
			}

			// INTERNAL - WBPRO ONLY
			if (CWWPro && groupIsNetworkOutputGroup == false)
			{
				uc_config_assetMgrExport1.showUseParent = (!topLevelGroup && iGroupID > 100);
				uc_config_assetMgrExport1.showUseSystemDefault = true;
				uc_config_assetMgrExport1.FootNoteNumber = 4;

				if (iGroupID == 15 || iGroupID == 16)
				{
					var xsmSettingsSvc = new XsmSettingsService(GS);
					Obrefen.CWW.CWWLib.Entities.XsmSettings xsmSettings = xsmSettingsSvc.Get();

					Obrefen.CWW.CWWLib.Entities.XsmSettingsPrinterExport grpExportSettings = null;

					if (iGroupID == 15)
						grpExportSettings = xsmSettings.DataSync.ManagedPrintersExportSettings;
					else
						grpExportSettings = xsmSettings.DataSync.UnmanagedPrintersExportSettings;

					uc_config_assetMgrExport1.IntervalType = ScheduleService.GetIntervalEnum(grpExportSettings.Schedule.IntervalType);
					uc_config_assetMgrExport1.IntervalValue = (int)grpExportSettings.Schedule.IntervalValue;
					uc_config_assetMgrExport1.NextScheduledExport = grpExportSettings.Schedule.NextScheduledDateTime;

					uc_config_assetMgrExport1.JobDataExportEnabled = grpExportSettings.JobDataExportEnabled;
					uc_config_assetMgrExport1.PowerUsageExportEnabled = grpExportSettings.PowerUsageExportEnabled;
					uc_config_assetMgrExport1.StatusAndAlertHistoryExportEnabled = grpExportSettings.StatusAndAlertHistoryExportEnabled;
					uc_config_assetMgrExport1.DeleteNonNetworkPrintersEnabled = grpExportSettings.DeleteNonNetworkPrintersEnabled;
				}

				// The "use parent" location-sync row follows the same subgroup-above-100 rule. Any
				// unrecognized stored selection is shown as Never.
				tblrowSyncLocParent.Visible = (!topLevelGroup && iGroupID > 100);

				if (locationSyncSelection == enumUserSelection.UseParent)
				{
					radLocSyncParent.Checked = true;
				}
				else if (locationSyncSelection == enumUserSelection.UseSystemDefault)
				{
					radLocSyncSysDef.Checked = true;
				}
				else if (locationSyncSelection == enumUserSelection.Never)
				{
					radLocSyncNever.Checked = true;
				}
				else
				{
					radLocSyncNever.Checked = true;
				}
			}

			//Server side security
			Obrefen.CWW.CWWLib.Group currentGroupobj = new Obrefen.CWW.CWWLib.Group(GS);
			currentGroupobj.GetAssignedDomainGroupIDs(Convert.ToInt32(GroupID));
			int retVal;
			if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out retVal, GroupID))
			{
				ArrayList list = currentGroupobj.GetAssignedDomainGroupIDs(retVal);
				// The domain-group control reads its working list from this session key. It is
				// filled only when GroupID passes request validation.
				HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] = new XDMArrayList(list);
			}
		}
	}

	// we need to load the group list and decide where to put it
	// Configuration has only one of two variations, new group as in from button press
	// second variation is where we have a parent or a root location
	private void Setup_Page_New(int iGroupID, int iParentGroupID)
	{
		bool topLevelGroup = iParentGroupID == -1;
		// A new group starts with no assigned domain groups, so any cache left from another group
		// is dropped.
		HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] = null;

		if (topLevelGroup == true)
		{
			((WidgetWithSkin_Text)_Title).Text = LangObject.getString(LangID, "SDE_NEW_GROUP");
			int numGroups = new GroupDB(GS.Dsn).getNumberOfGroups();

			if (numGroups == 0)
			{
				// it has to be a top level group with no parents
				tblGroupType.Visible = false;
			}
			else
			{
				// fill the list of groups that can be selected as a parent

				ArrayList orderedGroupNameList = new ArrayList();
				ArrayList orderedGroupIDList = new ArrayList();
				int iDepth = 0;

				// The depth limit is one less than gs_maxGroupLevels, so a chosen parent still
				// leaves room for a child level.
				GetOrderedGroupHierarchy(ref orderedGroupNameList, ref orderedGroupIDList, ref iDepth, false, GS.gs_maxGroupLevels - 1);

				string groupName; int groupID;

				for (int i = 0; i < orderedGroupNameList.Count; i++)
				{
					groupName = (string)orderedGroupNameList[i];
					groupID = (int)orderedGroupIDList[i];
					selAvailableGroups.Items.Add(new ListItem(groupName, groupID.ToString()));
				}

				// set the match
				selAvailableGroups.SelectedIndex = 0;
				// The parent list stays disabled until the subgroup radio button enables it. The
				// first entry is preselected so SelectedIndex is always valid when saving.
				selAvailableGroups.Enabled = false;
			}

			// If no group can be a parent, the group-type choice is hidden and the group can only
			// be top level.
			if (selAvailableGroups.Items.Count <= 0)
				tblGroupType.Visible = false;
		}
		else
		{
			((WidgetWithSkin_Text)_Title).Text = LangObject.getString(LangID, "SDE_NEW_SUBGROUP");
			tblGroupType.Visible = false;
			uc_config_status1.topLevelGroup = false;
		}

		SetupCommunicationSettings(iGroupID, true);

		uc_config_identity1.showGroupName = true;
		uc_config_identity1.enableGroupName = true;
		uc_config_identity1.enableComment = true;
		uc_config_identity1.FootNoteNumber = 1;
		uc_config_identity1.validationMode = 1;

		uc_config_status1.FootNoteNumber = 2;
		uc_config_status1.showUseSystemDefault = true;
		uc_config_status1.pollInterval = 1;
		uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
		uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);
		uc_config_status1.scheduleType = enumUserSelection.Never;

		// configure the default information used to populate the scheduler
		uc_config_statistics1.showUseParent = !topLevelGroup;
		uc_config_statistics1.showUseSystemDefault = true;
		uc_config_statistics1.pollInterval = 1;
		uc_config_statistics1.pollIntervalType = IntervalEnum.Days;
		uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
		uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);
		uc_config_statistics1.scheduleType = enumUserSelection.Never;
		uc_config_statistics1.FootNoteNumber = 3;

		// configure the default information used to populate the scheduler
		uc_econfig_statistics1.showUseParent = !topLevelGroup;
		uc_econfig_statistics1.showUseSystemDefault = true;
		uc_econfig_statistics1.pollInterval = 1;
		uc_econfig_statistics1.pollIntervalType = IntervalEnum.Days;
		uc_econfig_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
		uc_econfig_statistics1.nextScheduledDateTime = uc_econfig_statistics1.nextScheduledDateTime.AddHours(1);
		uc_econfig_statistics1.scheduleType = enumUserSelection.Never;

		//Schedule settings for AuditLog Retrieval
		PrinterAuditSchedule.UseParentVisible = !topLevelGroup;
		PrinterAuditSchedule.Interval = 1;
		PrinterAuditSchedule.IntervalType = IntervalEnum.Days;
		PrinterAuditSchedule.ScheduleDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
		PrinterAuditSchedule.ScheduleDateTime = PrinterAuditSchedule.ScheduleDateTime.AddHours(1);
		PrinterAuditSchedule.ScheduleType = enumUserSelection.Never;

		// INTERNAL - WBPRO ONLY
		uc_config_assetMgrExport1.showUseParent = !topLevelGroup;
		uc_config_assetMgrExport1.showUseSystemDefault = true;

		// configure the default information used to populate the asset manager export schedule
		if (topLevelGroup)
		{
			uc_config_assetMgrExport1.schedScheduleType = enumUserSelection.Never;
			uc_config_assetMgrExport1.eventScheduleType = enumUserSelection.Never;
		}
		else
		{
			uc_config_assetMgrExport1.schedScheduleType = enumUserSelection.UseParent;
			uc_config_assetMgrExport1.eventScheduleType = enumUserSelection.UseParent;
		}
		uc_config_assetMgrExport1.FootNoteNumber = 4;

		if (CWWPro)
		{
			tblrowSyncLocParent.Visible = !topLevelGroup;
			radLocSyncNever.Checked = true;
		}
	}

	public void tbtnCancel_Click(System.Object sender, System.EventArgs e)
	{
		// Cancelling discards any pending domain-group edits held in the session.
		HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] = null;

		int groupID = ValidURL();
		int iparentGroupID = -1;
		// a group of -1 is pretty bad, redirect it
		if (groupID == -1)
		{
			Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + System.Convert.ToString(3));
		}

		// is it a new group?
		if (Request.QueryString["par"] != null)
		{
			try
			{
				iparentGroupID = Convert.ToInt32(Request.QueryString["par"]);
			}
			catch
			{
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + System.Convert.ToString(3));
			}
		}

		String redirectLocation;

		if (groupID == 0)
		{
			// if its a new group we will not have anything to redirect to
			if (-1 == iparentGroupID)
			{
				redirectLocation = Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + System.Convert.ToString(3);
			}
			else
			{
				redirectLocation = Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + iparentGroupID;
			}
		}
		else
		{
			redirectLocation = Page.ResolveUrl("~/Devices/Printers/groupInfo.aspx?reloadLeft=true&groupID=") + groupID;
		}

		Response.Redirect(redirectLocation);
	}

	public void tbtnSave_Click(System.Object sender, System.EventArgs e)
	{
		// determine group or subgroup operation
		int groupID = ValidURL();
		int iparentGroupID = -1;

		// a group of -1 is pretty bad, redirect it
		if (groupID == -1)
		{
			Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + System.Convert.ToString(3));
		}

		GroupDB g = new GroupDB(GS.Dsn);

		// Group 12 saves only its identity and communication settings and then redirects, so the
		// schedule and group-update code below never runs for it.
		if (groupID == 12)
		{
			if (!uc_config_identity1.isValid())
				return;

			g.updateGroupIdentity(groupID, uc_config_identity1.groupName, uc_config_identity1.owner, uc_config_identity1.email, uc_config_identity1.phone, uc_config_identity1.url, uc_config_identity1.location, uc_config_identity1.comment);
			SaveAndLogCommunicationSettings(groupID, false, null);

			String redirectURL = Page.ResolveUrl("~/Devices/Printers/groupInfo.aspx?reloadLeft=true&groupID=") + groupID;
			Response.Redirect(redirectURL);
		}

		// is it a new group?
		if (Request.QueryString["par"] != null)
		{
			try
			{
				iparentGroupID = Convert.ToInt32(Request.QueryString["par"]);
			}
			catch
			{
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=") + System.Convert.ToString(3));
			}
		}

		if (!validate(sender) || !Page.IsValid)
			return;

		// get our values from the subsections on this page before we start updating the group information
		int historyUsageSettings = 0;
		// Builds the history bit mask: page count gives 1, alert history gives 2, and both give 3.
		if (uc_config_statistics1.collectPageCountHistory)
			historyUsageSettings |= 0x0001;
		if (uc_config_statistics1.collectAlertHistory)
			historyUsageSettings |= 0x0002;

		enumUserSelection schedSchedType = enumUserSelection.Never;
		enumUserSelection eventSchedType = enumUserSelection.Never;
		enumUserSelection? pollingUsageSelection = null;
		int updateGroupID;
		bool isNewGroup;

		if (groupID == 0)
		{
			// we are either doing a new group or a new subgroup
			// groups with par value of -1 do not have a parent
			// groups with par value that is not -1 have a parent specified by the value

			// check the radio button group to see what we should be doing
			if (tblGroupType.Visible == true)
			{
				if (radSubgroupOf.Checked == true)
				{
					// The parent comes from the selected list item's value, not from "par".
					// updateGroupID then carries the parent ID for a new subgroup.
					iparentGroupID = System.Convert.ToInt32(selAvailableGroups.Items[selAvailableGroups.SelectedIndex].Value);
					updateGroupID = iparentGroupID;
				}
				else
				{
					// setting par to -1 creates a Group
					iparentGroupID = -1;
					updateGroupID = -1;
				}
			}
			else
			{
				// we do not display any options in this situation,
				// it had to be a subgroup, since we are checking a new group for its parent
				updateGroupID = iparentGroupID;
			}

			isNewGroup = true;
		}
		else
		{
			updateGroupID = groupID;
			isNewGroup = false;
		}

		enumUserSelection locationSyncSelection = enumUserSelection.Never;
		if (CWWPro)
		{
			if (radLocSyncParent.Checked)
				locationSyncSelection = enumUserSelection.UseParent;
			else if (radLocSyncSysDef.Checked)
				locationSyncSelection = enumUserSelection.UseSystemDefault;
			else if (radLocSyncNever.Checked)
				locationSyncSelection = enumUserSelection.Never;
			else
				locationSyncSelection = enumUserSelection.Never;
		}

		bool topLevelGroup = iparentGroupID == -1;

		enumUserSelection? oldLocationSyncSelection = null;
		enumUserSelection? extendedSelection = null;
		enumUserSelection? auditLogSelection = null;
		int oldHistoryUsageSettings = 0;
		int pollingUsageSettings = 0;
		enumUserSelection? oldHistoryUsageSelection = null;
		int metersInterval = 0;
		int suppliesInterval = 0;
		int printerAlertsInterval = 0;
		AdvancedSettingIntervalEnum metersIntervalType = AdvancedSettingIntervalEnum.GlobalSysDef;
		AdvancedSettingIntervalEnum suppliesIntervalType = AdvancedSettingIntervalEnum.GlobalSysDef;
		AdvancedSettingIntervalEnum printerAlertsIntervalType = AdvancedSettingIntervalEnum.GlobalSysDef;

		if (!isNewGroup)
		{
			// load the information we are about to overwrite
			using (IDataReader dr = g.getGroupByGroupID(groupID))
			{
				if (dr.Read())
				{
					//get our original data for the scheduler(s)
					oldLocationSyncSelection = (enumUserSelection)getDBInt32(dr, "g_locationSyncSelection");
					extendedSelection = (enumUserSelection)getDBInt32(dr, "g_extendedsecurityIntervalType");
					auditLogSelection = (enumUserSelection)getDBInt32(dr, "g_auditLogIntervalType");
					pollingUsageSelection = (enumUserSelection)getDBInt32(dr, "g_pollingSelection");

					oldHistoryUsageSettings = getDBInt32(dr, "g_historySettings");
					pollingUsageSettings = getDBInt32(dr, "g_pollingSettings");

					oldHistoryUsageSelection = (enumUserSelection)getDBInt32(dr, "g_historySelection");

					// groups that cannot use the parent settings show Never instead of Use Parent
					bool includeUseParent = !topLevelGroup && groupID > 100;
					// This mirrors the Setup_Page_Existing display rule. The stored UseParent is
					// compared as Never, so the old value matches what the user actually saw.
					if (!includeUseParent && extendedSelection == enumUserSelection.UseParent)
						extendedSelection = enumUserSelection.Never;
					if (!includeUseParent && auditLogSelection == enumUserSelection.UseParent)
						auditLogSelection = enumUserSelection.Never;

					metersInterval = getDBInt32(dr, "g_metersInterval");
					metersIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(dr, "g_metersIntervalType");
					suppliesInterval = getDBInt32(dr, "g_suppliesInterval");
					suppliesIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(dr, "g_suppliesIntervalType");
					printerAlertsInterval = getDBInt32(dr, "g_printerAlertsInterval");
					printerAlertsIntervalType = (AdvancedSettingIntervalEnum)getDBInt32(dr, "g_printerAlertsIntervalType");
				}
			}
		}

		Dictionary<string, List<LogEntryDetailChange>> schedEventsToLog = new Dictionary<string, List<LogEntryDetailChange>>();
		List<LogEntryDetailChange> schedLogInfo = new List<LogEntryDetailChange>();


		// Update the polling information
		string schedEventSuffix = "-GroupStatus";
		GroupInfoConfigSettings newConfigurationStatus = new GroupInfoConfigSettings(groupID + schedEventSuffix, uc_config_status1.scheduleType,
			uc_config_status1.pollInterval, uc_config_status1.PollIntervalType, uc_config_status1.nextScheduledDateTime);
		// In our special Basic-Plus group we render the ui with meter/supply/printer alerts intervals
		newConfigurationStatus.SetAuditLogSettings(
			uc_config_status1.StatusSelection,
			uc_config_status1.MetersInterval, uc_config_status1.MetersIntervalType,
			uc_config_status1.SuppliesInterval, uc_config_status1.SuppliesIntervalType,
			uc_config_status1.PrinterAlertsInterval, uc_config_status1.PrinterAlertsIntervalType);
		int statusSetting = 0;

		// This relies on StatusEnum ordering: Full is at or above BasicPlus, so Full gets every
		// BasicPlus bit plus 0x0400. Example: BasicPlus gives 0x2230 and Full gives 0x2630. 0x0200
		// is set twice, which has no effect.
		if (uc_config_status1.StatusSelection >= uc_config_status.StatusEnum.BasicPlus)
		{
			statusSetting |= 0x0010;
			statusSetting |= 0x0020;
			statusSetting |= 0x2000;
			statusSetting |= 0x0200;

			if (uc_config_status1.StatusSelection >= uc_config_status.StatusEnum.Full)
			{
				statusSetting |= 0x0400;
				statusSetting |= 0x0200;
			}
		}
		newConfigurationStatus.ConfigureSetting(statusSetting);

		// bring in the old options for the event information from the scheduler
		GroupInfoConfigSettings originalConfigurationStatus = GetOldConfiguration(groupID + schedEventSuffix, pollingUsageSelection);
		// The old status configuration is built from the row read above. For a new group, every
		// value stays at its zero or GlobalSysDef default, so all non-default choices are logged
		// as changes.
		originalConfigurationStatus.SetAuditLogSettings(null, metersInterval, metersIntervalType, suppliesInterval, suppliesIntervalType, printerAlertsInterval, printerAlertsIntervalType);
		originalConfigurationStatus.ConfigureSetting(pollingUsageSettings);
		schedLogInfo.AddRange(CreateEventLogInfo(schedEventSuffix, groupID, "SDE_STATUS_RETRIEVAL", originalConfigurationStatus, newConfigurationStatus, true));
		schedEventsToLog.Add(schedEventSuffix, schedLogInfo);


		schedLogInfo = new List<LogEntryDetailChange>();


		// Update the extended information
		schedEventSuffix = "PrinterExtendedSecurityData-";
		GroupInfoConfigSettings newConfigurationExtended = new GroupInfoConfigSettings(schedEventSuffix + groupID,
			uc_econfig_statistics1.scheduleType, uc_econfig_statistics1.pollInterval, uc_econfig_statistics1.pollIntervalType,
			uc_econfig_statistics1.nextScheduledDateTime);
		// bring in the old options for the event information from the scheduler
		GroupInfoConfigSettings originalConfigurationExtended = GetOldConfiguration(schedEventSuffix + groupID, extendedSelection);
		schedLogInfo.AddRange(CreateEventLogInfo(schedEventSuffix, groupID, "SDE_EXTENDED_SECURITY_DATA1", originalConfigurationExtended, newConfigurationExtended, false));
		schedEventsToLog.Add(schedEventSuffix, schedLogInfo);

		schedLogInfo = new List<LogEntryDetailChange>();


		// Update the Auditlog information
		schedEventSuffix = "PrinterAuditlogRetrievalData-";
		// Unless the audit schedule is followed, its interval is always stored and compared as 1.
		// This keeps the old-versus-new comparison from reporting a hidden interval.
		GroupInfoConfigSettings newConfigurationAudit = new GroupInfoConfigSettings(schedEventSuffix + groupID,
			PrinterAuditSchedule.ScheduleType, PrinterAuditSchedule.ScheduleType == enumUserSelection.FollowThisSchedule ? (int)PrinterAuditSchedule.Interval : 1,
			PrinterAuditSchedule.IntervalType, PrinterAuditSchedule.ScheduleDateTime);
		// bring in the old options for the event information from the scheduler
		GroupInfoConfigSettings originalConfigurationAudit = GetOldConfiguration(schedEventSuffix + groupID, auditLogSelection);
		schedLogInfo.AddRange(CreateEventLogInfo(schedEventSuffix, groupID, "SDE_AUDIT_LOG_RETRIEVAL", originalConfigurationAudit, newConfigurationAudit, false));
		schedEventsToLog.Add(schedEventSuffix, schedLogInfo);

		schedLogInfo = new List<LogEntryDetailChange>();


		// Update the history information
		schedEventSuffix = "-GroupStatistics";
		GroupInfoConfigSettings newConfigurationHistory = new GroupInfoConfigSettings(groupID + schedEventSuffix,
			uc_config_statistics1.scheduleType, uc_config_statistics1.pollInterval, uc_config_statistics1.pollIntervalType,
			uc_config_statistics1.nextScheduledDateTime);
		newConfigurationHistory.ConfigureSetting(historyUsageSettings);
		// bring in the old options for the event information from the scheduler
		GroupInfoConfigSettings originalConfigurationHistory = GetOldConfiguration(groupID + schedEventSuffix, oldHistoryUsageSelection);
		originalConfigurationHistory.ConfigureSetting(oldHistoryUsageSettings);
		schedLogInfo.AddRange(CreateEventLogInfo(schedEventSuffix, groupID, "SDE_HISTORY_RETRIEVAL", originalConfigurationHistory, newConfigurationHistory, false));
		schedEventsToLog.Add(schedEventSuffix, schedLogInfo);

		schedLogInfo = new List<LogEntryDetailChange>();


		// Update the Location Sync information
		schedEventSuffix = "LSync";
		GroupInfoConfigSettings newConfigurationLSync = new GroupInfoConfigSettings(schedEventSuffix + groupID,
			locationSyncSelection, 0, IntervalEnum.None, DateTime.MinValue);

		GroupInfoConfigSettings originalConfigurationLSync = GetOldConfiguration(schedEventSuffix + groupID, oldLocationSyncSelection);
		schedLogInfo.AddRange(CreateEventLogInfo(schedEventSuffix, groupID, "SDE_DATA_SYNCHRONIZATION", originalConfigurationLSync, newConfigurationLSync, false));
		schedEventsToLog.Add(schedEventSuffix, schedLogInfo);


		// INTERNAL - WBPRO ONLY - Asset Mgr export schedule
		if (CWWPro)
		{
			schedSchedType = uc_config_assetMgrExport1.schedScheduleType;
			eventSchedType = uc_config_assetMgrExport1.eventScheduleType;

			// Asset Mgr export settings for the Managed and Unmanaged Printers groups
			if (groupID == 15 || groupID == 16)
			{
				var xsmSettingsSvc = new XsmSettingsService(GS);
				Obrefen.CWW.CWWLib.Entities.XsmSettings xsmSettings = xsmSettingsSvc.Get();

				Obrefen.CWW.CWWLib.Entities.XsmSettingsPrinterExport grpExportSettings = null;

				if (groupID == 15)
					grpExportSettings = xsmSettings.DataSync.ManagedPrintersExportSettings;
				else
					grpExportSettings = xsmSettings.DataSync.UnmanagedPrintersExportSettings;

				grpExportSettings.Schedule.ScheduleType = ScheduleService.GetScheduleType(uc_config_assetMgrExport1.ScheduleType);
				grpExportSettings.Schedule.IntervalType = ScheduleService.GetScheduleIntervalType(uc_config_assetMgrExport1.IntervalType);
				grpExportSettings.Schedule.IntervalValue = uc_config_assetMgrExport1.IntervalValue;
				grpExportSettings.Schedule.NextScheduledDateTime = uc_config_assetMgrExport1.NextScheduledExport;

				// User's selection should be ignored for Managed Printers group:
				grpExportSettings.DeleteNonNetworkPrintersEnabled = groupID != 15
					? uc_config_assetMgrExport1.DeleteNonNetworkPrintersEnabled : false;

				grpExportSettings.JobDataExportEnabled = uc_config_assetMgrExport1.JobDataExportEnabled;
				grpExportSettings.PowerUsageExportEnabled = uc_config_assetMgrExport1.PowerUsageExportEnabled;
				grpExportSettings.StatusAndAlertHistoryExportEnabled = uc_config_assetMgrExport1.StatusAndAlertHistoryExportEnabled;

				Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes pollInterval = ScheduleService.GetScheduleIntervalType(uc_config_status1.PollIntervalType);
				if (groupID == 15)
				{
					// Managed Printers group status retrieval settings should follow the settings from the Status tab
					string eventName = groupID + "-GroupStatus";
					IntervalEnum statusIntervalType = IntervalEnum.None;
					long statusIntervalValue = 15;
					DateTime nextScheduledDateTime = DateTime.Now;
					// The status interval and date come from the scheduler by reference. The
					// initial 15 and Now are used only if the call leaves them unchanged.
					getScheduler().GetScheduleForEvent(eventName, ref statusIntervalType, ref statusIntervalValue, ref nextScheduledDateTime);
					// With no stored status interval type, the next run is computed from now and
					// the page's interval, but only for Hours or Minutes.
					if (statusIntervalType == IntervalEnum.None)
					{
						if (pollInterval == Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.Hours)
						{
							nextScheduledDateTime = DateTime.Now.AddHours(uc_config_status1.pollInterval);
						}
						else if (pollInterval == Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.Minutes)
						{
							nextScheduledDateTime = DateTime.Now.AddMinutes(uc_config_status1.pollInterval);
						}
					}

					xsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.NextScheduledDateTime = nextScheduledDateTime;
					xsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalValue = uc_config_status1.pollInterval;
					xsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType = pollInterval;
					xsmSettings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.ScheduleType = ScheduleService.GetScheduleType(uc_config_status1.scheduleType);
				}
				else
				{
					DateTime nextScheduledDateTime = DateTime.Now;
					// For the Unmanaged Printers group, the next run is always computed from now:
					// plus hours or days. Any other interval type keeps now.
					if (pollInterval == Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.Hours)
					{
						nextScheduledDateTime = nextScheduledDateTime.AddHours(uc_config_status1.pollInterval);
					}
					else if (pollInterval == Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.Days)
					{
						nextScheduledDateTime = nextScheduledDateTime.AddDays(uc_config_status1.pollInterval);
					}

					// Unmanaged Printers group status retrieval settings should follow the settings from the Status tab
					xsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalValue = uc_config_status1.pollInterval;
					xsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType = pollInterval;
					xsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.NextScheduledDateTime = nextScheduledDateTime;
					xsmSettings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.ScheduleType = ScheduleService.GetScheduleType(uc_config_status1.scheduleType);
				}
				xsmSettingsSvc.Save(xsmSettings);
			}
		}

		// Update the database with our new group if name is valid
		var group = new Obrefen.CWW.CWWLib.Group(GS);
		// A duplicate group name aborts the save here and shows the error on the identity control.
		if (!group.groupNameValid(uc_config_identity1.groupName, groupID, iparentGroupID))
		{
			if (uc_config_identity1?.ValidGroupName != null)
			{
				uc_config_identity1.ValidGroupName.IsValid = false;
				uc_config_identity1.ValidGroupName.ErrorMessage = genErrorText(getString("SDE_ALREADY_GROUP_NAME"), IconType.Error);
			}
			return;
		}

		int extendedInterval = 0;
		int extendedIntervalType = 0;
		// The extended interval and selection are sent only when that control is visible.
		// Otherwise both stay 0.
		if (uc_econfig_statistics1.Visible)
		{
			extendedInterval = uc_econfig_statistics1.pollInterval;
			extendedIntervalType = (int)uc_econfig_statistics1.scheduleType;
		}

		long intervalValue = 0;
		int intervalType = 0;
		// The audit "interval type" column actually receives the schedule selection. The interval
		// is 1 unless the schedule is followed, matching the value built for the log above.
		intervalType = (int)PrinterAuditSchedule.ScheduleType;
		if (PrinterAuditSchedule.ScheduleType == enumUserSelection.FollowThisSchedule)
		{
			intervalValue = PrinterAuditSchedule.Interval;
		}
		else
		{
			intervalValue = 1;
		}

		int newGroupID = group.addorUpdateGroup(updateGroupID, isNewGroup, uc_config_identity1.groupName, uc_config_identity1.owner,
			uc_config_identity1.email, uc_config_identity1.phone, uc_config_identity1.url, uc_config_identity1.location,
			uc_config_identity1.comment, (int)uc_config_statistics1.scheduleType, historyUsageSettings, (int)locationSyncSelection,
			(int)schedSchedType, (int)eventSchedType, g.getInheritFromParent(groupID), uc_config_status1.MetersInterval,
			(int)uc_config_status1.MetersIntervalType, uc_config_status1.SuppliesInterval, (int)uc_config_status1.SuppliesIntervalType,
			uc_config_status1.PrinterAlertsInterval, (int)uc_config_status1.PrinterAlertsIntervalType, extendedInterval, extendedIntervalType,
			(int)intervalValue, intervalType);

		// addorUpdateGroup returning -1 means nothing was saved. The page then falls through
		// without redirecting.
		if (-1 != newGroupID)
		{
			// GroupID must hold the new ID before the subsection controls are retargeted and Apply
			// runs. Otherwise a new group's configuration would be written under ID 0.
			GroupID = newGroupID.ToString();

			BradaVia Event = getScheduler();
			Common.SaveSchedule(GS, newGroupID.ToString(), Event, EventType.History, uc_config_statistics1.scheduleType, uc_config_statistics1.pollInterval, uc_config_statistics1.pollIntervalType, uc_config_statistics1.nextScheduledDateTime);
			if (uc_econfig_statistics1.Visible)
			{
				BradaVia ExtendedEvent = getScheduler();
				Common.SaveSchedule(GS, newGroupID.ToString(), ExtendedEvent, EventType.PrinterExtendedDataGroup, uc_econfig_statistics1.scheduleType, uc_econfig_statistics1.pollInterval, uc_econfig_statistics1.pollIntervalType, uc_econfig_statistics1.nextScheduledDateTime);
			}
			if (PrinterAuditSchedule.Visible)
			{
				BradaVia AuditLogEvent = getScheduler();
				long Interval = 1;
				if (PrinterAuditSchedule.ScheduleType == enumUserSelection.FollowThisSchedule)
					Interval = PrinterAuditSchedule.Interval;
				Common.SaveSchedule(GS, newGroupID.ToString(), AuditLogEvent, EventType.AuditLogRetrieval, PrinterAuditSchedule.ScheduleType, Interval, PrinterAuditSchedule.IntervalType, PrinterAuditSchedule.ScheduleDateTime);
			}

			// when we are saving a new group we must also save the order index for it
			if (isNewGroup)
			{
				// A new group has no order index until one is read back for it and stored.
				int orderIndex = group.getOrderIndex(newGroupID);
				g.updateGroupOrderIndex(newGroupID, orderIndex);
			}

			g.updateGroupPolling(newGroupID, 0, (int)uc_config_status1.scheduleType);

			String redirectURL = Page.ResolveUrl("~/Devices/Printers/groupInfo.aspx?groupID=") + newGroupID;

			// reload the left panel when the group name changed
			if (uc_config_identity1.GroupNameChanged)
				redirectURL += "&reloadLeft=true";

			// update the subsections for the new groupID, so that files are saved in the new group's directory
			uc_config_status1.EventID = GroupID;
			this.uc_commSettings.GroupID = GroupID;
			uc_config_statistics1.GroupID = GroupID;
			uc_econfig_statistics1.GroupID = GroupID;
			PrinterAuditSchedule.GroupID = GroupID;
			uc_config_assetMgrExport1.GroupID = GroupID;

			// must call Apply to generate the new config file for the group since GroupID changed
			// after Init and before calling the subsection apply operations
			Apply();

			// This runs only after addorUpdateGroup returns a real ID, so new group settings and
			// the audit log entry are keyed to that ID. schedEventsToLog carries the per-schedule
			// changes collected earlier.
			SaveAndLogCommunicationSettings(newGroupID, isNewGroup, schedEventsToLog);

			//Save Asset export settings if needed
			if (groupID == 15 || groupID == 16)
			{
				(new Obrefen.CWW.CWWLib.SchedUpdateAssetManager(GS)).ExportSettingsToXSM();
			}

			//Save Group Domain components
			List<Guid> list = new List<Guid>();
			ArrayList grpList = domainGroupsPage.AssignedDomainGroupsCache;
			// A missing session cache is treated as an empty list, so AssignDomainGroup then
			// receives no domain groups.
			for (int i = 0; (grpList != null) && (i < grpList.Count); i++)
				list.Add((Guid)grpList[i]);
			group.AssignDomainGroup(list, Convert.ToInt32(GroupID));
			// The session cache is cleared only after the assignment is stored, so it cannot leak
			// into the next group edited in this session.
			HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] = null;

			Response.Redirect(redirectURL);
		}
	}

	public void radTopLevelGroup_onclick(System.Object sender, System.EventArgs e)
	{
		selAvailableGroups.Enabled = false;
	}

	public void radSubgroupOf_onclick(System.Object sender, System.EventArgs e)
	{
		selAvailableGroups.Enabled = true;
	}

	private void SaveAndLogCommunicationSettings(int printerGroupID, bool isNewGroup, Dictionary<string, List<LogEntryDetailChange>> logEntries)
	{
		PrinterGroupSettingsService pgSettingsService = new PrinterGroupSettingsService(GS);

		Obrefen.CWW.CWWLib.Entities.PrinterGroupSettings oldSettings = null;
		// A new group has no stored settings, so oldSettings stays null. That is the reason LogAdd
		// is used instead of LogChanges below.
		if (!isNewGroup) // there is no data for the group yet if we are creating a new group
			oldSettings = pgSettingsService.GetByPrinterGroupID(printerGroupID);

		Obrefen.CWW.CWWLib.Entities.PrinterGroupSettings ugpgSettings = new Obrefen.CWW.CWWLib.Entities.PrinterGroupSettings();

		// set the communications value first
		ugpgSettings.SnmpSettingsTimeoutRetries.Source = SnmpSettingsTimeoutRetriesService.GetSnmpSettingsTimeoutRetriesSource(this.uc_commSettings.UserSelection);

		// UseParent copies the parent's current timeout and retries into this group at save time.
		// System defaults are copied the same way. Any unknown source is treated as system
		// defaults.
		switch (ugpgSettings.SnmpSettingsTimeoutRetries.Source)
		{
			case Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetriesSources.UseParent:

				GroupDB g = new GroupDB(Dsn);
				// The parent is looked up from the stored group, so this runs only after the group
				// row exists. For a new subgroup, tbtnSave_Click calls this after
				// addorUpdateGroup.
				Obrefen.CWW.CWWLib.Entities.PrinterGroupSettings parentSettings = pgSettingsService.GetByPrinterGroupID(g.getParentGroupIDbyGroupID(printerGroupID));

				ugpgSettings.SnmpSettingsTimeoutRetries.Timeout = parentSettings.SnmpSettingsTimeoutRetries.Timeout;
				ugpgSettings.SnmpSettingsTimeoutRetries.Retries = parentSettings.SnmpSettingsTimeoutRetries.Retries;
				break;

			case Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetriesSources.UserDefined:
				ugpgSettings.SnmpSettingsTimeoutRetries.Timeout = this.uc_commSettings.Timeout;
				ugpgSettings.SnmpSettingsTimeoutRetries.Retries = this.uc_commSettings.Retries;
				break;


			case Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetriesSources.SystemDefaults:
			default:
				SnmpSettingsTimeoutRetriesService snmpSettingService = new SnmpSettingsTimeoutRetriesService();
				Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetries settings = snmpSettingService.GetBySystemDefault();
				ugpgSettings.SnmpSettingsTimeoutRetries.Timeout = settings.Timeout;
				ugpgSettings.SnmpSettingsTimeoutRetries.Retries = settings.Retries;
				break;
		}

		if (CWWPro)
		{
			ugpgSettings.PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetScheduleType(PrinterExtendedDataSchedule.ScheduleType);
			if (ugpgSettings.PrinterExtendedDataSchedule.ScheduleType == Obrefen.CWW.CWWLib.Entities.ScheduleTypes.FollowThisSchedule)
			{
				ugpgSettings.PrinterExtendedDataSchedule.IntervalType = Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.LegacyMinutes;
				ugpgSettings.PrinterExtendedDataSchedule.IntervalValue = PrinterExtendedDataSchedule.Interval;
				// A followed extended-data schedule is stored in LegacyMinutes, and its first run
				// is set to now plus the interval. For example, 30 gives a first run 30 minutes
				// from now.
				ugpgSettings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now.AddMinutes(ugpgSettings.PrinterExtendedDataSchedule.IntervalValue);
			}
			else if (oldSettings != null)
			{
				// For non-followed selections, the previous interval value is carried over. For a
				// new group, oldSettings is null, so this block is skipped and the entity keeps
				// its defaults.
				ugpgSettings.PrinterExtendedDataSchedule.IntervalType = Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.GlobalSysDef;
				ugpgSettings.PrinterExtendedDataSchedule.IntervalValue = oldSettings.PrinterExtendedDataSchedule.IntervalValue;
				ugpgSettings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
			}
		}
		else
		{
			//Hard coded for Customer Editions
			ugpgSettings.PrinterExtendedDataSchedule.ScheduleType = Obrefen.CWW.CWWLib.Entities.ScheduleTypes.Always;
			ugpgSettings.PrinterExtendedDataSchedule.IntervalType = Obrefen.CWW.CWWLib.Entities.ScheduleIntervalTypes.GlobalSysDef;
			// Editions without CWWPro always store a fixed extended-data schedule: Always,
			// GlobalSysDef, interval 360, starting now. The page's selection is ignored.
			ugpgSettings.PrinterExtendedDataSchedule.IntervalValue = 360;
			ugpgSettings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
		}

		pgSettingsService.Save(printerGroupID, ugpgSettings);
		if (isNewGroup)
		{
			pgSettingsService.LogAdd(printerGroupID, Obrefen.CWW.CWWLib.Entities.LogEntrySources.Group, getRemoteUserID(), getRemoteUserAddress(), getString("SDE_GROUP_CONFIGURATION") + " " + getString("SDE_ADDED"), ugpgSettings, logEntries);
		}
		else
		{
			pgSettingsService.LogChanges(printerGroupID, Obrefen.CWW.CWWLib.Entities.LogEntrySources.Group, getRemoteUserID(), oldSettings, ugpgSettings, getRemoteUserAddress(), getString("SDE_GROUP_CONFIGURATION") + " " + getString("SDE_UPDATED"), logEntries);
		}
	}

	private bool validate(System.Object sender)
	{
		// validate group info
		bool idValid = uc_config_identity1.isValid();

		// validate Statistics settings
		bool statsValid = uc_config_statistics1.isValid();
		bool extendedStatsValid = uc_econfig_statistics1.isValid();

		// validate status settings
		bool statusValid = uc_config_status1.isValid();

		//validate Asset Manager Export Config
		bool assetMgrExportConfigValid = true;
		if (CWWPro)
			assetMgrExportConfigValid = uc_config_assetMgrExport1.isValid();

		// The result of this check is only reflected through Page.IsValid, which is tested next.
		PrinterExtendedDataSchedule.ValidIntervalForExtendedData(sender, new ServerValidateEventArgs("", true));

		if (Page.IsValid == false || idValid == false || statsValid == false || assetMgrExportConfigValid == false || statusValid == false || extendedStatsValid == false)
			return false;

		// validSave is reset first, so an earlier failure does not remain shown once the remaining
		// checks pass.
		validSave.IsValid = true;

		if (IsSchedulerReady() == false)
		{
			validSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TO_PERFORM_SAVE"), IconType.Error);
			validSave.IsValid = false;
			return false;
		}

		// disallow groups over the gs_maxGroups limit from being added
		if (radSubgroupOf.Checked)
		{
			String errorMessage = null;
			var g = new Obrefen.CWW.CWWLib.Group(GS);

			if (g.MaxGroupsReached(System.Convert.ToInt32(selAvailableGroups.Items[selAvailableGroups.SelectedIndex].Value), LangID, out errorMessage))
			{
				validSave.ErrorMessage = genErrorText(errorMessage, IconType.Error);
				validSave.IsValid = false;
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Returns -1 for a missing, empty, non-numeric or out-of-range groupID, and 0 for a new group.
	/// Every caller treats -1 as the redirect case.
	/// </summary>
	private int ValidURL()
	{
		String parameterId = Request.QueryString["groupID"];

		// verify the parameter is not empty
		if (parameterId == null || parameterId.Length == 0)
			return -1;

		try
		{
			return System.Convert.ToInt32(parameterId);
		}
		catch (FormatException)
		{
			return -1;
		}
		catch (OverflowException)
		{
			return -1;
		}
	}

	public bool IsSchedulerReady()
	{
		BradaVia Event = null;

		Event = getScheduler();

		// if the scheduler cannot be reached we cannot perform other operations
		if (Event == null)
		{
			return false;
		}

		// test to see that both scheduler and sql are setup
		try
		{
			// A harmless lookup proves both the scheduler and the database are reachable. The
			// listed exceptions mean "not ready". Any other exception is not caught here.
			Event.EventExists("Import");
		}
		catch (System.Data.SqlClient.SqlException)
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
	/// Fills the localized text and normalized fields that CreateEventLogInfo compares.
	/// configSettings is modified in place.
	/// </summary>
	private void FillDisplayInfo(bool blStatus, string eventName, int groupID, ref GroupInfoConfigSettings configSettings)
	{
		// For events flagged as status, the interval is always displayed in minutes, except for
		// groups 15 and 16, which use their real interval type.
		bool MinutesAreHours = blStatus;

		//Let's deal with a couple of special cases
		if (groupID == 15 || groupID == 16)
		{ //Asset Manager export groups
			MinutesAreHours = false;
		}
		else if (eventName == "-GroupStatus")
		{
			// The status event's interval type is cleared before display, so a status entry falls
			// back to the minutes label or to no unit.
			configSettings.pollIntervalType = IntervalEnum.None;
		}


		//configure the display values for the doubleList(number textbox + intervaltype pulldown) part of the user control
		if (MinutesAreHours)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_MINUTES");
		else if (IntervalEnum.Hours == configSettings.pollIntervalType)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_HOURS");
		else if (IntervalEnum.Days == configSettings.pollIntervalType)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_DAYS");
		else if (IntervalEnum.Weeks == configSettings.pollIntervalType)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_WEEKS");
		else if (IntervalEnum.Months == configSettings.pollIntervalType)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_MONTHS");
		else if (IntervalEnum.LegacyMinutes == configSettings.pollIntervalType || IntervalEnum.Minutes == configSettings.pollIntervalType)
			configSettings.pollIntervalTypeLocalized += LangObject.getString(LangID, "SDE_MINUTES");

		// configure the basic-plus meter and supply status settings
		if (eventName == "-GroupStatus")
		{
			// Meter, supply and alert text is filled only for intervals that are not GlobalSysDef.
			// Otherwise the localized field keeps whatever it held before.
			if (configSettings.meterIntervalType != AdvancedSettingIntervalEnum.GlobalSysDef)
				configSettings.meterLocalized = String.Format("{0} {1} ", configSettings.meterInterval, ConfigSetUtils.GetLocalizationEnumValue(configSettings.meterIntervalType, LangID));

			if (configSettings.supplierIntervalType != AdvancedSettingIntervalEnum.GlobalSysDef)
				configSettings.supplierLocalized = String.Format("{0} {1} ", configSettings.supplierInterval, ConfigSetUtils.GetLocalizationEnumValue(configSettings.supplierIntervalType, LangID));

			if (configSettings.printerAlertIntervalType != AdvancedSettingIntervalEnum.GlobalSysDef)
				configSettings.printerAlertLocalized = String.Format("{0} {1} ", configSettings.printerAlertInterval, ConfigSetUtils.GetLocalizationEnumValue(configSettings.printerAlertIntervalType, LangID));
		}

		// configure the display values for the pull down menu used to select the type of schedule to use to collect the data
		if (configSettings.scheduleType == enumUserSelection.Never)
			configSettings.scheduleTypeLocalized = LangObject.getString(LangID, "SDE_NEVER");
		else if (configSettings.scheduleType == enumUserSelection.UseParent)
			configSettings.scheduleTypeLocalized = LangObject.getString(LangID, "SDE_USE_PARENTS_SETTING");
		else if (configSettings.scheduleType == enumUserSelection.FollowThisSchedule)
		{
			// Only a followed schedule gets an interval description and a formatted next date, for
			// example "Every 2 hours".
			configSettings.scheduleTypeLocalized = String.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), configSettings.pollInterval, configSettings.pollIntervalTypeLocalized);
			configSettings.nextScheduledDateFormatted = configSettings.nextScheduledDate.ToString();
		}
		else if (configSettings.scheduleType == enumUserSelection.UseSystemDefault)
			configSettings.scheduleTypeLocalized = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT");

		// configure the default/basic/basic plus choices for the configuration settings on the status tab
		if (blStatus == true)
		{
			String statusLocalized = "";

			// Either 0x0400 or 0x0010 counts as Full here. The save path sets 0x0010 for BasicPlus
			// as well, so a BasicPlus setting is read back as Full unless neither bit is present.
			if ((configSettings.setting & 0x0400) > 0)
			{
				configSettings.statusType = uc_config_status.StatusEnum.Full;
				statusLocalized = LangObject.getString(LangID, "SDE_FULL_STATUS");
			}
			else if ((configSettings.setting & 0x0010) > 0)
			{
				configSettings.statusType = uc_config_status.StatusEnum.Full;
				statusLocalized = LangObject.getString(LangID, "SDE_FULL_STATUS");
			}
			else if (eventName == "-GroupStatus")
			{
				if (Common.IsBasicStatusPlus(0, false, configSettings.meterIntervalType, configSettings.supplierIntervalType, configSettings.printerAlertIntervalType))
				{
					configSettings.statusType = uc_config_status.StatusEnum.BasicPlus;
					statusLocalized = LangObject.getString(LangID, "SDE_BASIC_PLUS");
				}
				else
				{
					configSettings.statusType = uc_config_status.StatusEnum.Basic;
					statusLocalized = LangObject.getString(LangID, "SDE_BASIC_STATUS");
				}
			}

			configSettings.statusTypeLocalized = statusLocalized;
		}
		else if (eventName == "-GroupStatistics")
		{
			// Bit 0x0001 is page-count history and bit 0x0002 is alert history, matching how
			// tbtnSave_Click builds historyUsageSettings. A value of 3 means both are on.
			if ((configSettings.setting & 0x0001) > 0)
			{
				configSettings.historySettingUsage = 1;
				configSettings.historyUsageLocalized = LangObject.getString(LangID, "SDE_YES");
			}
			else
				configSettings.historyUsageLocalized = LangObject.getString(LangID, "SDE_NO");
			if ((configSettings.setting & 0x0002) > 0)
			{
				configSettings.historySettingAlert = 2;
				configSettings.alertHistoryLocalized = LangObject.getString(LangID, "SDE_YES");
			}
			else
				configSettings.alertHistoryLocalized = LangObject.getString(LangID, "SDE_NO");
		}
		// This reset makes every non-followed schedule compare equal apart from its type: interval
		// 1, type None, date MinValue, and all setting bits cleared. Removing it would log
		// interval changes for schedules that do not run.
		if (!(configSettings.scheduleType == enumUserSelection.FollowThisSchedule))
		{
			configSettings.nextScheduledDate = DateTime.MinValue;
			configSettings.pollIntervalType = IntervalEnum.None;
			configSettings.pollIntervalTypeLocalized = "";
			configSettings.pollInterval = 1;
			configSettings.statusType = null;
			configSettings.statusTypeLocalized = "";
			configSettings.setting = 0;
			configSettings.historySettingUsage = 0;
			configSettings.historyUsageLocalized = LangObject.getString(LangID, "SDE_NO");
			configSettings.historySettingAlert = 0;
			configSettings.alertHistoryLocalized = LangObject.getString(LangID, "SDE_NO");
		}
	}

	// returns the original date/time and interval information for a group, regardless of the
	// form of data it was saved as, this is all handled by the scheduler object.
	private GroupInfoConfigSettings GetOldConfiguration(string eventName, enumUserSelection? userSelectionOld)
	{
		BradaVia Event = getScheduler();
		IntervalEnum oldEventInterval = IntervalEnum.None;
		// These initial values are replaced by the scheduler call. The old selection comes from
		// the database, not from the scheduler.
		long oldEventTimePeriod = 0; // value does not matter, overriden by methods return
		DateTime oldEventNextDateTime = DateTime.Now; // value does not matter, overriden by methods return

		Event.GetScheduleForEvent(eventName, ref oldEventInterval, ref oldEventTimePeriod, ref oldEventNextDateTime);
		return new GroupInfoConfigSettings(eventName, userSelectionOld, (int)oldEventTimePeriod, oldEventInterval, oldEventNextDateTime);
	}

	// creates string values of the old settings and the new settings for each scheduler so a log can be made
	// taking advantage of the FillDisplayInfo function in which to do so
	// the returned list of changes can be added to a list of changes specifically for a schedule as the item value
	// in a Dictionary table where the key is the scheduler-key part of the scheduler name.
	private List<LogEntryDetailChange> CreateEventLogInfo(string eventName, int groupID, string sectionHeaderLocalized, GroupInfoConfigSettings oldSettings, GroupInfoConfigSettings newSettings, bool status)
	{
		List<LogEntryDetailChange> logInfo = new List<LogEntryDetailChange>();

		//Modify the possible null string representations into something to help log converting in audit log to text
		FillDisplayInfo(status, eventName, groupID, ref oldSettings);
		FillDisplayInfo(status, eventName, groupID, ref newSettings);

		// The earlier FillDisplayInfo calls reset interval, type and date on any side that is not
		// FollowThisSchedule. So switching between Never, UseParent and UseSystemDefault logs only
		// the schedule-type text, and stale interval values never cause an entry.
		if (newSettings.scheduleType != oldSettings.scheduleType ||
			newSettings.pollInterval != oldSettings.pollInterval || newSettings.pollIntervalType != oldSettings.pollIntervalType)
		{
			logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, oldSettings.scheduleTypeLocalized, newSettings.scheduleTypeLocalized));
		}

		if (newSettings.nextScheduledDate != oldSettings.nextScheduledDate)
		{
			logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_NEXT_SCHEDULED_DATETIME2", oldSettings.nextScheduledDateFormatted, newSettings.nextScheduledDateFormatted));
		}

		// for status we have the extra status line
		if (eventName == "-GroupStatus")
		{
			// In our special Basic-Plus group we render the ui with meter/supply/printer alerts intervals
			if (newSettings.statusType != oldSettings.statusType)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_STATUS", oldSettings.statusTypeLocalized, newSettings.statusTypeLocalized));
			}

			if (newSettings.meterInterval != oldSettings.meterInterval || newSettings.meterIntervalType != oldSettings.meterIntervalType)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_METERS", oldSettings.meterLocalized, newSettings.meterLocalized));
			}
			if (newSettings.supplierInterval != oldSettings.supplierInterval || newSettings.supplierIntervalType != oldSettings.supplierIntervalType)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_SUPPLIES", oldSettings.supplierLocalized, newSettings.supplierLocalized));
			}
			if (newSettings.printerAlertInterval != oldSettings.printerAlertInterval || newSettings.printerAlertIntervalType != oldSettings.printerAlertIntervalType)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_PRINTER_ALERTS", oldSettings.printerAlertLocalized, newSettings.printerAlertLocalized));
			}
		}
		else if (eventName == "-GroupStatistics" && newSettings.setting != oldSettings.setting)
		{
			if (newSettings.historySettingAlert != oldSettings.historySettingAlert)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_COLLECT_ALERT_HISTORY", oldSettings.alertHistoryLocalized, newSettings.alertHistoryLocalized));
			}

			if (newSettings.historySettingUsage != oldSettings.historySettingUsage)
			{
				logInfo.Add(LogEntryDetailChange.CreateForStringLiteralValues(sectionHeaderLocalized, "SDE_COLLECT_USAGE_COUNTER", oldSettings.historyUsageLocalized, newSettings.historyUsageLocalized));
			}
		}

		return logInfo;
	}
}
}
