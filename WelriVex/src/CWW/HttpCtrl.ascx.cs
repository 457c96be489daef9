using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
    /// <summary>
    /// Edits the HTTP, HTTPS, cipher strength and keep-alive fields of a device's or template's IP
    /// network settings, and records each field for the change summary.
    /// </summary>
    public class Devices_ConfigSets_Protocol_IPNetwork_HttpCtrl : CWWConfigSetBaseCtrl
    {
        #region Private variables

        #endregion

        #region Public variables

        #endregion

        #region Protected variables

        public BoundBox boxHTTP;

        protected Table HTTPTable;
        protected Controls.ConfigSetItemCtrl _DdHttpEnabled;
        protected Controls.ConfigSetItemCtrl _DdHttpPort;
        protected Controls.ConfigSetItemCtrl _DdSSLEnabled;
        protected StyledLabel _LblSSLHint;
        protected Controls.ConfigSetItemCtrl _DdHttpsPort;
        protected Controls.ConfigSetItemCtrl _DdSSLCipherStrength;
        protected Controls.ConfigSetItemCtrl _DdKeepAliveTime;
        protected Controls.ConfigSetItemCtrl _DdMandateHttps;
        protected Controls.ConfigSetItemCtrl _DdHttpsEncryptionStrength;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;


        #endregion

        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Turning the HTTP checkbox on or off runs the page's CheckConflict script on the
            // client, as does changing its value.
            _DdHttpEnabled.ChkEnabledClientScript = "CheckConflict();";
            _DdHttpEnabled.AddControlAttrib("OnChange", "CheckConflict();");
            // Each list stores its option as a number in string form, because GetValues reads the
            // selection back with Int32.Parse.
            this._DdSSLCipherStrength.AddItem(new ListItem("SDE_DEFAULT_40_BITS", 40.ToString()), true);
            this._DdSSLCipherStrength.AddItem(new ListItem("SDE_128_BITS", 128.ToString()), true);
            _DdMandateHttps.AddItem(new ListItem("SDE_REQUIRED", "1"), true);
            _DdMandateHttps.AddItem(new ListItem("SDE_OPTIONAL1", "2"), true);
            _DdHttpsEncryptionStrength.AddItem(new ListItem("SDE_LOW_DES56BIT_RC4128BIT", "0"), true);
            _DdHttpsEncryptionStrength.AddItem(new ListItem("SDE_MEDIUM_RC4128BIT_3DES168BIT", "1"), true);
            _DdHttpsEncryptionStrength.AddItem(new ListItem("SDE_HIGH_3DES168BIT", "2"), true);

            // With a test value of "0", each child control listed below depends on whether its
            // parent option is switched on.
            _DdHttpEnabled.ControlTestValue = "0";
            _DdHttpEnabled.DependChildCtrls.Add(_DdHttpPort);
            _DdSSLEnabled.ControlTestValue = "0";
            _DdSSLEnabled.DependChildCtrls.Add(_DdHttpsPort);
            _DdSSLEnabled.DependChildCtrls.Add(_DdMandateHttps);
            _DdSSLEnabled.DependChildCtrls.Add(_DdHttpsEncryptionStrength);
            _DdSSLEnabled.DependChildCtrls.Add(_DdSSLCipherStrength);
            // The HTTPS port is added to this list a second time.
            _DdSSLEnabled.DependChildCtrls.Add(_DdHttpsPort);
        }
        protected override void OnPreRender(EventArgs e)
        {
            // The label is added here rather than in OnInit, and before the base PreRender runs,
            // so it is in place when the control renders.
            _DdHttpsEncryptionStrength.AddCtrlToLabel(new StyledLabel(LangObject.getString(LangID, "SDE_HP_SPECIFIC")));
            base.OnPreRender(e);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Populate this web control with the data
        /// </summary>
        public override void SetValues()
        {
            // These two fields are hidden when the target is not a Obrefen printer. Template
            // editing always shows them, whatever the maker.
            if ((SmartConfigSet.ManufacturerType != Discovery.ManufacturerType.OBREFEN) && (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
            {
                this._DdMandateHttps.DisplayStyle = "none";
                this._DdHttpsEncryptionStrength.DisplayStyle = "none";
            }
            // For each field, IsEnabled says whether the setting takes part at all, and Value or
            // BoolValue holds its setting.
            _DdHttpEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpEnabled;
            _DdHttpEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.HttpValue;
            _DdHttpPort.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpPortEnabled;
            _DdHttpPort.Value = SmartConfigSet.SmartProtocol.IPNetwork.HttpPortValue.ToString();

            _DdSSLEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEnabled;
            _DdSSLEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLValue;
            _DdMandateHttps.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.MandateHttpsEnabled;
            _DdMandateHttps.Value = SmartConfigSet.SmartProtocol.IPNetwork.MandateHttpsValue.ToString();
            _DdHttpsEncryptionStrength.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpsEncryptionStrengthEnabled;
            _DdHttpsEncryptionStrength.Value = SmartConfigSet.SmartProtocol.IPNetwork.HttpsEncryptionStrengthValue.ToString();
            _DdSSLCipherStrength.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEncryptStrengthEnabled;
            _DdSSLCipherStrength.Value = SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEncryptStrengthValue.ToString();
            _DdKeepAliveTime.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.KeepAliveTimeEnabled;
            _DdKeepAliveTime.Value = SmartConfigSet.SmartProtocol.IPNetwork.KeepAliveTimeValue.ToString();
            _DdHttpsPort.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.HttpsPortEnabled;
            _DdHttpsPort.Value = SmartConfigSet.SmartProtocol.IPNetwork.HttpsPortValue.ToString();

            //outputs for -diff view
            AddToSummaryCollection(this._DdHttpEnabled, true, "", null, "", false);
            // The true flag records each field's value as loaded, so it can later be compared with
            // the posted value.
            AddToSummaryCollection(this._DdSSLEnabled, true, "", null, "", false);
            AddToSummaryCollection(this._DdKeepAliveTime, true, "", null, "", false);
            AddToSummaryCollection(this._DdHttpPort, true, "", null, "", false);
            AddToSummaryCollection(this._DdMandateHttps, true, "", null, "", false);
            AddToSummaryCollection(this._DdHttpsEncryptionStrength, true, "", null, "", false);
            AddToSummaryCollection(this._DdHttpsPort, true, "", null, "", false);
            AddToSummaryCollection(this._DdSSLCipherStrength, true, "", null, "", false);

            // The fields are filled first, then the base call runs, so the base class sees the
            // loaded values.
            base.SetValues();
        }

        /// <summary>
        /// Ctrl for each Config Set screen should implement this function, 
        /// get the value from the fields of this web ctrl, and then set the object value
        /// </summary>
        public override void GetValues()
        {
            //outputs for -diff view
            AddToSummaryCollection(this._DdHttpEnabled, false, "", null, "", false);
            // The false flag records each field's value as posted, for the change summary.
            AddToSummaryCollection(this._DdSSLEnabled, false, "", null, "", false);
            AddToSummaryCollection(this._DdKeepAliveTime, false, "", null, "", false);
            AddToSummaryCollection(this._DdHttpPort, false, "", null, "", false);
            AddToSummaryCollection(this._DdMandateHttps, false, "", null, "", false);
            AddToSummaryCollection(this._DdHttpsEncryptionStrength, false, "", null, "", false);
            AddToSummaryCollection(this._DdHttpsPort, false, "", null, "", false);
            AddToSummaryCollection(this._DdSSLCipherStrength, false, "", null, "", false);

            SmartConfigSet.SmartProtocol.IPNetwork.HttpEnabled = _DdHttpEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.HttpValue = _DdHttpEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEnabled = _DdSSLEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLValue = _DdSSLEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.IPNetwork.KeepAliveTimeEnabled = _DdKeepAliveTime.IsEnabled;
            // Int32.Parse throws if the posted value is empty or not a number. None of these parse
            // calls is guarded.
            SmartConfigSet.SmartProtocol.IPNetwork.KeepAliveTimeValue = Int32.Parse(_DdKeepAliveTime.Value);
            // When editing a device that supports the HTTP service lock, the lock is set to the
            // opposite of the HTTP switch.
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.HttpSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.HttpLocked = !_DdHttpEnabled.BoolValue;
            }
            // When editing a device with HTTP turned off, the HTTP port and mandate-HTTPS values
            // are left as they were. A template always stores them.
            if (SmartConfigSet.SmartProtocol.IPNetwork.HttpValue || this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartProtocol.IPNetwork.HttpPortEnabled = _DdHttpPort.IsEnabled;

                SmartConfigSet.SmartProtocol.IPNetwork.HttpPortValue = Int32.Parse(_DdHttpPort.Value);
                SmartConfigSet.SmartProtocol.IPNetwork.MandateHttpsEnabled = _DdMandateHttps.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.MandateHttpsValue = Int32.Parse(_DdMandateHttps.Value);

            }
            // The same rule applies to the HTTPS fields, which depend on the SSL switch.
            if (SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLValue || this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartProtocol.IPNetwork.HttpsEncryptionStrengthEnabled = _DdHttpsEncryptionStrength.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.HttpsEncryptionStrengthValue = Int32.Parse(_DdHttpsEncryptionStrength.Value);
                SmartConfigSet.SmartProtocol.IPNetwork.HttpsPortEnabled = _DdHttpsPort.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.HttpsPortValue = Int32.Parse(_DdHttpsPort.Value);
            }
            // Cipher strength is written whatever the SSL setting is.
            SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEncryptStrengthEnabled = _DdSSLCipherStrength.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.HttpSSLEncryptStrengthValue = Int32.Parse(_DdSSLCipherStrength.Value);
            base.GetValues();
        }
        public override bool HasErrors()
        {
            // Only the HTTP checkbox's error state decides HasError for this control.
            this.SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);
            HasError = this._DdHttpEnabled.ShowError;
            return base.HasErrors();
        }
        #endregion
    }
}
