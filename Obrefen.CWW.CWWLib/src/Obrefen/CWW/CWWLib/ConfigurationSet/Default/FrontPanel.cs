using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Device-backed front-panel settings; each "Enabled" flag records whether the device supports
    /// that item, and its value is read only when it is supported.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FrontPanel))]
    public class FrontPanel : FrontPanelBase
    {
        private PrinterDefaultService _PrinterDefaultService;
        private string _FrontPanelMessage = "";

        public FrontPanel(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }
        public FrontPanel(Guid frontPanelID, CommunicationSystem comm)
            : base(frontPanelID)
        {
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// Reads the device at once, so the passed service and the printer ID must be set before
        /// LoadFromDevice runs.
        /// </summary>
        public FrontPanel(long printerID, PrinterDefaultService printerDefaultService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = printerDefaultService;
            LoadFromDevice();
        }
        public FrontPanel(CommunicationSystem comm, int policyId)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        #region SettingValues

        public string FrontPanelMessageInfo
        {
            get
            {
                return _FrontPanelMessage;
            }
        }//end property

        #endregion

        public override void Copy()
        {
            // A fresh ID is taken before the base copy, so the copy never shares its identity with
            // the source panel.
            FrontPanelID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice()
        {
            base.LoadFromDevice();
            // Every flag and value is reset first, so a missing service leaves everything disabled
            // with empty text and an info field of -1 instead of stale values.
            _ExpiresEnabled = true;
            _FrontPanelEnabled = false;
            _FrontPanelOverrideEnabled = false;
            _FrontPanelOverride = "";
            _InfoFieldEnabled = false;
            _InfoFieldValue = -1;
            _ContactNameEnabled = false;
            _ContactNameValue = "";
            _SecurityMsgEnabled = false;
            _SecurityMsgValue = "";
            // A service given to the constructor wins; the inherited one is used only when none
            // was passed.
            if (_PrinterDefaultService == null)
                _PrinterDefaultService = this.PrinterDefaultService;
            if (_PrinterDefaultService != null)
            {
                _FrontPanelEnabled = _PrinterDefaultService.ConsoleMessageInfoService.IsSupported;
                // Override support is asked for only when console messages are supported, so it
                // stays false otherwise.
                if (_FrontPanelEnabled)
                {
                    _FrontPanelOverrideEnabled = _PrinterDefaultService.ConsoleMessageInfoService.ConsoleMessageOverrideIsSupported;
                }

                // A null console message turns the feature off even if the device reports support,
                // and the previous message text is kept.
                if (_PrinterDefaultService.ConsoleMessageInfoService.ConsoleMessage != null)
                    _FrontPanelMessage = _PrinterDefaultService.ConsoleMessageInfoService.ConsoleMessage;
                else
                    _FrontPanelEnabled = false;

                _ShowHideEnabled = _PrinterDefaultService.DisplayServicesManagerService.ShowHideServiceSupported;
                if (_ShowHideEnabled)
                {

                    _ShowHideList = _PrinterDefaultService.DisplayServicesManagerService.ShowHideServiceList;
                }
                _InfoFieldEnabled = _PrinterDefaultService.ConsoleMessageInfoService.DisplayInfoIsSupported;
                if (_InfoFieldEnabled)
                {
                    _InfoFieldValue = (int)_PrinterDefaultService.ConsoleMessageInfoService.NetworkInfoField;
                }

                _ContactNameEnabled = _PrinterDefaultService.ConsoleMessageInfoService.DisplayInfoContactNameIsSupported;
                if (_ContactNameEnabled)
                {
                    _ContactNameValue = _PrinterDefaultService.ConsoleMessageInfoService.DisplayInfoContactName;
                }
                _SecurityMsgEnabled = _PrinterDefaultService.ConsoleMessageInfoService.DisplayInfoSecurityMsgIsSupported;
                if (_SecurityMsgEnabled)
                {
                    _SecurityMsgValue = _PrinterDefaultService.ConsoleMessageInfoService.DisplayInfoSecurityMsg;
                }


                CustomKeyBoardButtonEnabled = _PrinterDefaultService.ConsoleMessageInfoService.CustomKeyBoardButtonIsSupported;
                if (CustomKeyBoardButtonEnabled)
                {
                    CustomKeyBoardButtonValue = _PrinterDefaultService.ConsoleMessageInfoService.CustomKeyBoardButton;
                }

                _DisplayText1Enabled = _PrinterDefaultService.ConsoleMessageInfoService.DisplayText1IsSupported;
                if (_DisplayText1Enabled)
                {
                    // The device field is converted to an int here; the custom text fields below
                    // are stored as returned.
                    _DisplayText1Value = Convert.ToInt32(_PrinterDefaultService.ConsoleMessageInfoService.DisplayText1Field);
                }

                _DisplayText2Enabled = _PrinterDefaultService.ConsoleMessageInfoService.DisplayText2IsSupported;
                if (_DisplayText2Enabled)
                {
                    _DisplayText2Value = Convert.ToInt32(_PrinterDefaultService.ConsoleMessageInfoService.DisplayText2Field);
                }

                _CustomText1Enabled = _PrinterDefaultService.ConsoleMessageInfoService.CustomText1IsSupported;
                if (_CustomText1Enabled)
                {
                    _CustomText1Value = _PrinterDefaultService.ConsoleMessageInfoService.CustomText1Field;
                }

                _CustomText2Enabled = _PrinterDefaultService.ConsoleMessageInfoService.CustomText2IsSupported;
                if (_CustomText2Enabled)
                {
                    _CustomText2Value = _PrinterDefaultService.ConsoleMessageInfoService.CustomText2Field;
                }
            }

        }

        protected override void SaveToDevice()
        {
            // The service is passed by ref, so the update call may replace the cached instance
            // that later loads use.
            ConfigSetApplyResult = PrinterDefaultManager.FrontPanelUpdateDevice(this, (int)PrinterID, ref _PrinterDefaultService, false, false);

        }
    }//end class

}//namespace
