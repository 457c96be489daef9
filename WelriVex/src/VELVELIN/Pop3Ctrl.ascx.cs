using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Controls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Edits the incoming mail (POP3) settings of a device or configuration set. SetValues loads
    /// them into the page, GetValues writes them back, and HasErrors reports apply errors.
    /// </summary>
    public class Devices_ConfigSets_Protocol_ExternalServer_Pop3Ctrl : CWW.CWWConfigSetBaseCtrl
    {
        public Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPop3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.CWW.Controls.TestConnectionCtrl TestCtrl;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table PopTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPopEnabled;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDNSName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPopPort;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtLoginName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCodeword;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPollingInterval;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSecureCommEnabled;

        /// <summary>
        /// Written through the setter only. Nothing shown in this class reads it.
        /// </summary>
        bool _Pop3DisabledService;
        public bool Pop3DisabledServiceValue
        {
            set { _Pop3DisabledService = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The enable item runs CheckConflict both when its checkbox is toggled and when its
            // value changes. With ControlTestValue "0", the dependent items listed below are tied
            // to that value.
            _DdPopEnabled.ChkEnabledClientScript = "CheckConflict();";
            _DdPopEnabled.AddControlAttrib("OnChange", "CheckConflict();");
            _DdPopEnabled.ControlTestValue = "0";
            _DdPopEnabled.DependChildCtrls.Add(_TxtDNSName);
            _DdPopEnabled.DependChildCtrls.Add(_TxtPopPort);
            _DdPopEnabled.DependChildCtrls.Add(_TxtLoginName);
            _DdPopEnabled.DependChildCtrls.Add(_TxtCodeword);
            _DdPopEnabled.DependChildCtrls.Add(_TxtPollingInterval);
            _DdPopEnabled.DependChildCtrls.Add(_DdSecureCommEnabled);
        }

        protected override void OnPreRender(EventArgs e)
        {
            _TxtPollingInterval.ControlHint = getString("SDE_MINUTES") + " (1-60)";

            // The IDs are copied in PreRender, after the items have been built, so the test reads
            // the values now shown in the fields. The test also gets the codeword's verify field.
            TestCtrl.ServerCtrlID = _TxtDNSName.ControlID;
            TestCtrl.PortCtrlID = _TxtPopPort.ControlID;
            TestCtrl.LoginCtrlID = _TxtLoginName.ControlID;
            TestCtrl.PassCtrlID = _TxtCodeword.ControlID;
            TestCtrl.VerPassCtrlID = _TxtCodeword.VerifyPasswordControlID;

            base.OnPreRender(e);
        }
        public override void SetValues()
        {
            _DdPopEnabled.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3Enabled;
            _DdPopEnabled.BoolValue = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3Value;

            _TxtDNSName.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3DNSNameEnabled;
            _TxtDNSName.Value = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3DNSNameValue;

            _TxtPopPort.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PortEnabled;
            _TxtPopPort.Value = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PortValue.ToString();

            _TxtLoginName.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3LoginNameEnabled;
            _TxtLoginName.Value = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3LoginNameValue;

            // In configuration set edit the codeword's enabled state comes from the stored flag.
            // In device edit it depends on whether the device supports the codeword. Any other
            // mode leaves IsEnabled unchanged.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtCodeword.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3CodewordEnabled;
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                _TxtCodeword.IsEnabled = (SmartConfigSet.SmartProtocol.EmailServer).Pop3CodewordSupported;
            }

            _TxtCodeword.Value = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3CodewordValue;

            _TxtPollingInterval.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PollingIntervalEnabled;
            _TxtPollingInterval.Value = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PollingIntervalValue.ToString();

            _DdSecureCommEnabled.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3SecureCommunicationEnabled;
            _DdSecureCommEnabled.BoolValue = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3SecureCommunicationValue;

            // The connection test is offered only in device edit, and only when host, port, login
            // and codeword are all enabled, because it reads all four fields.
            if (ModeType == ModeType.DeviceEdit)
            {
                TestCtrl.Visible = _TxtDNSName.IsEnabled && _TxtPopPort.IsEnabled && _TxtLoginName.IsEnabled && _TxtCodeword.IsEnabled;
            }

            AddToSummaryCollection(_DdPopEnabled, true, "", null, "", false);
            AddToSummaryCollection(_TxtDNSName, true, "", null, "", false);
            AddToSummaryCollection(_TxtPopPort, true, "", null, "", false);
            AddToSummaryCollection(_TxtLoginName, true, "", null, "", false);
            AddToSummaryCollection(_TxtPollingInterval, true, "", null, "", false);
            AddToSummaryCollection(_DdSecureCommEnabled, true, "", null, "", false);
            AddToSummaryCollection(_TxtCodeword, true, "", null, "", false);

            base.SetValues();
        }
        public override void GetValues()
        {
            // The false argument here pairs with the true calls in SetValues, so each item is
            // recorded both as loaded and as submitted for the change summary. Keep both lists in
            // the same order and with the same items.
            AddToSummaryCollection(_DdPopEnabled, false, "", null, "", false);
            AddToSummaryCollection(_TxtDNSName, false, "", null, "", false);
            AddToSummaryCollection(_TxtPopPort, false, "", null, "", false);
            AddToSummaryCollection(_TxtLoginName, false, "", null, "", false);
            AddToSummaryCollection(_TxtPollingInterval, false, "", null, "", false);
            AddToSummaryCollection(_DdSecureCommEnabled, false, "", null, "", false);
            AddToSummaryCollection(_TxtCodeword, false, "", null, "", false);

            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3Enabled = _DdPopEnabled.IsEnabled;
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3Value = _DdPopEnabled.BoolValue;

            // On a device that supports service disabling, the POP3 lock is the inverse of the
            // enable item's IsEnabled. An item that is not enabled leaves the service locked.
            if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.Pop3Supported)
            {
                ((DisableServiceBase)SmartConfigSet.SmartSecurity.DisableServices).Pop3Locked = !_DdPopEnabled.IsEnabled;
            }

            // In device edit, the host, port, login, interval and secure settings are stored only
            // while POP3 is switched on. In configuration set edit they are always stored. The
            // codeword below is stored in both cases.
            if (((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3Value || ModeType == ModeType.ConfigSetEdit)
            {
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3DNSNameEnabled = _TxtDNSName.IsEnabled;
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3DNSNameValue = _TxtDNSName.Value;

                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PortEnabled = _TxtPopPort.IsEnabled;
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PortValue = int.Parse(_TxtPopPort.Value);

                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3LoginNameEnabled = _TxtLoginName.IsEnabled;
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3LoginNameValue = _TxtLoginName.Value;

                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PollingIntervalEnabled = _TxtPollingInterval.IsEnabled;
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3PollingIntervalValue = int.Parse(_TxtPollingInterval.Value);

                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3SecureCommunicationEnabled = _DdSecureCommEnabled.IsEnabled;
                ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3SecureCommunicationValue = _DdSecureCommEnabled.BoolValue;
            }
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3CodewordEnabled = _TxtCodeword.IsEnabled;
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).Pop3CodewordValue = _TxtCodeword.Value;

            base.GetValues();
        }
        public override bool HasErrors()
        {
            // Errors come from the apply result of the ExternalServer configuration, not the
            // EmailServer one. Only the enable item's ShowError flag sets HasError.
            SetResults(((ConfigSetBase)SmartConfigSet.SmartProtocol.ExternalServer).ConfigSetApplyResult);
            HasError = _DdPopEnabled.ShowError;
            return base.HasErrors();
        }
    }
}
