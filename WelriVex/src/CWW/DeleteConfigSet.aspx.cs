namespace Obrefen.CWW
{
    using System;
    using System.Collections.Specialized;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet;
    using Obrefen.CWW.CWWLib.Logging;
    using Obrefen.Gardetra.WidgetsServerControls;

    /// <summary>
    /// DeleteConfigSet page
    /// </summary>
    public class DeleteConfigSet : CWWBasePage
    {
        #region Controls

        /// <summary>
        /// The master page
        /// </summary>
        protected MasterPageDevices MasterPage;

        /// <summary>
        /// The box
        /// </summary>
        protected BoundBox BoundBox1;

        /// <summary>
        /// The box head
        /// </summary>
        protected BoundBox_Head BoundBox_Head1;

        /// <summary>
        /// The box body
        /// </summary>
        protected BoundBox_Body BoundBox_Body1;

        /// <summary>
        /// The delete warning row
        /// </summary>
        protected System.Web.UI.WebControls.TableRow trDeleteWarning;

        /// <summary>
        /// The warning message label
        /// </summary>
        protected StyledLabel lbl_WarningMessage;

        /// <summary>
        /// The button container
        /// </summary>
        protected ButtonContainer ButtonContainer1;

        /// <summary>
        /// The confirm button
        /// </summary>
        protected StyledButton tbtnConfirm;

        /// <summary>
        /// The cancel button
        /// </summary>
        protected StyledButton tbtnCancel;

        #endregion

        #region Handle Events

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// tbtnCancel_Click event handler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">the instance containing the event data</param>
        public void tbtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("ConfigSetsDisplay.aspx");
        }

        /// <summary>
        /// tbtnConfirm_Click event handler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">the instance containing the event data</param>
        public void tbtnConfirm_Click(object sender, EventArgs e)
        {
            // The IDs to delete come from the "DeleteConfigSet" session entry; if it is missing,
            // the list stays empty and nothing is deleted.
            StringCollection ConfigSetIDs = new StringCollection();

            if (this.SessionGetObject("DeleteConfigSet") != null)
            {
                ConfigSetIDs = (StringCollection)this.SessionGetObject("DeleteConfigSet");
            }

            if (ConfigSetIDs != null)
            {
                for (int i = 0; i < ConfigSetIDs.Count; i++)
                {
                    // Logging reads the set's ID and name, so it has to run before Delete removes
                    // the set.
                    Log(int.Parse(ConfigSetIDs[i]));
                    // int.Parse throws on an ID that is not numeric, which stops the loop partway
                    // through; sets deleted before that point stay deleted.
                    ConfigurationSetDB.Delete(int.Parse(ConfigSetIDs[i]), this.GS.Dsn);
                }
            }

            // A single summary entry is always written, even when the list was empty.
            ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_CONFIGURATION_SETS", "SDE_CONFIGURATION_SETS_DELETED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[0]);

            Response.Redirect("ConfigSetsDisplay.aspx");
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">the instance containing the event data</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Title and warning text are set only on the first load, because a postback keeps
                // them.
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_CONFIGURATION_SETS");
                lbl_WarningMessage.Text = getString("SDE_CONFIRM_DELETE_CONFIGURATION1");

                this.Page.DataBind();
            }
        }

        private void Log(int ConfigSetID)
        {
            // Takes the first match for the ID and throws if the lookup returns no rows.
            var LoadedConfigSet = CWWLib.ConfigurationSet.ConfigSet.GetListBycs_configsetID(ConfigSetID)[0];
            SmartConfigSet configset = new SmartConfigSet(LoadedConfigSet.ConfigSetID, mCommunicationSystem);
            var ConfigSetDetailChange = new System.Collections.Generic.List<LogEntryDetailChange>();
            ConfigSetDetailChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONFIGID", Convert.ToString(configset.ConfigSet.ConfigSetID), string.Empty));
            ConfigSetDetailChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SET_NAME", configset.Identity.cs_Name, string.Empty));

            LogAnActivity.LogConfigurationSetChanges(false, CWWLib.Entities.LogEntrySources.DeviceManager, getRemoteUserID(), ConfigSetID.ToString(), ConfigSetDetailChange, getRemoteUserAddress(), CWWLib.Entities.LogEntryTypes.Information, getString("SDE_CONFIGURATION_SETS_DELETED"));
        }

        /// <summary>
        /// Initializes the components
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
