using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using enumHistoryCollection = Obrefen.CWW.CWWLib.HistorySettingsEnum;

namespace Obrefen.CWW
{
    public class parentGroup : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected uc_config_status uc_config_status1;
        protected uc_SchedulerEvent PrinterExtendedDataSchedule;
        protected Networkuc_config_statisticsgroup uc_econfig_statistics1;
        protected uc_SchedulerEvent PrinterAuditSchedule;
        protected HtmlGenericControl PrinterAuditLogScheduleSpacer;
        protected uc_config_statistics uc_config_statistics1;
        protected BoundBox boxLocSync;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected TableRow tblrowSyncLocParent;
        protected HtmlInputRadioButton radLocSyncParent;
        protected StyledLabel StyledLabel2;
        protected HtmlInputRadioButton radLocSyncSysDef;
        protected StyledLabel StyledLabel3;
        protected StyledLabel StyledLabel4;
        protected HtmlInputRadioButton radLocSyncNever;
        protected StyledLabel StyledLabel5;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteSyncLoc;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected RadioButton rad_memInh_none;
        protected StyledLabel StyledLabel6;
        protected StyledLabel StyledLabel7;
        protected RadioButton rad_memInh_parent;
        protected StyledLabel StyledLabel8;
        protected StyledLabel StyledLabel9;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel StyledLabel1;
        protected ListBox selAvailableGroups;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;
        protected CustomValidator validSave;
        protected CustomValidator validSaveExtendedData;
        protected CustomValidator validSaveExtendedSecurity;
        protected CustomValidator validSave1;
        protected CustomValidator validSave2;
        protected CustomValidator validSave3;

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Request.QueryString["groupID"]);
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            GroupDB db = new GroupDB(GS.Dsn);
            int groupID = Convert.ToInt32(GroupID);
            int parentID = Convert.ToInt32(selAvailableGroups.SelectedValue);
            Group group = new Group(GS);
            BradaVia scheduler;
            int locSync = 0;
            enumUserSelection pollSelection = enumUserSelection.UseSystemDefault;
            enumUserSelection historySelection = enumUserSelection.UseSystemDefault;
            enumUserSelection locSyncSel = enumUserSelection.UseSystemDefault;
            enumUserSelection auditLogSelection = enumUserSelection.UseSystemDefault;

            // The pre-read gives starting values for the selections. All except locSyncSel are
            // overwritten from the controls once validation passes, and locSyncSel is then taken
            // from the radio buttons, so the stored values only matter on the failing path.
            using (IDataReader dr = db.getGroupByGroupID(groupID))
            {
                if (dr.Read())
                {
                    pollSelection = (enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_pollingSelection"));
                    historySelection = (enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_historySelection"));
                    locSyncSel = (enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_locationSyncSelection"));
                    auditLogSelection = (enumUserSelection)dr.GetInt32(dr.GetOrdinal("g_auditLogIntervalType"));
                    string gname = dr.GetString(dr.GetOrdinal("g_groupName"));
                }
            }

            // validate() runs first so its custom validators are set before Page.IsValid is read.
            if (validate() && this.Page.IsValid)
            {
                int newParentID = parentID;

                // The move checks run before any settings are written, so a failure saves nothing.
                if (parentID > 0 && db.getGroupDepth(parentID) >= GS.gs_maxGroupLevels)
                {
                    // Validators[0] is the page's first registered validator, whichever control
                    // that is, not a specific named one.
                    Validators[0].ErrorMessage = LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_SUB");
                    Validators[0].IsValid = false;
                    return;
                }
                if (!group.groupNameValid(((Base)group).getGroupName(LangID, groupID, false), groupID, parentID))
                {
                    Validators[0].ErrorMessage = LangObject.getString(LangID, "SDE_ALREADY_GROUP_NAME");
                    Validators[0].IsValid = false;
                    return;
                }

                // The posted control choices replace the stored values. The branches below key off
                // what the user chose, not what was saved.
                historySelection = uc_config_statistics1.scheduleType;
                pollSelection = uc_config_status1.scheduleType;


                auditLogSelection = PrinterAuditSchedule.ScheduleType;
                #region Loc Sync
                if (radLocSyncParent.Checked)
                {
                    locSyncSel = enumUserSelection.UseParentGroup;
                }
                else if (radLocSyncSysDef.Checked)
                {
                    locSyncSel = enumUserSelection.UseSystemDefault;
                }
                else
                {
                    locSyncSel = enumUserSelection.Disabled;
                }

                #endregion

                uc_config_status1.EventID = GroupID;
                uc_config_statistics1.GroupID = GroupID;

                // Top level arrives as -1 from the list. Substituting the group's own ID makes the
                // reader below load this group's row in place of a parent's row.
                if (newParentID == -1)
                    newParentID = groupID;
                #region register with scheduler

                // Every schedule value labelled as the parent's comes from this row. With
                // newParentID swapped to groupID for top level, these are the group's own current
                // values.
                using (IDataReader dr = db.getGroupByGroupID(newParentID))
                {
                    //if the current group is not in use by any devices then the fields will be zero
                    int oldPollSelectionValue = 0;
                    int oldHistorySelectionValue = 0;
                    if (dr.Read())
                    {
                        #region Status
                        // With Use Parent Group, the parent's polling settings value is copied
                        // into this group so both share the same setting.
                        if (pollSelection == enumUserSelection.UseParentGroup)
                        {
                            oldPollSelectionValue = dr.GetInt32(dr.GetOrdinal("g_pollingSelection"));

                            int pNewSel = (int)uc_config_status1.scheduleType;
                            int pNewSet = dr.GetInt32(dr.GetOrdinal("g_pollingSettings"));

                            db.updateGroupPolling(int.Parse(GroupID), pNewSet, pNewSel);

                        }
                        else if (pollSelection == enumUserSelection.UseSystemDefault)
                        {
                            int pNewSel = (int)uc_config_status1.scheduleType;
                            // Settings value 1 is written for every non-custom, non-parent choice.
                            // The meaning of 1 is left to GroupDB.
                            int pNewSet = 1;
                            db.updateGroupPolling(int.Parse(GroupID), pNewSet, pNewSel);
                        }
                        else if (pollSelection == enumUserSelection.Disabled)
                        {
                            int pNewSel = (int)uc_config_status1.scheduleType;
                            int pNewSet = 1;
                            db.updateGroupPolling(int.Parse(GroupID), pNewSet, pNewSel);
                        }
                        else if (pollSelection == enumUserSelection.Custom)
                        {
                            int pNewSel = (int)(uc_config_status1.scheduleType);
                            int pNewSet = 1;
                            int intMeterInterval = uc_config_status1.MetersInterval;
                            int intMeterType = (int)uc_config_status1.MetersIntervalType;
                            int intSupInterval = uc_config_status1.SuppliesInterval;
                            int intSupType = (int)uc_config_status1.SuppliesIntervalType;
                            int intPaInterval = uc_config_status1.PrinterAlertsInterval;
                            int intPATyle = (int)uc_config_status1.PrinterAlertsIntervalType;

                            db.updateGroupPolling(int.Parse(GroupID), pNewSet, pNewSel, intMeterInterval, intMeterType, intSupInterval, intSupType, intPaInterval, intPATyle);

                            //update the scheduler
                            scheduler = getScheduler();
                            // OnApply is left to the status control to persist the custom polling
                            // schedule. The scheduler fetched just above is not passed to it.
                            uc_config_status1.OnApply();
                        }
                        #endregion

                        #region Statistics
                        if (historySelection == enumUserSelection.UseParentGroup)
                        {//USE PARENT GROUP
                            oldHistorySelectionValue = dr.GetInt32(dr.GetOrdinal("g_historySelection"));
                            int pNewSet = dr.GetInt32(dr.GetOrdinal("g_historySettings"));
                            int pHistSel = (int)(uc_config_statistics1.scheduleType);
                            db.updateGroupHistory(int.Parse(GroupID), pNewSet, pHistSel);
                        }
                        else if (historySelection == enumUserSelection.Custom)
                        {
                            // The history settings are a bit field. For example, PageCounts plus
                            // Alerts gives both flags, and with neither box checked the value
                            // stored is 0.
                            int fieldValue = 0;

                            if (uc_config_statistics1.collectPageCountHistory)
                            {
                                fieldValue += (int)enumHistoryCollection.PageCounts;
                            }

                            if (uc_config_statistics1.collectAlertHistory)
                            {
                                fieldValue += (int)enumHistoryCollection.Alerts;
                            }

                            int pNewSet = fieldValue;
                            int pHistSel = (int)(uc_config_statistics1.scheduleType);
                            db.updateGroupHistory(int.Parse(GroupID), pNewSet, pHistSel);


                            //update the scheduler
                            scheduler = getScheduler();
                            Common.SaveSchedule(GS, GroupID, scheduler, EventType.GroupStatistics, uc_config_statistics1.scheduleType,
                                uc_config_statistics1.pollInterval, uc_config_statistics1.pollIntervalType, uc_config_statistics1.nextScheduledDateTime);

                        }
                        else if (historySelection == enumUserSelection.UseSystemDefault)
                        {
                            // The control's type is reset to match the branch so pHistSel, read
                            // back from it, equals the chosen selection.
                            uc_config_statistics1.scheduleType = enumUserSelection.UseSystemDefault;
                            int pNewSet = 1;
                            int pHistSel = (int)(uc_config_statistics1.scheduleType);
                            db.updateGroupHistory(int.Parse(GroupID), pNewSet, pHistSel);
                        }
                        else if (historySelection == enumUserSelection.Disabled)
                        {//DISABLED
                            uc_config_statistics1.scheduleType = enumUserSelection.Disabled;
                            int pNewSet = 1;
                            int pHistSel = (int)(uc_config_statistics1.scheduleType);
                            db.updateGroupHistory(int.Parse(GroupID), pNewSet, pHistSel);
                        }
                        #endregion

                        #region Loc Sync
                        if (locSyncSel == enumUserSelection.UseParentGroup)
                        {
                            // Location sync codes are stored as 0 for parent, 1 for system default
                            // and 2 for never. Setup_Page maps them back through
                            // enumUserSelection, so the two must agree.
                            locSync = 0;
                            db.updateGroupLocationSync(int.Parse(GroupID), locSync);
                        }
                        else if (locSyncSel == enumUserSelection.UseSystemDefault)
                        {
                            locSync = 1;
                            db.updateGroupLocationSync(int.Parse(GroupID), locSync);
                        }
                        else if (locSyncSel == enumUserSelection.Disabled)
                        {
                            locSync = 2;
                            db.updateGroupLocationSync(int.Parse(GroupID), locSync);
                        }
                        #endregion
                    }

                    #region Save Poling and History schedules
                    scheduler = getScheduler();

                    // The return values are ignored here. validate() already gated entry to this
                    // block.
                    uc_config_statistics1.isValid();
                    uc_config_status1.isValid();

                    // Copies the parent's statistics schedule only when the parent row holds
                    // selection value 3 and the user picked Use Parent Group.
                    // oldHistorySelectionValue keeps its 0 default when the parent row was missing
                    // or the branch at 179 did not run, so this block is then skipped.
                    if (historySelection == enumUserSelection.UseParentGroup && oldHistorySelectionValue == 3)
                    {
                        uc_config_statistics1.scheduleType = enumUserSelection.Custom;
                        IntervalEnum intervalType = IntervalEnum.Once;
                        long Interval = 0;
                        DateTime nextTime = DateTime.Now;
                        scheduler.GetScheduleForEvent(newParentID.ToString() + "-GroupStatistics", ref intervalType, ref Interval, ref nextTime);
                        Common.SaveSchedule(GS, groupID.ToString(), scheduler, EventType.GroupStatistics, uc_config_statistics1.scheduleType, Interval, intervalType, nextTime);
                    }


                    // Mirrors the statistics copy for polling. The event key read is
                    // "<newParentID>-GroupStatus", and oldPollSelectionValue is only set in the
                    // Use Parent Group branch at 139, so any other selection leaves it at 0 and
                    // skips this block.
                    if (pollSelection == enumUserSelection.UseParentGroup && oldPollSelectionValue == 3 && scheduler != null)
                    {
                        EventType evType = EventType.GroupStatus;
                        uc_config_statistics1.scheduleType = enumUserSelection.Custom;
                        IntervalEnum intervalType = IntervalEnum.Once;
                        long Interval = 0;
                        DateTime nextTime = DateTime.Now;

                        // The hours default is a fallback: GetScheduleForEvent takes intervalType
                        // by ref and can overwrite it with the parent's stored type.
                        intervalType = IntervalEnum.Hours;
                        scheduler.GetScheduleForEvent(newParentID.ToString() + "-GroupStatus", ref intervalType, ref Interval, ref nextTime);
                        // The schedule type passed here comes from uc_config_statistics1, which
                        // was set to Custom two lines up, not from the status control.
                        Common.SaveSchedule(GS, GroupID, scheduler, evType, uc_config_statistics1.scheduleType, Interval, intervalType, nextTime);
                    }
                    if (auditLogSelection == enumUserSelection.UseParentGroup)
                    {
                        // This reads the parent reader after the "if (dr.Read())" block has
                        // closed. The read is only valid when that Read returned true, so a
                        // missing parent row throws here.
                        int interval = dr.GetInt32(dr.GetOrdinal("g_auditLogInterval"));
                        int IntervalType = dr.GetInt32(dr.GetOrdinal("g_auditLogIntervalType"));
                        int newValue = (int)PrinterAuditSchedule.ScheduleType;
                        // The fetched IntervalType is not passed on. Only the parent's interval
                        // and the page's selection are stored.
                        db.updateAuditLogRetreival(int.Parse(GroupID), interval, newValue);
                    }
                    else if (auditLogSelection == enumUserSelection.UseSystemDefault)
                    {
                        int newValue = (int)PrinterAuditSchedule.ScheduleType;
                        int pHistSel = 1;
                        db.updateAuditLogRetreival(int.Parse(GroupID), pHistSel, newValue);
                    }
                    else if (auditLogSelection == enumUserSelection.Disabled)
                    {
                        int newValue = (int)PrinterAuditSchedule.ScheduleType;
                        int pHistSel = 1;
                        db.updateAuditLogRetreival(int.Parse(GroupID), pHistSel, newValue);
                    }
                    else if (auditLogSelection == enumUserSelection.Custom)
                    {
                        int newValue = (int)PrinterAuditSchedule.ScheduleType;
                        long pHistSel = PrinterAuditSchedule.Interval;
                        // Convert.ToInt32 throws OverflowException if the long interval exceeds
                        // int range.
                        db.updateAuditLogRetreival(int.Parse(GroupID), Convert.ToInt32(pHistSel), newValue);
                        BradaVia input = getScheduler();
                        if (input != null)
                        {
                            long value = 1;
                            // This is always true inside the Custom branch, so value is always the
                            // chosen interval.
                            if (PrinterAuditSchedule.ScheduleType == enumUserSelection.Custom)
                            {
                                value = PrinterAuditSchedule.Interval;
                            }
                            Common.SaveSchedule(GS, GroupID, input, EventType.AuditLogRetrieval, PrinterAuditSchedule.ScheduleType, value, PrinterAuditSchedule.IntervalType, PrinterAuditSchedule.ScheduleDateTime);
                        }
                    }

                    #endregion
                }
                #endregion
                #region update new parent

                // The parent must be written before getOrderIndex and the filter-table
                // refresh. Those run after this and read the group's position in the
                // hierarchy.
                db.updateGroupParent(groupID, parentID);
                int extDataPollInt = 0;
                int extDataSchedType = 0;

                //Setup Extended data retreival schedule
                if (uc_econfig_statistics1.Visible == true)
                {
                    extDataPollInt = uc_econfig_statistics1.pollInterval;
                    extDataSchedType = (int)uc_econfig_statistics1.scheduleType;

                    scheduler = getScheduler();
                    Common.SaveSchedule(GS, GroupID, scheduler, EventType.PrinterExtendedDataGroup, uc_econfig_statistics1.scheduleType,
                            uc_econfig_statistics1.pollInterval, uc_econfig_statistics1.pollIntervalType, uc_econfig_statistics1.nextScheduledDateTime);
                }

                // When the extended-data control is hidden, type 0 and interval 0 are stored,
                // because the defaults above stay untouched.
                db.UpdateExtendedDataSecuritySelection(groupID, extDataSchedType, extDataPollInt);

                int orderIndex = group.getOrderIndex(groupID);
                db.updateGroupOrderIndex(groupID, orderIndex);

                #region Membership Inheritance
                // The filter table is rebuilt once after the parent changes and again after
                // the inherit flag changes, so both states are reflected. The refresh at 357
                // must stay after updateGroupInheritParent.
                groupFilterUtil _groupFilterUtil = new groupFilterUtil(GS, GS.LangObject, "en");
                _groupFilterUtil.UpdateGroupFilterExpressionTable(groupID);

                GroupDB groupDB = new GroupDB(GS.Dsn);
                int groupId = groupID;
                groupDB.updateGroupInheritParent(groupId, rad_memInh_parent.Checked);
                _groupFilterUtil.UpdateGroupFilterExpressionTable(groupId);
                #endregion //Membership Inheritance

                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", "SDE_GROUP_PARENT_SET",
                        getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                #endregion

                uc_econfig_statistics1.GroupID = GroupID;
                // Runs after the parent update, so the stored extended-data settings reflect the
                // final state. It is skipped when a validator failed and returned early.
                UpdateExtendedDataRetrivalSchedule(groupID, GS.Dsn);

                // Redirects with the original query-string groupID. reloadLeft asks the display
                // page to refresh its tree after the hierarchy change.
                Response.Redirect("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=" + Request.QueryString["groupID"]);

            }
        }

        private void Setup_Page()
        {
            //Page title.
            this.MasterPage.Title = LangObject.getString(LangID, "SDE_SET_PARENT_GROUP") + ": " + Server.HtmlEncode(CompleteGroupName);

            // The value -1 marks top level. validate and btnSave_Click both test for it.
            selAvailableGroups.Items.Add(new ListItem("(" + getString("SDE_TOP_LEVEL_GROUP") + ")", "-1"));
            int groupID = Convert.ToInt32(GroupID);
            ArrayList children = (new Group(GS)).getSubGroups(groupID);

            //make sure there is no duplicates between children and the parents list of groups
            //get the groups in the correct order
            //for each group if subgroup is not there then add this group

            string groupName;

            int gid;

            ArrayList groupNames = new ArrayList();
            ArrayList groupIDs = new ArrayList();
            int depth = 0;

            // The depth limit is passed as max minus 1, so groups already at the last level are
            // never offered as parents. This pairs with the server check at 316.
            GetOrderedGroupHierarchy(ref groupNames, ref groupIDs, ref depth, false, GS.gs_maxGroupLevels - 1);

            for (int index = 0; index < groupNames.Count; index++)
            {
                groupName = (string)groupNames[index];
                gid = (int)groupIDs[index];

                // The group itself and its subgroups are left out, so a group cannot become its
                // own ancestor. The check relies on getSubGroups returning IDs as boxed ints that
                // match gid.
                if ((gid != groupID) && (!children.Contains(gid)))
                {
                    selAvailableGroups.Items.Add(new ListItem(groupName, gid.ToString()));
                }
            }

            selAvailableGroups.SelectedIndex = 0;

            // The visible list height is capped at 15 rows. Shorter lists show exactly their item
            // count.
            selAvailableGroups.Rows = (selAvailableGroups.Items.Count < 15) ? selAvailableGroups.Items.Count : 15;

            long IntervalValue = 0;
            IntervalEnum intervalType = IntervalEnum.Once;
            DateTime nextScheduledDateTime = DateTime.Now;
            long pollInterval = 0;
            IntervalEnum pollIntervalType = IntervalEnum.Once;
            DateTime pollNextScheduledDateTime = DateTime.Now;

            BradaVia scheduler = null;
            scheduler = getScheduler();

            uc_config_statistics1.showUseParent = true;
            uc_config_statistics1.showUseSystemDefault = true;

            enumUserSelection historySelection = enumUserSelection.UseSystemDefault;
            enumUserSelection groupLocationSynSelection = enumUserSelection.UseSystemDefault;

            // Common
            SetupExtendedData(groupID, false);

            using (IDataReader group = (new GroupDB(GS.Dsn)).getGroupByGroupID(groupID))
            {
                if (group.Read())
                {
                    int pollOptions = group.GetInt32(group.GetOrdinal("g_pollingSelection"));
                    uc_config_status1.EventID = GroupID;
                    historySelection = (enumUserSelection)(group.GetInt32(group.GetOrdinal("g_historySelection")));
                    enumUserSelection extSecSelection = (enumUserSelection)this.getDBInt32(group, "g_extendedsecurityIntervalType");
                    enumUserSelection auditLogSelection = (enumUserSelection)this.getDBInt32(group, "g_auditLogIntervalType");
                    int collectOptions = this.getDBInt32(group, "g_historySettings");
                    uc_config_statistics1.pollInterval = 1;
                    uc_config_statistics1.pollIntervalType = IntervalEnum.Minutes;
                    // The default next run is the start of the next full hour. For example, 14:37
                    // becomes 15:00.
                    uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);
                    uc_config_statistics1.scheduleType = historySelection;
                    uc_config_statistics1.FootNoteNumber = 3;

                    uc_config_status1.showUseSystemDefault = true;
                    uc_config_status1.pollInterval = 1;
                    uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1); ; ;
                    uc_config_status1.FootNoteNumber = 3;

                    if (enumUserSelection.Custom == historySelection)
                    {
                        //read the current schedule
                        string eventID = groupID.ToString() + "-GroupStatistics";

                        // scheduler comes from getScheduler, which IsSchedulerReady treats as
                        // possibly null. Here it is checked before use.
                        if (scheduler != null && scheduler.EventExists(eventID))
                        {
                            scheduler.GetScheduleForEvent(eventID, ref intervalType, ref IntervalValue, ref nextScheduledDateTime);

                            uc_config_statistics1.pollInterval = (int)IntervalValue;
                            uc_config_statistics1.pollIntervalType = intervalType;
                            uc_config_statistics1.nextScheduledDateTime = nextScheduledDateTime;
                        }

                        uc_config_statistics1.collectPageCountHistory = ((collectOptions & (int)enumHistoryCollection.PageCounts) > 0 ? true : false);
                        uc_config_statistics1.collectAlertHistory = ((collectOptions & (int)enumHistoryCollection.Alerts) > 0 ? true : false);
                    }

                    {
                        PrinterAuditSchedule.Interval = 1;
                        PrinterAuditSchedule.IntervalType = IntervalEnum.Minutes;
                        PrinterAuditSchedule.ScheduleDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                        PrinterAuditSchedule.ScheduleDateTime = PrinterAuditSchedule.ScheduleDateTime.AddHours(1); ; ;
                        PrinterAuditSchedule.ScheduleType = auditLogSelection;
                    }

                    if (enumUserSelection.Custom == auditLogSelection)
                    {
                        string Eventid = "PrinterAuditlogRetrievalData-" + groupID.ToString();
                        if (scheduler != null && scheduler.EventExists(Eventid))
                        {
                            scheduler.GetScheduleForEvent(Eventid, ref pollIntervalType, ref pollInterval, ref pollNextScheduledDateTime);
                            PrinterAuditSchedule.Interval = pollInterval;
                            PrinterAuditSchedule.IntervalType = pollIntervalType;
                            PrinterAuditSchedule.ScheduleDateTime = pollNextScheduledDateTime;
                        }
                    }

                    //Setup Extended Data Retrival
                    {
                        uc_econfig_statistics1.pollInterval = 1;
                        uc_econfig_statistics1.pollIntervalType = IntervalEnum.Minutes;
                        uc_econfig_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                        uc_econfig_statistics1.nextScheduledDateTime = uc_econfig_statistics1.nextScheduledDateTime.AddHours(1); ; ;
                        // Extended Security 
                        if ((uc_econfig_statistics1.showUseParent == false) && (extSecSelection == enumUserSelection.UseParentGroup))
                        {
                            uc_econfig_statistics1.scheduleType = enumUserSelection.Disabled;
                        }
                        else
                        {
                            uc_econfig_statistics1.scheduleType = extSecSelection;
                        }

                        if (enumUserSelection.Custom == extSecSelection)
                        {
                            //read the current schedule
                            string eventID = "PrinterExtendedSecurityData-" + groupID.ToString();

                            if (scheduler != null && scheduler.EventExists(eventID))
                            {
                                scheduler.GetScheduleForEvent(eventID, ref pollIntervalType, ref pollInterval, ref pollNextScheduledDateTime);
                                uc_econfig_statistics1.pollInterval = (int)pollInterval;
                                uc_econfig_statistics1.pollIntervalType = pollIntervalType;
                                uc_econfig_statistics1.nextScheduledDateTime = pollNextScheduledDateTime;
                            }
                        }
                    }

                    groupLocationSynSelection = ((enumUserSelection)(group.GetInt32(group.GetOrdinal("g_locationSyncSelection"))));
                    groupName = group.GetString(group.GetOrdinal("g_groupName"));
                    bool memIh = this.getDBBit(group, "g_inheritFromParent");
                    int parentId = this.getDBInt32(group, "g_parentGroupID");

                    if (groupLocationSynSelection == enumUserSelection.UseParentGroup)
                    {
                        radLocSyncParent.Checked = true;
                    }
                    else if (enumUserSelection.UseSystemDefault == groupLocationSynSelection)
                    {
                        radLocSyncSysDef.Checked = true;
                    }
                    else if (enumUserSelection.Disabled == groupLocationSynSelection)
                    {
                        radLocSyncNever.Checked = true;
                    }
                    else
                    {
                        radLocSyncNever.Checked = true;
                    }

                    if (memIh)
                    {
                        rad_memInh_parent.Checked = true;
                    }
                    else
                    {
                        rad_memInh_none.Checked = true;
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // In Pro mode the extended-data schedule is shown. Otherwise the location-sync box is
            // hidden, and UpdateExtendedDataRetrivalSchedule writes fixed synchronous settings.
            if (CWWPro == true)
            {
                PrinterExtendedDataSchedule.Visible = true;
            }
            if (CWWPro == false)
            {
                boxLocSync.Visible = false;
            }
            if (!Page.IsPostBack)
            {
                Setup_Page();
                Page.DataBind();
                // %s in the localized text is replaced by a link to the data-synchronization page.
                // rel="noopener noreferrer" keeps the opened page from reaching this window.
                this.noteSyncLoc.Text = "[4]&nbsp;" + LangObject.getString(LangID, "SDE_SYSTEM_DEFAULT_DEFINED").Replace("%s",
                        "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx") + "\">" + LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION") + "</a>");
            }
            // Set on every request, including postbacks, so the status control stays in parent
            // mode for the save.
            this.uc_config_status1.setParentMode = true;
        }

        /// <summary>
        /// Probes the scheduler with a lookup of the "Import" event. Any of the listed exceptions,
        /// or a null scheduler, counts as not ready. Other exception types still propagate.
        /// </summary>
        public bool IsSchedulerReady()
        {
            BradaVia s = null;
            s = getScheduler();
            if (s == null)
            {
                return false;
            }
            try
            {
                s.EventExists("Import");
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (SqlException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (SqlNullValueException)
            {
                return false;
            }
            catch (NotImplementedException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            return true;
        }

        private bool validate()
        {
            bool IsPollScheduleValid = this.uc_config_statistics1.isValid();
            bool IsMeterScheduleValid = this.uc_config_status1.isValid();
            // Both schedule controls are validated before the early return so each can flag its
            // own errors.
            if (!Page.IsValid || !IsPollScheduleValid || !IsMeterScheduleValid)
                return false;

            this.validSave.IsValid = true;
            bool isValid = true;

            if (!IsSchedulerReady())
            {
                validSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TO_PERFORM_SAVE"), IconType.Error);
                validSave.IsValid = false;
                return false;
            }

            int pid = Convert.ToInt32(Convert.ToInt32(selAvailableGroups.SelectedValue));

            // A top-level group has no parent, so every Use Parent choice is rejected. All
            // failures are collected rather than stopping at the first, so the user sees every
            // conflict at once.
            if (pid == -1)
            {
                if (uc_config_status1.scheduleType == enumUserSelection.UseParentGroup)
                {
                    validSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL"), IconType.Error);
                    validSave.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (uc_config_statistics1.scheduleType == enumUserSelection.UseParentGroup)
                {
                    validSave1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_HISTORY_RETRIEVAL"), IconType.Error);
                    validSave1.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (radLocSyncParent.Checked)
                {
                    validSave2.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_DATA_SYNCHRONIZATION"), IconType.Error);
                    validSave2.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (this.PrinterExtendedDataSchedule.ScheduleType == enumUserSelection.UseParentGroup)
                {
                    this.validSaveExtendedData.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_EXTENDED_DATA_RETRIEVAL"), IconType.Error);
                    this.validSaveExtendedData.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (this.PrinterAuditSchedule.ScheduleType == enumUserSelection.UseParentGroup)
                {
                    // The audit-log error reuses validSaveExtendedData. If both conflicts occur,
                    // this message replaces the extended-data one.
                    this.validSaveExtendedData.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_AUDIT_LOG_RETRIEVAL"), IconType.Error);
                    this.validSaveExtendedData.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (this.uc_econfig_statistics1.scheduleType == enumUserSelection.UseParentGroup)
                {
                    this.validSaveExtendedSecurity.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_EXTENDED_SECURITY_RETRIVAL"), IconType.Error);
                    this.validSaveExtendedSecurity.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
                if (this.rad_memInh_parent.Checked)
                {
                    this.validSave3.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_USE_PARENT_GROUP1") + LangObject.getString(LangID, "SDE_MEMBERSHIP_INHERITANCE"), IconType.Error);
                    this.validSave3.IsValid = false;
                    this.MasterPage.DisableSmartNav = true;
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// isNewGroup is not read. Only the saved extended-data schedule is loaded into the
        /// control.
        /// </summary>
        private void SetupExtendedData(int printerGroupID, bool isNewGroup)
        {
            PrinterGroupSettingsService _printerGroupSettingsService = new PrinterGroupSettingsService(GS);
            PrinterGroupSettings extendedDataGroupSettings = _printerGroupSettingsService.GetByPrinterGroupID(printerGroupID);

            this.PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetUserSelection(extendedDataGroupSettings.PrinterExtendedDataSchedule.ScheduleType);
            this.PrinterExtendedDataSchedule.IntervalType = ScheduleService.GetIntervalEnum(extendedDataGroupSettings.PrinterExtendedDataSchedule.IntervalType);
            this.PrinterExtendedDataSchedule.Interval = extendedDataGroupSettings.PrinterExtendedDataSchedule.IntervalValue;
        }

        private void UpdateExtendedDataRetrivalSchedule(int printerGroupID, string Dsn)
        {

            GroupDB _groupDb = new GroupDB(Dsn);
            PrinterGroupSettingsService _printerGroupSettingsService = new PrinterGroupSettingsService(GS);

            PrinterGroupSettings _currentExtendedDataGroupSettingsInDb = null;

            #region Setup PrinterExtendedDataScheduleDbObject

            _currentExtendedDataGroupSettingsInDb = _printerGroupSettingsService.GetByPrinterGroupID(printerGroupID);

            PrinterGroupSettings _extendedDataGroupSettingsInDb = new PrinterGroupSettings();

            if (CWWPro)
            {
                // A new settings object is built and saved whole, so fields not set here are
                // stored with their defaults.
                _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetScheduleType(this.PrinterExtendedDataSchedule.ScheduleType);

                if (_extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.ScheduleType == ScheduleTypes.Custom)
                {
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalValue = this.PrinterExtendedDataSchedule.Interval;
                    // A custom interval is always in minutes. For example, an interval of 30
                    // schedules the next run 30 minutes from now.
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now.AddMinutes(_extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalValue);
                }
                else if (_currentExtendedDataGroupSettingsInDb != null)
                {
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.None;
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalValue = _currentExtendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalValue;
                    _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
                }
            }
            else
            {
                _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.ScheduleType = ScheduleTypes.Synchronous;
                _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.None;
                // Without Pro the schedule is forced to synchronous with an interval of 360. The
                // interval type is None, so no unit applies to it.
                _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.IntervalValue = 360;
                _extendedDataGroupSettingsInDb.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
            }

            #endregion


            _printerGroupSettingsService.Save(printerGroupID, _extendedDataGroupSettingsInDb);
        }
    }
}
