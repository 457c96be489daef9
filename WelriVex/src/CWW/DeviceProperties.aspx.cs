using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using MimeZo.Logging;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
    public partial class Devices_DeviceProperties : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;

        /// <summary>
        /// access the conn string to the default - empty dbase for the dbase definitions (tabs, names, and so on)
        /// </summary>
        public const string dbConnStr = "server=(local)\\XEROXCWW;database=ConfigSets;Integrated Security=SSPI";

        /// <summary>
        /// gets whether the page is in configset edit mode or actual device edit mode
        /// </summary>
        private ModeType PageModeType { get; set; }

        private List<ConfigSetItemCtrl> csControls;
        protected List<ConfigSetItemCtrl> ConfigSetItemControls
        {
            get
            {
                // The list is cached on first access, so it must not be read before SetupPage has
                // added the tabs or it will stay empty for the rest of the request.
                if (csControls == null)
                {
                    csControls = new List<ConfigSetItemCtrl>();
                    FindAllCSControls(csControls, TabNavCtrl);
                }

                return csControls;
            }
        }

        protected RadioButton modeConfigSetEdit;
        protected RadioButton modeDevice;

        protected TabNav TabNavCtrl;

        private ConfigSetDeviceProperties _configSetDevicePropertiesBiz;
        protected ConfigSetDeviceProperties ConfigSetDevicePropertiesBiz
        {
            get
            {
                if (_configSetDevicePropertiesBiz == null)
                {
                    _configSetDevicePropertiesBiz = new ConfigSetDeviceProperties();
                }

                return _configSetDevicePropertiesBiz;
            }
        }

        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;
        protected StyledButton btnCopy;


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // is this page in ConfigSet or Device mode?
            PageModeType = ModeType.DeviceEdit;
            int mode;
            if (int.TryParse(Request.QueryString["mode"], out mode))
            {
                PageModeType = (ModeType)mode;
            }

            // The tab tree is rebuilt from metadata on every request, postbacks included, and in
            // OnInit so the dynamic controls exist again before view state and posted values are
            // applied; moving this to Page_Load would lose the user's edits.
            SetupPage();

            // don't repopulate on postback, allow the user to change values
            if (!Page.IsPostBack)
            {
                // Values are pushed into the controls only on the first request; on postback the
                // posted values win, and filling again would overwrite the user's changes.
                Load();
            }        
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// sets up the UI of the page using metadata from the database.
        /// to see the tabs and their order and name: SELECT * FROM UITab ORDER BY SortOrder
        /// </summary>
        protected void SetupPage()
        {
            // Order matters: each step looks up parents in the dictionary built by the previous
            // one, so a subtab, panel or control row whose parent key was not created first throws
            // KeyNotFoundException.
            Dictionary<int, TabNav_Tab> tabs = CreateTabs();

            Dictionary<int, TabNav_SubTab> subTabs = CreateSubTabs(tabs);

            Dictionary<int, BoundBox_Body> panels = CreatePanels(subTabs);

            CreateControls(panels);

            // add all the tabs to the TabNav
            foreach (var tab in tabs.Values)
            {
                // find the ID of the first subtab in the tab and set it to the IDOfSubTabToSelectOnClick property
                if (tab.Controls != null)
                {
                    // Clicking a tab selects its first subtab in control order, which follows the
                    // order the SubTabs reader returns rows; a tab with no subtabs keeps its
                    // default.
                    foreach (System.Web.UI.Control ctrl in tab.Controls)
                    {
                        if (ctrl is TabNav_SubTab)
                        {
                            tab.IdOfSubTabToSelectOnClick = ctrl.ID;
                            break;  // only need the first one so exit now
                        }
                    }
                }

                // Tabs are added to TabNavCtrl only after all children exist, in dictionary
                // enumeration order, which is the read order of the Tabs query as long as no
                // entries are removed.
                TabNavCtrl.Controls.Add(tab);
            }
        }

        /// <summary>
        /// populate the ui with values from the configset
        /// </summary>
        private void Load()
        {
            if (PageModeType == ModeType.ConfigSetEdit)
            {
                LoadFromConfigSet();
            }
        }

        /// <summary>
        /// Select the tabs from the db and create tab controls for them
        /// </summary>
        /// <returns>returns a Dictionary of the Tabs with the primary key of the database table as a key</returns>
        private Dictionary<int, TabNav_Tab> CreateTabs()
        {
            DevicePropertiesMetaDataDB db = new DevicePropertiesMetaDataDB(dbConnStr);

            Dictionary<int, TabNav_Tab> tabs = new Dictionary<int, TabNav_Tab>();
            using (IDataReader rdr = db.GetMetadata(DevicePropertyMetadataType.Tabs))
            {
                while (rdr.Read())
                {
                    TabNav_Tab tab = new TabNav_Tab();
                    tab.Text = getDBStringEmpty(rdr, "LocalizationEnum");

                    int key = getDBInt32(rdr, "UITabID");
                    // A duplicate UITabID makes Dictionary.Add throw ArgumentException.
                    tabs.Add(key, tab);
                }
            }

            return tabs;
        }

        /// <summary>
        /// Select the subtabs from the db and create subtab controls for them
        /// </summary>
        /// <param name="tabs"></param>
        /// <returns>returns a Dictionary of the SubTabs with the primary key of the database table as a key</returns>
        private Dictionary<int, TabNav_SubTab> CreateSubTabs(Dictionary<int, TabNav_Tab> tabs)
        {
            Dictionary<int, TabNav_SubTab> subTabs = new Dictionary<int, TabNav_SubTab>();
            DevicePropertiesMetaDataDB db = new DevicePropertiesMetaDataDB(dbConnStr);

            using (IDataReader rdr = db.GetMetadata(DevicePropertyMetadataType.SubTabs))
            {
                while (rdr.Read())
                {
                    int key = getDBInt32(rdr, "UISubTabID");
                    int tabID = getDBInt32(rdr, "UITabID");
                    string localizationEnum = getDBStringEmpty(rdr, "LocalizationEnum");
                    string headingText = getDBStringEmpty(rdr, "HeadingText");

                    TabNav_SubTab subTab = new TabNav_SubTab();
                    // The ID combines both keys, e.g. tab 3 and subtab 12 give "subTab3-12", so
                    // IDs stay unique and stable across postbacks as long as the metadata does not
                    // change.
                    subTab.ID = CreateSubTabID(tabID, key);
                    // The parent tab must already exist; a subtab pointing at an unknown UITabID
                    // throws KeyNotFoundException.
                    tabs[tabID].Controls.Add(subTab);
                    subTab.Text = localizationEnum;

                    StyledLabel heading = new StyledLabel(headingText);
                    heading.Type = LabelType.Label_9;

                    AddSpacer(subTab, 15, 0);
                    subTab.Controls.Add(heading);
                    AddSpacer(subTab, 15, 0);

                    subTabs.Add(key, subTab);
                }
            }

            return subTabs;
        }

        /// <summary>
        /// Select the boxes from the db and create boxes for them, adding them to the tabs and boxes collections
        /// </summary>
        /// <param name="subTabs"></param>
        /// <returns></returns>
        private Dictionary<int, BoundBox_Body> CreatePanels(Dictionary<int, TabNav_SubTab> subTabs)
        {
            Dictionary<int, BoundBox_Body> panels = new Dictionary<int, BoundBox_Body>();
            DevicePropertiesMetaDataDB db = new DevicePropertiesMetaDataDB(dbConnStr);

            using (IDataReader rdr = db.GetMetadata(DevicePropertyMetadataType.Panels))
            {
                while (rdr.Read())
                {
                    int key = getDBInt32(rdr, "UIPanelID");
                    int subTabID = getDBInt32(rdr, "UISubTabID");
                    string localizationEnum = getDBStringEmpty(rdr, "LocalizationEnum");
                    string note = getDBStringEmpty(rdr, "Notes");
                    bool showTestButton = getDBBit(rdr, "ShowTestButton");
                    string testButtonJS = getDBStringEmpty(rdr, "TestButtonJavaScript");

                    BoundBox box = new BoundBox();

                    // Left/right styles are special as it's not just a fixed width box with wider boxes interspersed.
                    // We need to create the style differently for left/right, which is why there are the two boxtypes and collapse types.
                    if (!rdr.IsDBNull(rdr.GetOrdinal("BoxType")))
                    {
                        string boxTypeStr = getDBStringEmpty(rdr, "BoxType");

                        // Names that are not a field of the enum are skipped and the box keeps its
                        // default, so a bad value in the table does not break the page; the
                        // GetField lookup is case-sensitive, matching Enum.Parse without
                        // ignoreCase.
                        if (typeof(BoxSurroundType).GetField(boxTypeStr) != null)
                        {
                            box.BoxType = (BoxSurroundType)Enum.Parse(typeof(BoxSurroundType), boxTypeStr);
                        }
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("CollapseType")))
                    {
                        string collapseTypeStr = getDBStringEmpty(rdr, "CollapseType");

                        if (typeof(CollapseType).GetField(collapseTypeStr) != null)
                        {
                            box.Type = (CollapseType)Enum.Parse(typeof(CollapseType), collapseTypeStr);
                        }

                    }

                    // Every box gets the same fixed width of 550 whatever its BoxType.
                    box.Width = 550;


                    BoundBox_Head head = new BoundBox_Head();
                    head.Text = getDBStringEmpty(rdr, "LocalizationEnum");

                    if (showTestButton)
                    {
                        Image img = new Image();
                        img.ImageUrl = "~/images/2warning.gif";

                        StyledLabel label = new StyledLabel("SDE_NOT_TESTED");
                        label.Type = LabelType.Label_9;

                        StyledButton button = new StyledButton("SDE_TEST");
                        button.JavaScript = testButtonJS;
                        button.Action = ButtonAction.Custom;
                        
                        head.Controls.Add(img);
                        head.Controls.Add(label);
                        head.Controls.Add(button);
                    }


                    BoundBox_Body body = new BoundBox_Body();
                    AddSpacer(body, 15, 0);

                    BoundBox_Foot foot = new BoundBox_Foot();
                    
                    if (!string.IsNullOrEmpty(note))
                    {
                        BoundBox_Foot_Note note1 = new BoundBox_Foot_Note("SDE_NOTE");
                        note1.Type = NoteType.Bold;
                        foot.Controls.Add(note1);
                        foot.Controls.Add(new BoundBox_Foot_Note(note));
                    }

                    box.Controls.Add(head);
                    box.Controls.Add(body);
                    box.Controls.Add(foot);

                    // A nested panel goes into the body of its parent panel, so the parent row has
                    // to come earlier in the reader than its child, or the lookup throws
                    // KeyNotFoundException.
                    if (!rdr.IsDBNull(rdr.GetOrdinal("ParentUIPanelID")))
                    {
                        int parentKey = getDBInt32(rdr, "ParentUIPanelID");

                        panels[parentKey].Controls.Add(box);
                    }
                    else
                    {
                        subTabs[subTabID].Controls.Add(box);
                    }

                    // Only the body is stored, since that is where controls and child panels are
                    // placed; head and foot are unreachable after this loop.
                    panels.Add(key, body);
                }
            }

            return panels;
        }

        /// <summary>
        /// Selects the controls for displaying on the form, adding them to the subtabs and panels collections
        /// </summary>
        /// <param name="panels"></param>
        private void CreateControls(Dictionary<int, BoundBox_Body> panels)
        {
            DevicePropertiesMetaDataDB db = new DevicePropertiesMetaDataDB(dbConnStr);
            using (IDataReader rdr = db.GetMetadata(DevicePropertyMetadataType.Controls))
            {
                while (rdr.Read())
                {
                    int key = getDBInt32(rdr, "DevicePropertyID");
                    int uiPanelID = getDBInt32(rdr, "UIPanelID");
                    string localizationEnum = getDBStringEmpty(rdr, "LocalizationEnum");
                    bool breakAfter = getDBBit(rdr, "BreakAfter");

                    string controlTypeStr = getDBStringEmpty(rdr, "ControlType");
                    // Enum.Parse throws if ControlType is empty or not a ControlType name; this
                    // check has no fallback, unlike BoxType and CollapseType.
                    ControlType ctrlType = (ControlType)Enum.Parse(typeof(ControlType), controlTypeStr);

                    // for custom controls add a user control named per the DB instead of creating a ConfigSetItemCtrl
                    // this user control then determines its own values, labels, setting order, etc. which allows for
                    // advanced form layouts on certain pages which require either multi-select capabilities, primarily
                    // when you can't break up the data into sections like you usually do i.e. the email account page
                    if (ctrlType == ControlType.CustomControl)
                    {
                        if (rdr.IsDBNull(rdr.GetOrdinal("CustomControlClass")) || getDBStringEmpty(rdr, "CustomControlClass").Trim() == "")
                        {
                            // The reader is closed before throwing so the connection is not left
                            // open while the exception unwinds past the using block.
                            rdr.Close();
                            throw new ArgumentException("Error creating control: for ControlType=CustomControl, the CustomControlClass field is required but was null or empty");
                        }

                        string className = getDBStringEmpty(rdr, "CustomControlClass");

                        // A custom control is not a ConfigSetItemCtrl, so FindAllCSControls never
                        // finds it and it takes no part in the load and save done by this page.
                        System.Web.UI.Control ctrl = LoadControl(className);
                        panels[uiPanelID].Controls.Add(ctrl);
                    }
                    else
                    {
                        ConfigSetItemCtrl ctrl = new ConfigSetItemCtrl();
                        ctrl.ControlType = (ControlType)Enum.Parse(typeof(ControlType), controlTypeStr);
                        // The ID comes from the DevicePropertyID key, e.g. key 42 gives "ctrl42",
                        // so posted values bind back to the same control on postback.
                        ctrl.ID = string.Format("ctrl{0}", key);
                        ctrl.ModeType = PageModeType;
                        ctrl.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), getDBStringEmpty(rdr, "DevicePropertyEnum"));
                        ctrl.LabelText = localizationEnum;
                        ctrl.LabelType = LabelType.Label_8;

                        if (!rdr.IsDBNull(rdr.GetOrdinal("ControlWidth")))
                        {
                            ctrl.ControlWidth = getDBInt32(rdr, "ControlWidth");
                        }
                        else
                        {
                            // Width defaults to 200 when the ControlWidth column is null.
                            ctrl.ControlWidth = 200;
                        }

                        // if it's an enumerated type, get all the enum values and create items for the dropdown
                        if (ctrl.ControlType == ControlType.DropDownList)
                        {
                            if (!rdr.IsDBNull(rdr.GetOrdinal("PermittedValuesEnum")))
                            {
                                string enumTypeName = getDBStringEmpty(rdr, "PermittedValuesEnum");

                                // Type.GetType is called with throwOnError false and ignoreCase
                                // true, so an unknown name returns null and is reported below
                                // instead of throwing.
                                Type enumType = Type.GetType(SecurityElement.Escape(SecurityCommon.Escape(enumTypeName)), false, true);
                                if (enumType == null || enumType.IsEnum == false)
                                {
                                    rdr.Close();
                                    throw new ArgumentException(String.Format("Error in DeviceProperties.CreateControls(): '{0}' not a valid enum type name", enumTypeName), "enumTypeName");
                                }

                                // GetFields on an enum type returns the public value__ instance
                                // field plus one static field per member; the static check keeps
                                // only the members.
                                foreach (FieldInfo fieldInfo in enumType.GetFields())
                                {
                                    if (fieldInfo.IsStatic)
                                    {
                                        // Each item shows the localized text for the member and
                                        // uses its integer value as the item value, e.g. a member
                                        // equal to 2 gives value "2".
                                        ctrl.AddItem(new ListItem(CwwEnumHelper.GetCwwEnumFieldAttributeString(enumTypeName, fieldInfo.Name, LangID, GS), ((int)Enum.Parse(enumType, fieldInfo.Name)).ToString()), true);
                                    }
                                }
                            }
                        }

                        panels[uiPanelID].Controls.Add(ctrl);

                        if (breakAfter)
                        {
                            Literal lit = new Literal();
                            // A break and a 10-unit spacer start a new line after this control
                            // when BreakAfter is set.
                            lit.Text = "<br/>";
                            panels[uiPanelID].Controls.Add(lit);
                            AddSpacer(panels[uiPanelID], 10, 0);
                        }
                    }
                }
            }
        }

        // Save button
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (PageModeType == ModeType.ConfigSetEdit)
            {
                SaveToConfigSet();
            }
        }

        /// <summary>
        /// Cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copy button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCopy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// populate the controls with values from the database
        /// </summary>
        protected void LoadFromConfigSet()
        {
            // This always reads configuration set 1, whatever device or set the request concerns.
            Dictionary<DeviceProperty, string> props = ConfigSetDevicePropertiesBiz.LoadFromConfigSet(1);
            SetUIPropertyValues(props);
        }

        protected void LoadFromDevice()
        {
            string deviceAddr = "203.0.113.10";

            // get the controls and their properties
            List<ConfigSetItemCtrl> ctrls = ConfigSetItemControls;
            List<DeviceProperty> properties = new List<DeviceProperty>();
            foreach (ConfigSetItemCtrl ctrl in ctrls)
            {
                properties.Add(ctrl.DeviceProperty);
            }

            // get the values from the device
            Dictionary<DeviceProperty, string> deviceValues = ConfigSetDevicePropertiesBiz.LoadFromDevice(deviceAddr, properties);
            SetUIPropertyValues(deviceValues);
        }

        /// <summary>
        /// saves the values on the screen to the configset device property table
        /// </summary>
        protected void SaveToConfigSet()
        {
            // save all the values
            Dictionary<DeviceProperty, string> props = GetUIPropertyValues();

            ConfigSetDevicePropertiesDB db = new ConfigSetDevicePropertiesDB(Dsn);

            // This writes to configuration set 1, the same set LoadFromConfigSet reads from.
            db.SaveToConfigSet(1, props);
        }

        protected void SaveToDevice()
        {
            string deviceAddr = "203.0.113.10";
            Dictionary<DeviceProperty, string> props = GetUIPropertyValues();

            ConfigSetDeviceProperties bizLayer = new ConfigSetDeviceProperties();
            bizLayer.SaveToDevice(deviceAddr, props);
        }

        /// <summary>
        /// Get the values from controls on the page and put them in a dictionary for processing
        /// </summary>
        /// <returns></returns>
        protected Dictionary<DeviceProperty, string> GetUIPropertyValues()
        {
            Dictionary<DeviceProperty, string> props = new Dictionary<DeviceProperty, string>();

            // get values from the controls into a structure
            List<ConfigSetItemCtrl> ctlls = new List<ConfigSetItemCtrl>();
            // A fresh search is made instead of using the cached list, so controls found after the
            // cache was filled are included.
            FindAllCSControls(ctlls, TabNavCtrl);

            Type type = typeof(DeviceProperty);
            foreach (ConfigSetItemCtrl ctlr in ctlls)
            {
                // Only enabled controls are saved, so disabled settings are left out of the set
                // instead of being written as blank. Two controls bound to the same DeviceProperty
                // make Add throw ArgumentException.
                if (ctlr.IsEnabled && (Enum.IsDefined(type, ctlr.DeviceProperty)))
                {
                    props.Add(ctlr.DeviceProperty, ctlr.Value);
                }
            }

            return props;
        }

        /// <summary>
        /// Takes the dictionary of property/value pairs and applies the values to all the controls on the ui that match by propertyenum
        /// </summary>
        protected void SetUIPropertyValues(Dictionary<DeviceProperty, string> props)
        {
            // put values from configset into the controls
            foreach (ConfigSetItemCtrl ctlr in ConfigSetItemControls)
            {
                // A property missing from the dictionary or holding DBNull leaves its control
                // unchanged and as enabled or disabled as it was; any value that is found enables
                // the control.
                if (props.ContainsKey(ctlr.DeviceProperty) && !Convert.IsDBNull(props[ctlr.DeviceProperty]))
                {
                    ctlr.Value = props[ctlr.DeviceProperty];
                    ctlr.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Search the controlToSearch for ConfigSetItemCtrl's, adding them to the csControls list
        /// </summary>
        /// <param name="csControls"></param>
        /// <param name="controlToSearch"></param>
        protected void FindAllCSControls(List<ConfigSetItemCtrl> csControls, System.Web.UI.Control controlToSearch)
        {
            if (controlToSearch is ConfigSetItemCtrl)
            {
                csControls.Add((ConfigSetItemCtrl)controlToSearch);
            }

            // Depth-first search over the whole subtree, so controls come back in page order; the
            // cost grows with the full control tree.
            foreach (System.Web.UI.Control ctrl in controlToSearch.Controls)
            {
                FindAllCSControls(csControls, ctrl);
            }
        }

        private void AddSpacer(System.Web.UI.Control ctrl, int height, int width)
        {
            Spacer spacer = new Spacer();
            spacer.Height = height;
            spacer.Width = width;
            ctrl.Controls.Add(spacer);
        }

        /// <summary>
        /// creates the id for the subtab based on its parent id and id
        /// </summary>
        /// <param name="tabID"></param>
        /// <param name="subTabID"></param>
        /// <returns></returns>
        private string CreateSubTabID(int tabID, int subTabID)
        {
            return string.Format("subTab{0}-{1}", tabID, subTabID);
        }
    }
}
