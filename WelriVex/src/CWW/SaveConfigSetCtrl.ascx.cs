#region UsingStatements

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using MimeZo.SecurityProvider;
#endregion UsingStatements

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_SaveConfigSetCtrl : CWWConfigSetBaseCtrl
    {

        #region Member Variables

        protected System.Web.UI.WebControls.Label _LblError;
        protected System.Web.UI.WebControls.Table TabTable;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSaveAs;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnSelectAll;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnClearAll;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAsset;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset_PrinterInfo;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblPrinterInfo;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset_UsageStats;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset_PrintControls;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset_EIP;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblEip;
        protected System.Web.UI.WebControls.CheckBox _ChkAsset_CustomProps;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected System.Web.UI.HtmlControls.HtmlTable _ScanServicesTable;
        protected System.Web.UI.WebControls.CheckBox _ChkScanServices;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanDefaults;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToFile;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToFax;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToEmail;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_InternetFax;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToMailbox;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToHome;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_ScanToUSB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected System.Web.UI.WebControls.CheckBox _ChkScanService_EmbeddedFax;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel38;
        protected System.Web.UI.HtmlControls.HtmlTable _DefaultsTable;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_FrontPanel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_Time;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_Features;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_Multinational;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected System.Web.UI.HtmlControls.HtmlTableRow trFeatureInstallation;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_FeatureInstallation;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel37;
        protected System.Web.UI.HtmlControls.HtmlTableRow trPowerManagement;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_PowerManagement;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel LblPowerManagement;
        protected System.Web.UI.HtmlControls.HtmlTableRow trPaperManagement;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_PaperManagement;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel LblPaperManagement;
        protected System.Web.UI.HtmlControls.HtmlTableRow trAlertNotification;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_AlertNotification;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel LblAlertNotification;
        protected System.Web.UI.HtmlControls.HtmlTableRow trSMarteSolution;
        protected System.Web.UI.WebControls.CheckBox _ChkDefaults_SMarteSolution;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel LblSMarteSolution;
        protected System.Web.UI.HtmlControls.HtmlTable _SecurityTable;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_AdminAccess;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_DisableServices;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_Authentication;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_AccessControl;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel22;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_DiskOverwrite;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_DigitalCertificate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel40;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_SystemTimeOut;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel35;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_McAfee;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel36;
        protected System.Web.UI.WebControls.CheckBox _ChkSecurity_USBPort;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel39;
        protected System.Web.UI.HtmlControls.HtmlTable _ProtocolTable;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel24;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols_IPNetwork;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel25;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols_OtherNetwork;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel26;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols_Print;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel27;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols_EmailExternal;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel28;
        protected System.Web.UI.WebControls.CheckBox _ChkProtocols_Traps;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel29;
        protected System.Web.UI.HtmlControls.HtmlTable _JobAccountingTable;
        protected System.Web.UI.WebControls.CheckBox _ChkJobAccounting;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel30;
        protected System.Web.UI.WebControls.CheckBox _ChkJobAccounting_JobAccountingOpts;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel31;
        protected System.Web.UI.WebControls.CheckBox _ChkJobAccounting_JobValidationOpts;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel32;
        protected System.Web.UI.HtmlControls.HtmlTableRow _OtherRow;
        protected System.Web.UI.WebControls.CheckBox _ChkOther;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel33;
        protected System.Web.UI.HtmlControls.HtmlTableRow _HPDefaultsRow;
        protected System.Web.UI.WebControls.CheckBox _ChkOther_HPDefaults;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel34;
        protected System.Web.UI.WebControls.Table ButtonRowTable;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _SaveNewConfig;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
        private List<ConfigSetType> _ConfigSetTypeList = new List<ConfigSetType>();

        #endregion Member Variables

        #region OnInit

        /// <summary>
        /// Sets which option groups show and can be used, based on the device behind
        /// SmartConfigSet. This runs on every request, before postback data is loaded, so disabled
        /// checkboxes keep the same state on postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _SaveNewConfig.Click += new System.EventHandler(this._SaveNewConfig_Click);

            // The "Other" group and its single option are shown only for BRIVOTIX devices.
            // Visible=false means the row is not rendered at all, so those checkboxes are never
            // posted.
            _OtherRow.Visible = SmartConfigSet.ManufacturerType == Obrefen.CWW.Discovery.ManufacturerType.BRIVOTIX;
            _HPDefaultsRow.Visible = SmartConfigSet.ManufacturerType == Obrefen.CWW.Discovery.ManufacturerType.BRIVOTIX;

            // The table is disabled for the HTML side, and each checkbox is disabled for the
            // server side. Both are set so the group looks and acts disabled. Any new checkbox
            // added to a group must be added here too.
            _ProtocolTable.Disabled = !SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols_IPNetwork.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols_OtherNetwork.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols_Print.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols_EmailExternal.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
            _ChkProtocols_Traps.Enabled = SmartConfigSet.SmartProtocol.IsProtocolsSupported;
           
            // Only these two asset options depend on the printer type. Usage stats, print controls
            // and custom properties stay enabled for every device type.
            _ChkAsset_PrinterInfo.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _lblPrinterInfo.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkAsset_EIP.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _LblEip.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;

            // For non-PRINTER devices, every group except Asset and Protocols is disabled. The
            // same printer-type test is repeated for each group table and each of its checkboxes.
            _DefaultsTable.Disabled = SmartConfigSet.Device.p_type != (int)PrinterType.Network;
            _ChkDefaults.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_FrontPanel.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_Time.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_Features.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_Multinational.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_PowerManagement.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_PaperManagement.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_AlertNotification.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkDefaults_SMarteSolution.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
           
            _ScanServicesTable.Disabled = SmartConfigSet.Device.p_type != (int)PrinterType.Network;

            _ChkScanServices.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToFile.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToFax.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToEmail.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_InternetFax.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToHome.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToMailbox.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanDefaults.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_ScanToUSB.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkScanService_EmbeddedFax.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
           
            _SecurityTable.Disabled = SmartConfigSet.Device.p_type != (int)PrinterType.Network;

            _ChkSecurity.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_AdminAccess.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_DisableServices.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_Authentication.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_AccessControl.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_DiskOverwrite.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_DigitalCertificate.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_SystemTimeOut.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_McAfee.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkSecurity_USBPort.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            
            _JobAccountingTable.Disabled = SmartConfigSet.Device.p_type != (int)PrinterType.Network;

            _ChkJobAccounting.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkJobAccounting_JobAccountingOpts.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkJobAccounting_JobValidationOpts.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;

            _OtherRow.Disabled = SmartConfigSet.Device.p_type != (int)PrinterType.Network;
            _ChkOther.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;
            _ChkOther_HPDefaults.Enabled = SmartConfigSet.Device.p_type == (int)PrinterType.Network;

            // The feature installation row is shown only when the device allows print file updates
            // for authenticated users or for all users. Otherwise the row is not rendered and
            // cannot add FeatureInstallation to the selection.
            if ((SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == PrintFileUpdateValue.INSTALL_ENABLED_AUTHENTICATED_USERS)
                || (SmartConfigSet.SmartDefault.FeatureInstallation.AllowPrintFileUpdateValue == PrintFileUpdateValue.INSTALL_ENABLED_ALL_USERS))
            {
                trFeatureInstallation.Visible = true;
            }
            else
            {
                trFeatureInstallation.Visible = false;
            }
        }


        /// <summary>
        /// Shows the error label only when nothing was selected. It must be called after
        /// SetSelection, because it reads the list that SetSelection fills.
        /// </summary>
        private bool IsSettingsSelected()
        {
            _LblError.Visible = _ConfigSetTypeList.Count == 0;

            return _ConfigSetTypeList.Count > 0;
        }


        /// <summary>
        /// Rebuilds _ConfigSetTypeList from the checked boxes. The list is cleared first so that a
        /// repeated postback does not add the same type twice. Group header checkboxes add nothing;
        /// only the leaf options count.
        /// </summary>
        private void SetSelection()
        {
            _ConfigSetTypeList.Clear();

            if (_ChkAsset_PrinterInfo.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Asset_PrinterInfo);
            }

            if (_ChkAsset_UsageStats.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Asset_UsageStatistic);
            }

            if (_ChkAsset_PrintControls.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Asset_PrintControls);
            }

            if (_ChkAsset_EIP.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Asset_EIP);
            }
            if (_ChkAsset_CustomProps.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Asset_CustomProperties);
            }

            if (_ChkScanService_ScanToFile.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToFile);
            }

            if (_ChkScanService_ScanToFax.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToFax);
            }

            if (_ChkScanService_ScanToEmail.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToEmail);
            }

            if (_ChkScanService_InternetFax.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_InternetFax);
            }

            if (_ChkScanService_ScanToMailbox.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToMailbox);
            }

            if (_ChkScanService_ScanToHome.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToHome);
            }

            if (_ChkScanService_ScanToUSB.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_ScanToUSB);
            }

            // The ScanDefaults checkbox maps to ScanService_Defaults.
            if (_ChkScanService_ScanDefaults.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_Defaults);
            }

            if (_ChkScanService_EmbeddedFax.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.ScanService_EmbeddedFax);
            }

            if (_ChkDefaults_FrontPanel.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_FrontPanel);
            }

            // The Time checkbox maps to Default_Time.
            if (_ChkDefaults_Time.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_Time);
            }

            if (_ChkDefaults_Features.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_Feature);
            }

            if (_ChkDefaults_Multinational.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_Multinational);
            }

            if (_ChkDefaults_FeatureInstallation.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_FeatureInstallation);
            }

            if (_ChkDefaults_PowerManagement.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_PowerManagement);
            }

            if (_ChkDefaults_PaperManagement.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_PaperManagement);
            }

            if (_ChkDefaults_AlertNotification.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_AlertNotification);
            }

            if (_ChkDefaults_SMarteSolution.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Default_SMarteSolution);
            }

            if (_ChkSecurity_AdminAccess.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_AdminAccess);
            }

            if (_ChkSecurity_DisableServices.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_DisableServices);
            }

            if (_ChkSecurity_Authentication.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_Authentication);
            }

            if (_ChkSecurity_AccessControl.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_AccessControl);
            }

            if (_ChkSecurity_DiskOverwrite.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_DiskOverwrite);
            }

            if (_ChkSecurity_DigitalCertificate.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_DigitalCertificate);
            }

            if (_ChkSecurity_SystemTimeOut.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_SystemTimeOut);
            }

            if (_ChkSecurity_McAfee.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_McAfee);
            }

            if (_ChkSecurity_USBPort.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Security_USBPortSecurity);
            }


            if (_ChkProtocols_IPNetwork.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Protocol_IPNetwork);
            }

            if (_ChkProtocols_OtherNetwork.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Protocol_OtherNetwork);
            }

            if (_ChkProtocols_Print.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Protocol_Print);
            }

            if (_ChkProtocols_EmailExternal.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Protocol_EmailExternalServers);
            }

            if (_ChkProtocols_Traps.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Protocol_Traps);
            }

            if (_ChkJobAccounting_JobAccountingOpts.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.JobAccounting_JobAccountingOpts);
            }

            if (_ChkJobAccounting_JobValidationOpts.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.JobAccounting_JobValidationOpts);
            }

            // The HPDefaults checkbox maps to Other_HPDefaults.
            if (_ChkOther_HPDefaults.Checked)
            {
                _ConfigSetTypeList.Add(ConfigSetType.Other_HPDefaults);
            }
        }


        /// <summary>
        /// Saves a new config set from the printer's current settings, limited to the selected
        /// types, then stores it in the session for the redirect that OnPreRender emits. If nothing
        /// is selected, only the error label is shown.
        /// </summary>
        private void _SaveNewConfig_Click(object sender, EventArgs e)
        {
            SetSelection();

            if (IsSettingsSelected())
            {
                this.SmartConfigSet = ConfigSetManager.SaveAsConfigSet(this.PrinterID, _ConfigSetTypeList, this.mCommunicationSystem);
                // Print control policy and recommendation settings are always reset on the new
                // set, whatever was copied from the device.
                this.SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanEnabled = false;
                this.SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanValue = -1;
                this.SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinterEnabled = false;
                this.SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinter = false;
                this.SmartConfigSet.SmartAsset.PrintControls.PrinterRecEnabled = false;
                this.SmartConfigSet.SmartAsset.PrintControls.PrinterRecValue = false;

                // Proximity card LDAP and server-auth fields are cleared unless the authentication
                // type is PROXIMITY_CARD.
                if(this.SmartConfigSet.SmartSecurity.Authentication.AuthType != (int)AuthenticationType.PROXIMITY_CARD)
                {
                    this.SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeEnabled = false;
                    this.SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeValue = String.Empty;
                    this.SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthEnabled = false;
                    this.SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthValue = false;
                }

                // The set is stored in the session under both its ID and its name. Session.Add
                // replaces any entry already stored under the same key.
                Session.Add(this.SmartConfigSet.ConfigSet.ConfigSetID.ToString(), this.SmartConfigSet);
                Session.Add(this.SmartConfigSet.Identity.cs_Name.ToString(), this.SmartConfigSet);
                string PrinterId = PrinterID.ToString();
                // The printer's cached session entry is removed only when its ID passes integer
                // validation.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(PrinterId, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Integer))
                {
                    Session.Remove(PrinterId);
                }
                // These keys tell OnPreRender, later in the same request, to redirect instead of
                // redrawing the form.
                Session["SaveAsConfigsetId"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(this.SmartConfigSet.ConfigSet.ConfigSetID.ToString());
                Session["SaveAsConfigsetName"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(this.SmartConfigSet.Identity.cs_Name.ToString());
            }
        }
        /// <summary>
        /// After a successful save, this emits a client-side redirect to the new set and skips
        /// base.OnPreRender and the checkbox wiring. Otherwise it renders the form normally.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (HttpContext.Current.Session["SaveAsConfigsetId"] != null)
            {
                string confid = string.Empty;
                // If the container yields null, confid stays empty, and the redirect is still
                // issued with "?Id=" and no value.
                if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SaveAsConfigsetId"]) != null)
                {
                    confid = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SaveAsConfigsetId"]);
                }
                string oSaveUrl = this.Page.ResolveUrl("~/ConfigurationSet/SaveAsConfigSet");
                oSaveUrl = oSaveUrl + "?Id=" + confid;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Redirect", "<script>Redirect('" + oSaveUrl + "');</script>", false);
            }
            else { 
            // The error text is always set here, but the label only appears when
            // IsSettingsSelected has made it visible.
            base.OnPreRender(e);
            _LblError.Text = genErrorText(this.getString("SDE_NO_SETTINGS_HAVE"), IconType.Error);

            // Attach OnClick events to Checkboxes
            _ChkAsset.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkAsset_');");
            // Each header checkbox toggles the boxes whose client IDs begin with this control's
            // ClientID plus "_" plus the server ID prefix. That prefix match is why the checkboxes
            // in each group share a naming pattern such as "_ChkScanService_".
            _ChkScanServices.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkScanService_');");
            _ChkDefaults.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkDefaults_');");
            _ChkSecurity.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkSecurity_');");
            _ChkProtocols.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkProtocols_');");
            _ChkJobAccounting.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkJobAccounting_');");
            _ChkOther.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + ClientID + "__ChkOther_');");

            _BtnSelectAll.JavaScript = "SetAllCheckBoxes(true,'" + Page.Form.ClientID + "');";
            _BtnClearAll.JavaScript = "SetAllCheckBoxes(false,'" + Page.Form.ClientID + "');";
            }

            // The key is removed on every render, so the redirect fires only once after a save.
            Session.Remove("SaveAsConfigsetId");
        }
        #endregion OnInit

        #region OnClick

        /// <summary>
        /// Drops the cached session entry for the config set or the printer, then returns to the
        /// caller. If there is no valid local returnURL, it falls back to a fixed page chosen by
        /// IsPrinter.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            if (!this.IsPrinter)
            {
                string configSetId = this.ConfigSetID.ToString();
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(configSetId, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Integer))
                {
                    Session.Remove(configSetId);
                }
            }
            else
            {
                string printerId = this.PrinterID.ToString();
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(printerId, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Integer))
                {
                    Session.Remove(printerId);
                }
            }

            string returnUrl = Request.QueryString["returnURL"];
            if (returnUrl != null && IsLocalUrl(returnUrl))
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(returnUrl);

                // Tab and GroupID are appended with '&', which assumes returnURL already contains
                // a query string.
                if (Request.QueryString["Tab"] != null)
                    sb.Append("&Tab=" + Request.QueryString["Tab"].ToString());

                if (Request.QueryString["GroupID"] != null)
                    sb.Append("&GroupID=" + Request.QueryString["GroupID"].ToString());

                Response.Redirect(sb.ToString());
            }
            else
            {
                if (this.IsPrinter)
                {
                    Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=3");
                }
                else if (!this.IsPrinter)
                {
                    Response.Redirect("~/AccessControl/ConfigSet/ConfigSetsDisplay.aspx");
                }
            }

        }

        /// <summary>
        /// Accepts only URLs that stay on this site, so the Cancel redirect cannot be pointed at
        /// another host. Empty or null input is rejected.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
                return false;
            // Any control or whitespace character rejects the URL outright, since browsers may
            // strip such characters and then read the rest as a different URL.
            foreach (char c in url)
            {
                if (Char.IsControl(c) || Char.IsWhiteSpace(c))
                    return false;
            }
            // An application-relative "~/x" is checked as "/x", so "~//host" is judged the same as
            // "//host".
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            // "//host", "/\host" and "\host" are all read by browsers as protocol-relative links
            // to another host, so they are refused before the plain "/" rule below would accept
            // them.
            if (path.StartsWith("//") || path.StartsWith("/\\") || path.StartsWith("\\"))
                return false;
            if (path.StartsWith("/"))
                return true;
            // A relative path without a leading slash is allowed only if it has no colon, or if a
            // '/', '\', '?' or '#' comes before the first colon. Thus "http:evil" is refused,
            // while "page.aspx?t=a:b" passes because '?' at index 9 precedes ':' at index 13.
            int schemeEnd = path.IndexOf(':');
            int pathEnd = path.IndexOfAny(new char[] { '/', '\\', '?', '#' });
            return schemeEnd < 0 || (pathEnd >= 0 && pathEnd < schemeEnd);
        }
        #endregion OnClick
    }
}
