using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Collections.Generic;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_SelectedGroupsCtrl : CWWConfigSetTaskBaseCtrl
    {
        #region Private variables ...
        private char delimiter = ',';
        #endregion

        #region Public variables ...
        /// <summary>
        /// Store the GroupID for the current DataGridItem 
        /// being edited in the Print Queues and Printer Expressions controls.
        /// </summary>
        public int _TaskGroupID = -1;
        #endregion

        #region Public Methods ...
        // Retrieve the updated Values (e.g.: Item Lists) from the data fields
        public override void GetValues()
        {
            // dataFieldsControl fills its out parameters the other way round, so the group IDs the
            // user picked come back in leftItems.
            string[] leftItems = null;
            string[] rightItems = null;
            dataFieldsControl.getRightItems(out leftItems, out rightItems);
            // It's actually backward for dataFieldsControl
            string[] groupIDs = leftItems;
            // populate the properties for the current ConfigSetTask
            if (groupIDs != null)
            {
                for (int i = 0; i < groupIDs.Length; i++)
                {
                    ConfigSetTaskGroup configSetTaskGroup = new ConfigSetTaskGroup();
                    // _TaskGroupID has to be set before the Exists call, because IsGroupInList
                    // compares each group against this field. Each ID must parse as an int, or
                    // int.Parse throws.
                    _TaskGroupID = configSetTaskGroup.GroupID = int.Parse(groupIDs[i]);
                    // This skips IDs already on the task, so repeated calls or duplicate IDs never
                    // add the same group twice. Groups the user removed are not taken out here.
                    if (ConfigSetTask.Groups.Exists(IsGroupInList) == false)
                    {
                        ConfigSetTask.Groups.Add(configSetTaskGroup);
                    }
                }
            }

            base.GetValues();

        }

        /// <summary>
        /// This is the predicate for List.Exists. It reads _TaskGroupID rather than taking a
        /// parameter, so it only works right after GetValues has set that field.
        /// </summary>
        private bool IsGroupInList(ConfigSetTaskGroup TaskGroup)
        {
            // Match on GroupID alone; the other fields of the group are not compared.
            return TaskGroup.GroupID == _TaskGroupID;
        }

        // Return the JS to lock/unlock the user interactivity of this ctrl
        public string GetEnableDisabledJS(bool enable)
        {
            string enableDisabledJS = "";
            // This check is always true, since the string was just set to an empty string. An
            // empty string comes back when the list box is not there.
            if (enableDisabledJS != null)
            {                               
                    // twoListBoxJS
                    if (dataFieldsControl?.MainBoundBox != null)
                    {
                        if (enable)
                            enableDisabledJS = dataFieldsControl.MainBoundBox.JavaScript_setEnabled();
                        else
                            enableDisabledJS = dataFieldsControl.MainBoundBox.JavaScript_setDisabled();
                    }
            }
            return enableDisabledJS;
        }

        // Directly set this ctrl to be enabled/disabled
        public void SetEnableDisabled(bool enabled)
        {
            // twoListBoxJS
            if (dataFieldsControl?.MainBoundBox != null)
            {
                dataFieldsControl.MainBoundBox.Enabled = enabled;
            }

        }
        #endregion

        #region Control Event Handlers ...
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            char[] charArray = { delimiter };
            // Specify the delimiter used in the string list
            dataFieldsControl.delimiter = charArray;
            // Remove restore default for sequence in this ctrl
            dataFieldsControl.RestoreDefaultVisible = false;

            // bAllowNoneSelected lets the box post back with no groups selected. The rule of at
            // least one group is enforced in ValidateGroups instead.
            dataFieldsControl.collapseType = Gardetra.WidgetsServerControls.CollapseType.NonCollapsible;

            dataFieldsControl.bAllowNoneSelected = true;

            // The list boxes are loaded only on the first request. On postback the control keeps
            // its own state, and GetValues reads the user's choices from it.
            if (!(this.Page.IsPostBack))
            {
                loadTwoListBoxes();
            }
        }

        public void ValidateGroups(bool groupsEnabled)
        {
            // The check only applies when groups are enabled for the task. Zero groups then fails
            // validation.
            if ((groupsEnabled) && (ConfigSetTask.Groups.Count <= 0))
            {
                this.validSelectedGroups.ErrorMessage = this.genErrorText(LangObject.getString(LangID, "SDE_MIN1_GROUP_INCLUDED"), IconType.WarningIcon);
                this.validSelectedGroups.IsValid = false;
                // The validator is marked invalid but hidden, so the page stops submitting while
                // the message text is shown by other means.
                this.validSelectedGroups.Visible = false;
            }
        }

        /// <summary>
        /// This always fails validation; there is no condition. Callers must decide when groups and
        /// expressions conflict before calling it.
        /// </summary>
        public void ValidateGroupsAndExpression()
        {
            this.validSelectedGroups.ErrorMessage = this.genErrorText(LangObject.getString(LangID, "SDE_PRINTER_EXPRESSIONS_SELECTED1"), IconType.WarningIcon);
            this.validSelectedGroups.IsValid = false;
            this.validSelectedGroups.Visible = false;
        }

        #endregion

        #region Private Methods ...

        private void loadTwoListBoxes()
        {
            //Get all the available results
            dataFieldsControl.width = 550;
            dataFieldsControl.selectionMode = "multiple";
            dataFieldsControl.haveRestore = "true";
            dataFieldsControl.haveSequence = "true";
            dataFieldsControl.displayLabel = LangObject.getString(LangID, "SDE_GROUP_CONFIGURATION");
            dataFieldsControl.leftLabel = LangObject.getString(LangID, "SDE_AVAILABLE_GROUPS");
            dataFieldsControl.rightLabel = LangObject.getString(LangID, "SDE_SELECTED_GROUPS");
            dataFieldsControl.RightBoxValidatorString = "SDE_MIN1_GROUP_INCLUDED";

            StringBuilder stringBuilderRightValue = new StringBuilder();
            StringBuilder stringBuilderRightText = new StringBuilder();
            StringBuilder stringBuilderLeftValue = new StringBuilder();
            StringBuilder stringBuilderLeftText = new StringBuilder();

            // Built-in groups listed in global settings are added to the custom groups, so both
            // kinds appear in the available box.
            ListItemCollection allAvailableGroups = getAllAvailableGroups();

            GetSelectableBuildInGroups(allAvailableGroups, GetGroupIDsFromGlobalSettings());

            List<ConfigSetTaskGroup> taskGroupList = ConfigSetTask.Groups;
            // A task that has no groups in memory yet but has a saved ID loads its groups from the
            // database. A new task, with ID -1, starts with no groups.
            if ((taskGroupList.Count == 0) && (ConfigSetTaskID != -1))
            {
                taskGroupList = ConfigSetTask.GetListGroupsByConfigSetTaskID(ConfigSetTaskID);
            }
            for (int i = 0; i < taskGroupList.Count; i++)
            {
                ListItem listItem = allAvailableGroups.FindByValue(taskGroupList[i].GroupID.ToString());
                if (listItem != null)
                {
                    allAvailableGroups.Remove(listItem);

                }
                // Default hidden groups are dropped from the selected list so they never show. The
                // index steps back so the next item is not skipped after a removal.
                if (ConfigSetTaskGroup.IsDefaultHiddenGroup(taskGroupList[i].GroupID))
                {
                    // When ConfigSetTask.Groups was used directly, this removal also changes the
                    // task's own group list.
                    taskGroupList.Remove(taskGroupList[i]);
                    i--;
                }
            }

            // This builds a delimited list with no trailing delimiter. For example, values 3, 7
            // and 9 give "3,7,9". Group names that contain a comma would split wrongly when the
            // string is parsed.
            for (int i = 0; i < allAvailableGroups.Count; i++)
            {
                ListItem item = allAvailableGroups[i];
                if (i + 1 == allAvailableGroups.Count)
                {
                    stringBuilderLeftValue.Append(item.Value);
                    stringBuilderLeftText.Append(item.Text);
                }
                else
                {
                    stringBuilderLeftValue.Append(item.Value + delimiter);
                    stringBuilderLeftText.Append(item.Text + delimiter);
                }
            }
            dataFieldsControl.leftItemsValue = stringBuilderLeftValue.ToString();
            dataFieldsControl.leftItemsText = stringBuilderLeftText.ToString();

            for (int i = 0; i < taskGroupList.Count; i++)
            {
                ConfigSetTaskGroup taskGroup = taskGroupList[i];
                GroupDB groupDB = new GroupDB(GS.Dsn);
                string grpName = "";
                // Built-in groups take their localized name. Any other group falls back to the
                // name stored in the database.
                grpName = getGroupDisplayName(taskGroup.GroupID);
                if (grpName == "")
                {
                    grpName = groupDB.getGroupNameByID(taskGroup.GroupID);
                }

                if (i + 1 == taskGroupList.Count)
                {
                    stringBuilderRightValue.Append(taskGroup.GroupID);
                    stringBuilderRightText.Append(grpName);
                }
                else
                {
                    stringBuilderRightValue.Append(taskGroup.GroupID.ToString() + delimiter);
                    stringBuilderRightText.Append(grpName + delimiter);
                }
            }

            dataFieldsControl.rightItemsValue = stringBuilderRightValue.ToString();
            dataFieldsControl.rightItemsText = stringBuilderRightText.ToString();

            // construct_listBoxes must run after all the item strings and labels above are set.
            dataFieldsControl.construct_listBoxes();
        }

        public ListItemCollection getAllAvailableGroups()
        {
            ListItemCollection ddItems = new ListItemCollection();
            GroupDB gDB = new GroupDB(GS.Dsn);
            IDataReader dr = null;
            string groupID = null;
            string groupName = null;
            int parentGroupID = -1;

            using (dr = gDB.getAllCustomGroupNames())
            {
                while (dr.Read())
                {
                    // Values are read by column name, so the reader must return g_groupID,
                    // g_groupName and g_ParentGroupID. A null in any of them throws.
                    groupID = dr.GetInt32(dr.GetOrdinal("g_groupID")).ToString();
                    groupName = dr.GetString(dr.GetOrdinal("g_groupName"));
                    parentGroupID = dr.GetInt32(dr.GetOrdinal("g_ParentGroupID"));

                    // Children of the services group and of the managed devices group are left out
                    // of the available list. Groups with any other parent are added.
                    switch (parentGroupID)
                    {
                        // don't want to add the children of this group since they are XRX SERVICES SPECIAL
                        case (int)GroupDB.BuiltinGroupId.OBREFEN_SERVICES_GROUP:
                            break;
                        // don't want to add the children of this group
                        case (int)GroupDB.BuiltinGroupId.MANAGED_DEVICES:
                            break;
                        default:
                            // Both the name and the value are passed through the HTML sanitizer
                            // before the list box renders them.
                            ddItems.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(groupName), SanitizerCenter.GetSafeHtmlFragment(groupID)));
                            break;
                    }
                }
            }

            return ddItems;
        }

        public void GetSelectableBuildInGroups(ListItemCollection groupsList, string[] groupIDs)
        {
            GroupDB gDB = new GroupDB(GS.Dsn);
            IDataReader dr = null;
            // A null groupIDs value, meaning no built-in groups in settings, is passed on to
            // GetGroupsByGroupIDs as it is.
            using (dr = gDB.GetGroupsByGroupIDs(groupIDs))
            {
                string curGroupID = null;
                string grpName ="";
                while (dr.Read())
                {
                    curGroupID = dr.GetInt32(dr.GetOrdinal("g_groupID")).ToString();
                    grpName = getGroupDisplayName(dr.GetInt32(dr.GetOrdinal("g_groupID")));
                    if (grpName == string.Empty)
                    {
                        grpName = dr.GetString(dr.GetOrdinal("g_groupName"));
                    }
                    groupsList.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(grpName), SanitizerCenter.GetSafeHtmlFragment(curGroupID))); 
                }
            }
        }

        /// <summary>
        /// This returns an empty string for any group that is not a built-in group listed here.
        /// Callers treat an empty string as "use the database name".
        /// </summary>
        private string getGroupDisplayName(int groupID)
        {
            string grpName = "";

            switch (groupID)
            {
                case (int)GroupDB.BuiltinGroupId.ERROR_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_ERROR");
                    break;
                case (int)GroupDB.BuiltinGroupId.WARNING_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_WARNING");
                    break;
                case (int)GroupDB.BuiltinGroupId.UNCONFIGURED_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_UNCONFIGURED");
                    break;
                case (int)GroupDB.BuiltinGroupId.ALL_PRINTERS_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_ALL1");
                    break;
                case (int)GroupDB.BuiltinGroupId.NEW_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_NEWLY_DISCOVERED");
                    break;
                case (int)GroupDB.BuiltinGroupId.EMBEDDED_CONTROL_DEVICE_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL");
                    break;
                case (int)GroupDB.BuiltinGroupId.OBREFEN_SERVICES_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS");
                    break;
                case (int)GroupDB.BuiltinGroupId.POSSIBLE_DISPATCH_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH");
                    break;
                case (int)GroupDB.BuiltinGroupId.SUPPLIES_REPLENISHMENT_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT");
                    break;
                case (int)GroupDB.BuiltinGroupId.COMMUNICATION_ERRORS_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS");
                    break;
                case (int)GroupDB.BuiltinGroupId.NON_COMPLIANT_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                    break;
                case (int)GroupDB.BuiltinGroupId.REMOTE_MANAGEMENT:
                    grpName = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT");
                    break;
                case (int)GroupDB.BuiltinGroupId.MANAGED_DEVICES:
                    grpName = LangObject.getString(LangID, "SDE_MANAGED_DEVICES");
                    break;
                case (int)GroupDB.BuiltinGroupId.UNMANAGED_DEVICES:
                    grpName = LangObject.getString(LangID, "SDE_UNMANAGED_DEVICES");
                    break;
                case (int)GroupDB.BuiltinGroupId.OBREFEN_DEVICES_GROUP:
                    grpName = LangObject.getString(LangID, "SDE_OBREFEN_DEVICES");
                    break;
            }

            return grpName;
        }

        /// <summary>
        /// The setting is a comma-separated list of group IDs. It returns null when the setting is
        /// not configured.
        /// </summary>
        private string[] GetGroupIDsFromGlobalSettings()
        {
            if (GlobalSettings.getInstance().gs_ConfigBuiltInGroups != null)
            {
                char[] charArray = { ',' };
                return GS.gs_ConfigBuiltInGroups.Split(charArray);
            }
          return null;
        }

        #endregion

    }
}
