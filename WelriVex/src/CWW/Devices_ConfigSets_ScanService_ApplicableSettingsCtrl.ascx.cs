using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_ScanService_ApplicableSettingsCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// This enum is used to represent type of Applicble Settings control.
        /// Each requirement of ApplicableSettings has unique enum according to their function.
        /// </summary>
        public enum ApplicableSettingsType
        {
            None,
            ScanToFile,
            ScanToServer,
            ScanToEmail,
            InternetFax,
            ScanToMailbox,
            ScanToHome,
            ScanToUSB,
            EmbeddedFax
        }

        /// <summary>
        /// This enum is used to represent type of setting in ApplicableSettings control.
        /// * OptionalSetting: The setting is optional (can be either only text or link)
        /// * RequiredSetting: The setting is required to complete the ScanFile workflow (can be either only text or link)
        /// * OptionalHyperlinkSetting: The setting is optional and also have to show hyperlink (text and link)
        /// * RequiredHyperlinkSetting: The setting is required to complete the ScanFile workflow and also have to show hyperlink (text and link)
        /// </summary>
        public enum SettingKind
        {
            OptionalSetting,
            RequiredSetting,
            OptionalHyperlinkSetting,
            RequiredHyperlinkSetting
        }
        public BoundBox ApplicableSettingsBoundBox;
		protected BoundBox_Head _ApplicableSettingsBoundBox_Head;
		protected BoundBox_Body BoundBox_Body11;
		protected System.Web.UI.WebControls.Table _ApplicableSettingsTable;
		
        /// <summary>
        /// This property returns or sets the type of ApplicableSettings control.
        /// </summary>
        private ApplicableSettingsType _SettingsType;
        /// <summary>
        /// Read by OnPreRender to choose the heading and the rows, so it must be set before the
        /// prerender stage.
        /// </summary>
        public ApplicableSettingsType SettingsType
        {
            get { return _SettingsType; }
            set { _SettingsType = value; }
        }
       
        /// <summary>
        /// This function figures out the criterias and workflow of ApplicableSettings and sets the values in its controls.
        /// </summary>
        /// <param name="name">name of setting</param>
        /// <param name="settingKind">kind of setting</param>
        /// <param name="tabOrSubTabIDToLink">id od tab or subtab to 
        /// which hyperlink belongs</param>
        public void AddSetting(string name, SettingKind settingKind,string tabOrSubTabIDToLink)
        {
            TableCell nameCell = new TableCell();

            bool required = false;

            // Both required kinds mark the row "required"; the two optional kinds fall through to
            // "optional".
            if (settingKind == SettingKind.RequiredSetting || settingKind == SettingKind.RequiredHyperlinkSetting)
            {
                required = true;
            }

            // A hyperlink setting in DeviceProperties mode falls into this branch and gets a plain
            // label, because the link branch below is skipped in that mode; every kind therefore
            // shows its name there.
            if (settingKind == SettingKind.OptionalSetting || settingKind == SettingKind.RequiredSetting || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
                nameCell.Controls.Add(new StyledLabel(getString(name)));

            // The link is built from the same resource key as the label, so both show the same
            // localized name.
            if (settingKind == SettingKind.OptionalHyperlinkSetting || settingKind == SettingKind.RequiredHyperlinkSetting)
            {
                if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    StyledHyperLink link = new StyledHyperLink(getString(name), tabOrSubTabIDToLink);
                    link.Action = ButtonAction.URL;

                    // FindControl walks four parents up and then the naming container, so this
                    // control must sit at that exact depth under the page holding the tabs; moving
                    // it in the markup leaves the link without a target.
                    Control tab_c = Parent.Parent.Parent.Parent.NamingContainer.FindControl(tabOrSubTabIDToLink);
                    // When the target tab is not found, no link is added at all; outside
                    // DeviceProperties mode a hyperlink setting then shows an empty name cell with
                    // only the required or optional text.
                    if (tab_c != null)
                    {
                        // A control that is neither a tab nor a subtab leaves the link's script
                        // unset, yet the link is still added below.
                        if (tab_c is TabNav_Tab)
                        {
                            link.JavaScript = ((TabNav_Tab)tab_c).JavaScript_doClick();
                        }

                        if (tab_c is TabNav_SubTab)
                        {
                            link.JavaScript = ((TabNav_SubTab)tab_c).JavaScript_doClick();
                        }


                        // Outside DeviceEdit mode these three targets replace the script taken
                        // from the found tab with a fixed summary call; any other target ID keeps
                        // the tab's own doClick script.
                        if (this.ModeType != Obrefen.CWW.Controls.ModeType.DeviceEdit)
                        {
                            switch (tabOrSubTabIDToLink)
                            {
                                case "TabNavEmailExternalServers":
                                    link.JavaScript = "parent.onSummeryClick(135);selectConfigsetTab(2, 5, 0);";
                                    break;
                                case "AuthenticationTab":
                                    link.JavaScript = "parent.onSummeryClick(194);selectConfigsetTab(4, 4, 0);";
                                    break;
                                case "ScanTemplateTabNav":
                                    link.JavaScript = "parent.onSummeryClick(40);selectConfigsetTab(3, 9, 0);";
                                    break;
                            }

                        }
                        nameCell.Controls.Add(link);
                    }
                }
            }

            // Failures while building or adding the row are only logged, so a missing setting row
            // shows up in the error log rather than as a page error.
            try
            {
                TableCell requiredCell = new TableCell();
                if (required)
                {
                    requiredCell.Controls.Add(new StyledLabel(getString("SDE_REQUIRED")));
                }
                else
                {
                    requiredCell.Controls.Add(new StyledLabel(getString("SDE_OPTIONAL1")));
                }

                TableRow row = new TableRow();
                row.Cells.Add(nameCell);
                row.Cells.Add(requiredCell);
                // Rows.Count is never below zero, so in practice this only checks that the table
                // and its row collection exist; when the table is missing the row is dropped
                // without logging.
                if (_ApplicableSettingsTable != null && _ApplicableSettingsTable.Rows != null && _ApplicableSettingsTable.Rows.Count != -1)
                {
                    try
                    {
                        _ApplicableSettingsTable.Rows.Add(row);
                    }
                    catch (System.NullReferenceException NullEx)
                    {
                        ErrorLog.getInstance().logInfo(NullEx.Message);
                    }
                }
            }
            catch (System.ArgumentNullException ArgumentNullEx)
            {
                ErrorLog.getInstance().logInfo(ArgumentNullEx.Message);
            }
            catch (System.ArgumentException ArgumentEx)
            {
                ErrorLog.getInstance().logInfo(ArgumentEx.Message);
            }
            catch (System.Web.HttpException httpEx)
            {
                ErrorLog.getInstance().logInfo(httpEx.Message);
            }
        }

        #region Overriden Methods
        /// <summary>
        /// Rows are built here rather than at load so that SettingsType, which callers may set
        /// after load, is already final; each type adds its rows in the order they appear on
        /// screen.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // None has no case, so it leaves the head text and the table unchanged.
            switch (_SettingsType)
            {
                case ApplicableSettingsType.ScanToFile:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_FILE_WORKFLOW");
                    AddSetting("SDE_REPOSITORIES", SettingKind.RequiredSetting, "");
                    AddSetting("SDE_TEMPLATE_POOL", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_VALIDATION_SERVERS", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_PROXY_SERVER", SettingKind.OptionalHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_AUTHENTICATION_SERVER", SettingKind.OptionalHyperlinkSetting, "AuthenticationTab");
                    AddSetting("SDE_DEFAULTS", SettingKind.OptionalSetting, "");

                    // This entry joins two localized strings with " / " before passing it as the
                    // name, so getString is applied to text that is already localized rather than
                    // to a resource key.
                    string imagingSettingsAndDefaultTemplate = getString("SDE_IMAGING_SETTINGS") + " / " + getString("SDE_DEFAULT_TEMPLATE");
                    AddSetting(imagingSettingsAndDefaultTemplate, SettingKind.OptionalSetting, "");
                    // The scan templates link is required but only listed while editing a config
                    // set; in other modes the scan to file list ends with the imaging and default
                    // template entry.
                    if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                    {
                        AddSetting("SDE_SCAN_TEMPLATES", SettingKind.RequiredHyperlinkSetting, "ScanTemplateTabNav");
                    }
                    break;

                case ApplicableSettingsType.ScanToServer:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_SERVER_FAX");
                    AddSetting("SDE_FAX_SERVER", SettingKind.RequiredSetting, "");
                    AddSetting("SDE_PROXY_SERVER", SettingKind.OptionalHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_AUTHENTICATION_SERVER", SettingKind.OptionalHyperlinkSetting, "AuthenticationTab");
                    AddSetting("SDE_DEFAULTS", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_IMAGING_SETTINGS", SettingKind.OptionalSetting, "");
                    break;

                case ApplicableSettingsType.ScanToEmail:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_TO_EMAIL");
                    AddSetting("SDE_SMTP", SettingKind.RequiredHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_LDAP_DIRECTORY", SettingKind.OptionalHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_AUTHENTICATION_SERVER", SettingKind.OptionalHyperlinkSetting, "AuthenticationTab");
                    AddSetting("SDE_DEFAULTS", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_IMAGING_SETTINGS", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_SECURITY_DISTRIBUTION_RESTRICTIONS", SettingKind.OptionalSetting, "");
                    break;

                case ApplicableSettingsType.InternetFax:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_INTERNET_FAX");
                    AddSetting("SDE_SMTP", SettingKind.RequiredHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_POP3", SettingKind.RequiredHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_LDAP_DIRECTORY", SettingKind.OptionalHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_AUTHENTICATION_SERVER", SettingKind.OptionalHyperlinkSetting, "AuthenticationTab");
                    AddSetting("SDE_DEFAULTS", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_INTERNET_RECEIVE_SETTINGS1", SettingKind.OptionalSetting, "");
                    AddSetting("SDE_IMAGING_SETTINGS", SettingKind.OptionalSetting, "");
                    break;
                case ApplicableSettingsType.EmbeddedFax:
                    // Embedded fax lists a single required setting and has no links.
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_EMBEDDED_FAX");
                    AddSetting("SDE_FAX_SETUP", SettingKind.RequiredSetting, "");
                    break;
                case ApplicableSettingsType.ScanToMailbox:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_TO_MAILBOX");
                    AddSetting("SDE_SCAN_MAILBOX_SETTINGS", SettingKind.RequiredSetting, "");
                    break;
                case ApplicableSettingsType.ScanToHome:
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_TO_HOME");
                    // For scan to home the optional LDAP entry is listed before the required home
                    // settings.
                    AddSetting("SDE_LDAP_DIRECTORY", SettingKind.OptionalHyperlinkSetting, "TabNavEmailExternalServers");
                    AddSetting("SDE_SCAN_HOME_SETTINGS", SettingKind.RequiredSetting, "");
                    break;
                case ApplicableSettingsType.ScanToUSB:
                    // Scan to USB sets only the head text and adds no rows, so its table stays
                    // empty.
                    _ApplicableSettingsBoundBox_Head.Text = getString("SDE_SCAN_TO_USB");
                    break;

            }
        }
        #endregion

    }
}
