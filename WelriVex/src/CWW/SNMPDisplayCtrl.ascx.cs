using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays the SNMP enablement and access values of a device.
    /// </summary>
    public partial class Devices_DisplayDevice_Properties_Security_SNMPDisplayCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The Enabled flag means the device supports the version; the EnabledValue flag is its
            // on or off state.
            if (!SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2Enabled)
            {
                _lblSnmpV1V2EnablementValue.Text = getString("SDE_NOT_SUPPORTED_BY");
            }
            else
            {
                _lblSnmpV1V2EnablementValue.Text = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2EnabledValue ? getString("SDE_YES") : getString("SDE_NO");
            }
            if (!SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3Enabled)
            {
                _lblSnmpV3EnablementValue.Text = getString("SDE_NOT_SUPPORTED_BY");
            }
            else
            {
                _lblSnmpV3EnablementValue.Text = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3EnabledValue ? getString("SDE_YES") : getString("SDE_NO");
            }
            // set DiscoProtocol type  
            if (SmartConfigSet.SmartSecurity.SNMPAccess.DiscoProtocol == 1)
            {
                _LblAccessMethod.Text = getString("SDE_SNMP_V1V2");
                _SNMPv3Table.Visible = false;
                
            }
            else if (SmartConfigSet.SmartSecurity.SNMPAccess.DiscoProtocol == 3)
            {
                _LblAccessMethod.Text = getString("SDE_SNMP_V3");
                _LblUserName.Text = SmartConfigSet.SmartSecurity.SNMPAccess.UserName;
                // The label and its caption are hidden together whenever the context name is null
                // or empty.
                if ((SmartConfigSet.SmartSecurity.SNMPAccess.ContextName == null) || ( string.IsNullOrEmpty(SmartConfigSet.SmartSecurity.SNMPAccess.ContextName)))
                {
                    _LblContextName.Visible = false;
                    _LblContextLabel.Visible = false;
                }
                else
                {
                    _LblContextName.Visible = true;
                    _LblContextLabel.Visible = true;
                }
                // The text is set even when the labels are hidden.
                _LblContextName.Text = SmartConfigSet.SmartSecurity.SNMPAccess.ContextName;

                // Auth mode 0 shows SHA1 and 1 shows MD5; any other value leaves the label blank
                // rather than guessing.
                if (SmartConfigSet.SmartSecurity.SNMPAccess.AuthMode == 0)
                {
                    _LblAuthMode.Text = "SHA1";
                }
                else if (SmartConfigSet.SmartSecurity.SNMPAccess.AuthMode == 1)
                {
                    _LblAuthMode.Text = "MD5";
                }
                else
                {
                    _LblAuthMode.Text = "";
                }

                // Encryption 0 shows DES and 1 shows AES128; any other value shows blank.
                if (SmartConfigSet.SmartSecurity.SNMPAccess.Encryption == 0)
                {
                    _LblEncryptionMode.Text = "DES";
                }
                else if (SmartConfigSet.SmartSecurity.SNMPAccess.Encryption == 1)
                {
                    _LblEncryptionMode.Text = "AES128";
                }
                else
                {
                    _LblEncryptionMode.Text = "";
                }
                _SNMPv3Table.Visible = true;
            }
            else
            {
                _LblAccessMethod.Text = getString("SDE_UNKNOWN");
            }
        }
    }
}
