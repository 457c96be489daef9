using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edits timeout and retry counts for one of three scopes chosen by Mode. It saves them itself
    /// in OnApply, or leaves saving to the host when LoadAndSaveYourOwndata is false.
    /// </summary>
    public class uc_commSettings : CWWBaseControl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected global::System.Web.UI.WebControls.TableRow tr_radUseParent;
        protected global::System.Web.UI.WebControls.RadioButton radUseParent;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TableRow trGroup1;
        protected global::System.Web.UI.WebControls.RadioButton radioSysDefault;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_SysDefaultNumber;
        protected global::System.Web.UI.WebControls.TableRow trGroup2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel litSysTimeout;
        protected global::System.Web.UI.WebControls.TableRow trGroup3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel litSysRetries;
        protected global::System.Web.UI.WebControls.TableRow trGroup4;
        protected global::System.Web.UI.WebControls.RadioButton radioSpecific;
        protected global::System.Web.UI.WebControls.TableCell cellGroup1;
        protected global::System.Web.UI.WebControls.TableCell cellSysTimeout;
        protected global::System.Web.UI.WebControls.DropDownList timeout_dropdown;
        protected global::System.Web.UI.WebControls.TableCell cellGroup2;
        protected global::System.Web.UI.WebControls.TableCell cellSysRetries;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slRetryCounter;
        protected global::System.Web.UI.WebControls.DropDownList retries_dropdown;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot commSettingsFoot;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note note2;

        private void FillDropDownLists()
        {
            // Each list is filled only when empty, so repeated calls from the Timeout and Retries
            // setters and from Page_Load add no duplicates.
            if (timeout_dropdown.Items.Count <= 0)
            {
                // Timeout values 1 to 20 sit at indexes 0 to 19, which is why the Timeout setter
                // selects index value - 1.
                for (int i = 1; i <= 20; i++)
                {
                    timeout_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
            }
            if (retries_dropdown.Items.Count <= 0)
            {
                // Retry values 0 to 3 sit at indexes equal to their value, so Retries selects
                // index value directly.
                for (int i = 0; i <= 3; i++)
                {
                    retries_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
            }
        }


        private enum mode
        {
            SystemDefault, Group, Discovery
        };
        private mode m_mode;

        public string Mode
        {
            set
            {
                // Enum.Parse is case-sensitive here and throws on any name other than
                // SystemDefault, Group or Discovery. Until this is set, the mode is SystemDefault.
                m_mode = (mode)Enum.Parse(typeof(mode), value);
            }
        }
        private int m_iFootNoteNumber = 2;
        private bool m_startHidden = true;
        public bool StartHidden
        {
            get
            {
                return this.m_startHidden;
            }
            set
            {
                this.m_startHidden = value;
            }
        }

        public bool topLevelGroup
        {
            get
            {
                // Defaults to true on the first read and is kept in ViewState so it survives
                // postbacks.
                if (ViewState["topLevelGroup"] == null)
                {
                    ViewState["topLevelGroup"] = true;
                }
                return (bool)ViewState["topLevelGroup"];
            }
            set
            {
                ViewState["topLevelGroup"] = value;
            }
        }
        public int FootNoteNumber
        {
            get
            {
                return this.m_iFootNoteNumber;
            }
            set
            {
                this.m_iFootNoteNumber = value;
            }
        }
        private NamedDiscMethod m_namedMethod = null;

        private int m_noteCounter;

        /// <summary>
        /// On the first load only, this increments the caller's running counter and records the
        /// result, so several controls on one page take consecutive numbers.
        /// </summary>
        public void SetNoteCounter(ref int originalValue)
        {
            if (!this.Page.IsPostBack)
            {
                originalValue = originalValue + 1;
                m_noteCounter = originalValue;
            }
        }
        private bool mLoadAndSaveYourOwnData = true;
        public bool LoadAndSaveYourOwndata
        {
            get
            {
                return this.mLoadAndSaveYourOwnData;
            }
            set
            {
                this.mLoadAndSaveYourOwnData = value;
            }
        }

        public enumUserSelection UserSelection
        {
            // Any state where neither of the first two radios is checked reads as specific.
            get
            {
                if (radUseParent.Checked)
                {
                    return enumUserSelection.useParent;
                }
                else if (radioSysDefault.Checked)
                {
                    return enumUserSelection.systemDefault;
                }
                else
                {
                    return enumUserSelection.specific;
                }
            }
            set
            {
                // Any value other than useParent or specific checks the system default radio.
                if (value == enumUserSelection.useParent)
                {
                    radUseParent.Checked = true;
                }
                else if (value == enumUserSelection.specific)
                {
                    radioSpecific.Checked = true;
                }
                else //default
                {
                    radioSysDefault.Checked = true;
                }
            }
        }
        public Int32 Timeout
        {
            get
            {
                // Returns -1 when the selected value does not parse, such as when no item is
                // selected.
                int number = -1;
                Int32.TryParse(timeout_dropdown.SelectedValue, out number);

                return number;
            }
            set
            {
                FillDropDownLists();
                // Zero or negative values leave the selection unchanged. For example, 5 selects
                // index 4, which is the item "5".
                if (value - 1 >= 0)
                {
                    timeout_dropdown.SelectedIndex = value - 1;
                }
            }
        }
        public Int32 Retries
        {
            get
            {
                int number = -1;
                Int32.TryParse(retries_dropdown.SelectedValue, out number);
                return number;
            }
            set
            {
                FillDropDownLists();
                // Negative values, such as -1 for unset, leave the selection unchanged.
                if (value >= 0)
                {
                    retries_dropdown.SelectedIndex = value;
                }
            }

        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {

                if (m_startHidden)
                {
                    this.boxMain.Type = CollapseType.collapsed;
                }

                enumUserSelection selection = enumUserSelection.systemDefault;
                int timeout = -1;
                int retries = -1;

                // System defaults are always loaded. They are shown beside the default radio and
                // serve as fallback values in the other modes.
                CWWLib.Entities.SnmpSettingsTimeoutRetries snmpSetting = new SnmpSettingsTimeoutRetriesService(GS).GetBySystemDefault();

                timeout = snmpSetting.Timeout;
                retries = snmpSetting.Retries;

                litSysTimeout.Text = snmpSetting.Timeout.ToString();
                litSysRetries.Text = snmpSetting.Retries.ToString();
                // Appends the footnote marker to whatever text the label already carries.
                label_SysDefaultNumber.Text = label_SysDefaultNumber.Text + " [" + m_iFootNoteNumber.ToString() + "]";
                note1.Text = LangObject.getString(LangID, "SDE_ONE_RETRY_RECOMMENDED");

                FillDropDownLists();


                if (m_mode == mode.SystemDefault)
                {

                    trGroup1.Visible = false;
                    trGroup2.Visible = false;
                    trGroup3.Visible = false;
                    trGroup4.Visible = false;

                    cellGroup1.Visible = false;
                    cellGroup2.Visible = false;

                    note2.Visible = true;
                    // In system-default mode the dropdowns show the stored defaults directly. The
                    // indexes assume a timeout from 1 to 20 and retries from 0 to 3.
                    timeout_dropdown.SelectedIndex = timeout - 1;
                    retries_dropdown.SelectedIndex = retries;

                    tr_radUseParent.Visible = false;

                }
                else if (m_mode == mode.Group)
                {
                    GroupDB gDB = new GroupDB(this.GS.Dsn);
                    // A group id of zero or less hides the parent option before the group row is
                    // read.
                    if (GroupID_int <= 0)
                    {
                        // do not show the radUseParent control if this is not 
                        // a sub group.
                        tr_radUseParent.Visible = false;
                    }
                    using (IDataReader dr = gDB.getGroupByGroupID(GroupID_int))
                    {
                        if (dr.Read())
                        {
                            // Missing columns fall back to the system default selection and -1 for
                            // the counts, and -1 counts keep the system values.
                            selection = (enumUserSelection)Common.getDBInt32(dr, "g_commSelection", (int)enumUserSelection.systemDefault);
                            int tmpCommTimeout = Common.getDBInt32(dr, "g_commTimeout", -1);
                            int tmpCommRetries = Common.getDBInt32(dr, "g_commRetries", -1);

                            int g_parentGroupID = getDBInt32(dr, "g_parentGroupID");
                            if (g_parentGroupID <= 0)
                            {
                                this.topLevelGroup = true;
                            }
                            else
                            {
                                this.topLevelGroup = false;
                            }
                            // The parent option shows only for groups not classed as top level by
                            // the check above.
                            tr_radUseParent.Visible = !this.topLevelGroup;
                            // A stored timeout replaces the default only when it is positive,
                            // while stored retries may be zero.
                            if (tmpCommTimeout > 0)
                            {
                                timeout = tmpCommTimeout;
                            }
                            if (tmpCommRetries >= 0)
                            {
                                retries = tmpCommRetries;
                            }
                        }

                        // When the host handles the data, the row is still read to set
                        // topLevelGroup and the parent option's visibility, but the inputs are
                        // left for the host to fill.
                        if (mLoadAndSaveYourOwnData)
                        {
                            setupRadiobuttonsAndDropdowns(timeout, retries, selection);
                        }
                    }
                }
                else if (m_mode == mode.Discovery)
                {
                    selection = enumUserSelection.systemDefault;
                    // A timeout of -1 on the method means it uses the system defaults, and any
                    // other value marks it as specific. The retry value alone does not change the
                    // selection.
                    if (NamedMethod.Timeout != -1)
                    {
                        selection = enumUserSelection.specific;
                        timeout = NamedMethod.Timeout;
                    }
                    if (NamedMethod.Retry != -1)
                    {
                        retries = NamedMethod.Retry;
                    }
                    setupRadiobuttonsAndDropdowns(timeout, retries, selection);

                    tr_radUseParent.Visible = false;
                    note2.Visible = false;
                    note1.Text = LangObject.getString(LangID, "SDE_INCREASING_NUMBER_RETRIES");
                }

            }
            else
            {
                // On postback for a new group (id 0), the parent option's visibility depends on
                // which form field comes first.
                if (GroupID_int == 0)
                {
                    if (Request.Form[0] == "MasterPage$mFr$radSubgroupOf")
                    {
                        // Resets the inputs to timeout 20 and retries 2, with the system default
                        // radio checked.
                        setupRadiobuttonsAndDropdowns(20, 2, enumUserSelection.systemDefault);
                        tr_radUseParent.Visible = true;
                    }
                    else
                    {
                        tr_radUseParent.Visible = false;
                    }
                }
            }
        }


        public NamedDiscMethod NamedMethod
        {
            get { return this.m_namedMethod; }
            set { this.m_namedMethod = value; }
        }

        private void setupRadiobuttonsAndDropdowns(Int32 iTimeout, Int32 iRetry, enumUserSelection enumCommunicationSelection)
        {
            UserSelection = enumCommunicationSelection;

            Timeout = iTimeout;
            Retries = iRetry;
        }

        public override bool OnApply()
        {
            int iTimeout, iRetry;
            iTimeout = Timeout;
            iRetry = Retries;

            // Choosing the system default stores -1 for both counts, the same marker the loading
            // code reads as unset.
            if (enumUserSelection.systemDefault == this.UserSelection)
            {
                iTimeout = -1;
                iRetry = -1;
            }

            if (mLoadAndSaveYourOwnData)
            {
                if (m_mode == mode.SystemDefault)
                {
                    IDiscovery disc = CxrxDiscovery.GetCxrxDiscovery(false);
                    // The discovery service is checked before the defaults are written through it.
                    Obrefen.CWW.CWWLib.DiscoveryUI.checkDiscoveryService(this.Page, disc, LangObject, LangID);
                    disc.SetSystemDefaultTimeOutRetry(iTimeout, iRetry);
                }
                else if (m_mode == mode.Group)
                {
                    GroupDB gDB = new GroupDB(this.GS.Dsn);
                    // The selection is saved as its integer value, matching how it is read back
                    // from g_commSelection.
                    gDB.updateGroupCommSettings(GroupID_int, iTimeout, iRetry, (int)UserSelection);
                }
                else if (m_mode == mode.Discovery)
                {
                    NamedMethod.SetTimeoutRetry(iTimeout, iRetry);
                }
            }

            // Always reports success, so failures surface only as exceptions.
            return true;
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
        #endregion

    }
}
