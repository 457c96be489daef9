using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Net.Utilities;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;


namespace Obrefen.CWW
{
    public class Devices_ConfigSets_ScanService_EmbeddedFax_RuleCtrl : CWWConfigSetBaseCtrl
    {
        protected System.Web.UI.WebControls.Table table4;
        protected ConfigSetItemCtrl _TxtRuleName;
        protected ConfigSetItemCtrl _DdFileFormatType;
        protected ConfigSetItemCtrl _DdPrintLocalCopy;
        protected BoundBox BoundBox5;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body6;
        protected System.Web.UI.WebControls.Table table5;
        protected ConfigSetItemCtrl _DdForwardtoEmailEnabled;
        protected System.Web.UI.WebControls.Table tblForwardtoEmailContent;
        protected ConfigSetItemCtrl _TxtAddress1ForEmail;
        protected ConfigSetItemCtrl _TxtAddress2ForEmail;
        protected ConfigSetItemCtrl _TxtAddress3ForEmail;
        protected ConfigSetItemCtrl _TxtAddress4ForEmail;
        protected ConfigSetItemCtrl _TxtAddress5ForEmail;
        protected ConfigSetItemCtrl _TxtFromAddress;
        protected ConfigSetItemCtrl _TxtFromName;
        protected ConfigSetItemCtrl _TxtSubject;
        protected ConfigSetItemCtrl _TxtAttachmentName;
        protected StyledButton _BtnCustomizeForEmail;
        protected ConfigSetItemCtrl _TxtMessage;
        protected ConfigSetItemCtrl _TxtSignature1ForEmail;
        protected ConfigSetItemCtrl _TxtSignature2ForEmail;
        protected ConfigSetItemCtrl _TxtSignature3ForEmail;
        protected BoundBox BoundBox6;
        protected BoundBox_Head BoundBox_Head7;
        protected BoundBox_Body BoundBox_Body7;
        protected System.Web.UI.WebControls.Table table6;
        protected ConfigSetItemCtrl _DdForwardSMBProtocolEnabled;
        protected System.Web.UI.WebControls.Table tblForwardSMBProtocolContent;
        protected System.Web.UI.WebControls.Table tblIPV4DNSAddress;
        protected ConfigSetItemCtrl _DdIPv4AddressOrHostName;
        protected CWWTextBox _TxtIPv4Address;
        protected StyledLabel StyledLabel4;
        protected CWWTextBox _TxtPort;
        protected ConfigSetItemCtrl _ShowErrorMsg;
        protected ConfigSetItemCtrl _TxtShare;
        protected ConfigSetItemCtrl _TxtDocumentPath;
        protected ConfigSetItemCtrl _TxtLoginName;
        protected ConfigSetItemCtrl _TxtCodeword;
        protected ConfigSetItemCtrl _DdSaveasNewCodeword;
        protected ConfigSetItemCtrl _TxtFileName;
        protected StyledButton _BtnCustomizeForSMB;
        protected ConfigSetItemCtrl _DdEmailNotficationEnabled;
        protected TableCell _tblcellNotificationAddress;
        protected ConfigSetItemCtrl _TxtNotificationAddress;
        protected Panel PnlPopupEmail;
        protected Panel Panel23;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected ConfigSetItemCtrl _TxtAttachmentNameTemp;
        protected System.Web.UI.WebControls.Table CustAttachFileTable;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _DisplayDate;
        protected ConfigSetItemCtrl _DisplayTime;
        protected StyledLabel customTextLabel;
        protected ConfigSetItemCtrl _TxtBox1;
        protected ConfigSetItemCtrl _TxtBox2;
        protected ConfigSetItemCtrl _TxtBox3;
        protected ConfigSetItemCtrl _TxtBox4;
        protected StyledButton _BtnAdd;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table2;
        protected ListBox _FileNameList;
        protected StyledButton _BtnUp;
        protected StyledButton _BtnDown;
        protected ButtonContainer _ButtonContainer;
        protected StyledButton _BtnSave;
        protected StyledButton _BtnCancel;
        protected Panel PnlPopupDestination;
        protected Panel Panel2;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table7;
        protected ConfigSetItemCtrl _TxtFileNameTemp;
        protected System.Web.UI.WebControls.Table Table8;
        protected System.Web.UI.WebControls.Table Table9;
        protected ConfigSetItemCtrl _DisplayDateFTD;
        protected ConfigSetItemCtrl _DisplayTimeFTD;
        protected StyledLabel StyledLabel1;
        protected ConfigSetItemCtrl _Txtbox1FTD;
        protected ConfigSetItemCtrl _Txtbox2FTD;
        protected ConfigSetItemCtrl _Txtbox3FTD;
        protected ConfigSetItemCtrl _Txtbox4FTD;
        protected StyledButton btnFTDAdd;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table Table10;
        protected ListBox _FileNameListFTD;
        protected StyledButton btnFTDUp;
        protected StyledButton btnFTDDown;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnFTDSave;
        protected StyledButton _BtnFTDCancel;

        public int ServerIndex { get; set; }
        private CustomValidator _Customvalidator = new CustomValidator();
        private StringBuilder m_sb = new StringBuilder(); 
        protected void Page_Load(object sender, EventArgs e)
        {
            RegisterJavaScript();
            Register_MoveUpScript();
            Register_MoveDownScript();
        }
        /// <summary>
        /// Items, defaults and child dependencies are set up in OnInit, before view state and
        /// postback data load, so that posted values can select items that already exist.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e); 
            // Server-side checks run through one validator added at run time, so it takes part in
            // page validation together with the item validators.
            _Customvalidator.ServerValidate += new ServerValidateEventHandler(_Customvalidator_ServerValidate);
            Controls.Add(_Customvalidator);

            // The list values are the numbers stored in the rule, and the texts are resource keys.
            // Code elsewhere compares the selected text to "SDE_IPV4_ADDRESS".
            _DdFileFormatType.AddItem(new ListItem("SDE_PDF_IMAGE_ONLY", "1"), true);
            _DdFileFormatType.AddItem(new ListItem("SDE_PDF_SEARCHABLE", "2"), true);
            _DdFileFormatType.AddItem(new ListItem("SDE_XPS_IMAGE_ONLY", "3"), true);
            _DdFileFormatType.AddItem(new ListItem("SDE_XPS_SEARCHABLE", "4"), true);
            _DdFileFormatType.AddItem(new ListItem("SDE_MULTIPAGE_TIFF1", "5"), true);

            _DdPrintLocalCopy.AddItem(new ListItem("SDE_ON_ERROR_ONLY", "1"), true);
            // The values are the numbers stored in the rule. The second entry uses 33, not 2.
            _DdPrintLocalCopy.AddItem(new ListItem("SDE_ALWAYS", "33"), true);
            _DdIPv4AddressOrHostName.AddItem(new ListItem("SDE_IPV4_ADDRESS", "1"), true);
            _DdIPv4AddressOrHostName.AddItem(new ListItem("SDE_HOST_NAME", "2"), true);

            // "Fax" and "Doc" are the defaults for the attachment name and the file name. The Temp
            // copies stay disabled and are filled only by client script.
            _TxtAttachmentName.Value = "Fax";
            _TxtAttachmentNameTemp.Value = "Fax";
            _TxtAttachmentNameTemp.IsEnabled = false;
            _TxtFileName.Value = "Doc";
            _TxtFileNameTemp.Value = "Doc";
            _TxtFileNameTemp.IsEnabled = false;

            //Add child features to 'Forward To Email' drop down set
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtAddress1ForEmail);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtAddress2ForEmail);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtAddress3ForEmail);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtAddress4ForEmail);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtAddress5ForEmail);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtFromAddress);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtFromName);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtSubject);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtMessage);
            _DdForwardtoEmailEnabled.DependChildCtrls.Add(_TxtSignature1ForEmail);

            //Add child  features to 'Forward To Destination' drop down set
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_DdIPv4AddressOrHostName);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtIPv4Address);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtPort);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtShare);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtDocumentPath);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtLoginName);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtCodeword);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_DdSaveasNewCodeword);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_TxtFileName);
            _DdForwardSMBProtocolEnabled.DependChildCtrls.Add(_DdEmailNotficationEnabled);
            // The notification address depends on the notification flag, which in turn depends on
            // the SMB flag.
            _DdEmailNotficationEnabled.DependChildCtrls.Add(_TxtNotificationAddress);

            // Binds the controls to this rule's device properties. ServerIndex must be set before
            // OnInit runs, otherwise no binding happens.
            SetDeviceProperties(this.ServerIndex);
        }
        /// <summary>
        /// Wires up the client scripts and disables the controls that are not supported.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // The address and port boxes are plain text boxes, not config items, so their disabled
            // state has to be set by hand.
            Ipv4ChildCtrlEnableDisable();
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxForwardingRule = GetCurrentRule();

            // This repeats the check made in Ipv4ChildCtrlEnableDisable. Adding the same attribute
            // twice keeps one value.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                if (!faxForwardingRule.IPv4AddressorHostNameEnabled)
                {
                    _TxtIPv4Address.Attributes.Add("disabled", "disabled");
                    _TxtPort.Attributes.Add("disabled", "disabled");
                }
            }
            if (ModeType == ModeType.DeviceProperties)
            {
                _TxtIPv4Address.ReadOnly = true;
                _TxtPort.ReadOnly = true;
            }
            else
            {
                _TxtIPv4Address.ReadOnly = false;
                _TxtPort.ReadOnly = false;
            }

            // The handler names end in ClientID, so several copies of this control on one page
            // call their own functions.
            _DdEmailNotficationEnabled.AddControlAttrib("Onchange", "ToggleNotficationEnabled" + this.ClientID + "(this.value);return false;");
            _DdIPv4AddressOrHostName.AddControlAttrib("OnChange", "IPV4AddressHost" + this.ClientID + "();");
            _DdForwardtoEmailEnabled.AddControlAttrib("OnChange", "ResumeSignature" + this.ClientID + "(this);");
            _DdForwardSMBProtocolEnabled.AddControlAttrib("OnChange", "SMBchildenable" + this.ClientID + "(this);");
            _TxtSignature1ForEmail.ChkEnabledClientScript = "SignatureCtrl" + this.ClientID + "(this);";
            // Runs inline when the checkbox changes. "this" is the checkbox, and the address and
            // port boxes follow its checked state.
            _DdIPv4AddressOrHostName.ChkEnabledClientScript = EnablePortTextbox(_TxtIPv4Address, _TxtPort);
            // The markers added here must match the option values that the removal loop looks for.
            _DisplayDate.ChkEnabledClientScript = AddToListBoxFTE(_DisplayDate.CheckEnabledClientID, "<Received Date>");
            _DisplayTime.ChkEnabledClientScript = AddToListBoxFTE(_DisplayTime.CheckEnabledClientID, "<Received Time>");
            _DisplayDateFTD.ChkEnabledClientScript = AddToListBoxFTD(_DisplayDateFTD.CheckEnabledClientID, "<Received Date>");
            _DisplayTimeFTD.ChkEnabledClientScript = AddToListBoxFTD(_DisplayTimeFTD.CheckEnabledClientID, "<Received Time>");

            // Both popups start hidden, and the show/hide scripts switch them between none and
            // inline.
            PnlPopupEmail.Style["display"] = "none";
            PnlPopupDestination.Style["display"] = "none";

            // When the forwarding rule feature is off, the top-level checkboxes are disabled in
            // the browser.
            if (!SmartConfigSet.SmartScanService.EmbeddedFax.EmbeddedFaxForwardingRuleEnabled)
            {
                _TxtRuleName.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdFileFormatType.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdPrintLocalCopy.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdForwardtoEmailEnabled.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdForwardSMBProtocolEnabled.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
            }
            if (!faxForwardingRule.ForwardtoEMailEnabled)
            {
                _TxtAddress1ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtAddress2ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtAddress3ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtAddress4ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtAddress5ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtFromAddress.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtFromName.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtMessage.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtSubject.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtSignature1ForEmail.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
            }
            if (!faxForwardingRule.ForwardtoSMBProtocolEnabled)
            {
                _DdIPv4AddressOrHostName.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtShare.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtDocumentPath.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtLoginName.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtCodeword.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdSaveasNewCodeword.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _TxtFileName.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
                _DdEmailNotficationEnabled.CheckEnabledControl.InputAttributes.Add("disabled", "disabled");
            }

            // The customize buttons and the name boxes are always disabled on the server. Names
            // are changed only through the popup's save script.
            _BtnCustomizeForSMB.Enabled = false;
            _BtnCustomizeForEmail.Enabled = false;
            _TxtAttachmentName.CheckEnabledControl.Enabled = false;
            _TxtFileName.CheckEnabledControl.Enabled = false;
            base.OnPreRender(e);
        }
        /// <summary>
        /// For setting device properties to CWW controls.
        /// </summary>
        /// <param name="serverIndex"></param>
        public void SetDeviceProperties(int serverIndex)
        {
            switch (serverIndex)
            {
                case 1:
                    _TxtRuleName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1Name");
                    _DdFileFormatType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1FileFormatType");
                    _DdPrintLocalCopy.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1PrintLocalCopy");
                    _DdForwardtoEmailEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1ForwardToEmailEnabled");
                    _TxtAddress1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAddress1");
                    _TxtAddress2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAddress2");
                    _TxtAddress3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAddress3");
                    _TxtAddress4ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAddress4");
                    _TxtAddress5ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAddress5");
                    _TxtFromAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailFromAddress");
                    _TxtFromName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailFromName");
                    _TxtSubject.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailSubject");
                    _TxtAttachmentName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailAttachmentName");
                    _TxtMessage.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailBody");
                    _TxtSignature1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailSignature1");
                    _TxtSignature2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailSignature2");
                    _TxtSignature3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailSignature3");
                    _DdForwardSMBProtocolEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1SMBProtocolIsSupported");
                    _TxtShare.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1Share");
                    _DdSaveasNewCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1SaveAsPW");
                    _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1LoginName");
                    _TxtFileName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1FileName");
                    _DdEmailNotficationEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1EmailNotificationEnabled");
                    _TxtDocumentPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1DocumentPath");
                    _TxtNotificationAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1NotificationAddress");
                    _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1PW");
                    _DdIPv4AddressOrHostName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule1IPV4AddressandPort");
                    break;
                case 2:
                    _TxtRuleName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2Name");
                    _DdFileFormatType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2FileFormatType");
                    _DdPrintLocalCopy.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2PrintLocalCopy");
                    _DdForwardtoEmailEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2ForwardToEmailEnabled");
                    _TxtAddress1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAddress1");
                    _TxtAddress2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAddress2");
                    _TxtAddress3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAddress3");
                    _TxtAddress4ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAddress4");
                    _TxtAddress5ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAddress5");
                    _TxtFromAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailFromAddress");
                    _TxtFromName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailFromName");
                    _TxtSubject.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailSubject");
                    _TxtAttachmentName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailAttachmentName");
                    _TxtMessage.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailBody");
                    _TxtSignature1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailSignature1");
                    _TxtSignature2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailSignature2");
                    _TxtSignature3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailSignature3");
                    _DdForwardSMBProtocolEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2SMBProtocolIsSupported");
                    _TxtShare.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2Share");
                    _DdSaveasNewCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2SaveAsPW");
                    _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2LoginName");
                    _TxtFileName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2FileName");
                    _DdEmailNotficationEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2EmailNotificationEnabled");
                    _TxtDocumentPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2DocumentPath");
                    _TxtNotificationAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2NotificationAddress");
                    _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2PW");
                    _DdIPv4AddressOrHostName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule2IPV4AddressandPort");
                    break;
                case 3:
                    _TxtRuleName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3Name");
                    _DdFileFormatType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3FileFormatType");
                    _DdPrintLocalCopy.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3PrintLocalCopy");
                    _DdForwardtoEmailEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3ForwardToEmailEnabled");
                    _TxtAddress1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAddress1");
                    _TxtAddress2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAddress2");
                    _TxtAddress3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAddress3");
                    _TxtAddress4ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAddress4");
                    _TxtAddress5ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAddress5");
                    _TxtFromAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailFromAddress");
                    _TxtFromName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailFromName");
                    _TxtSubject.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailSubject");
                    _TxtAttachmentName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailAttachmentName");
                    _TxtMessage.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailBody");
                    _TxtSignature1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailSignature1");
                    _TxtSignature2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailSignature2");
                    _TxtSignature3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailSignature3");
                    _DdForwardSMBProtocolEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3SMBProtocolIsSupported");
                    _TxtShare.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3Share");
                    _DdSaveasNewCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3SaveAsPW");
                    _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3LoginName");
                    _TxtFileName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3FileName");
                    _DdEmailNotficationEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3EmailNotificationEnabled");
                    _TxtDocumentPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3DocumentPath");
                    _TxtNotificationAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3NotificationAddress");
                    _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3PW");
                    _DdIPv4AddressOrHostName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule3IPV4AddressandPort");
                    break;
                case 4:
                    _TxtRuleName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4Name");
                    _DdFileFormatType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4FileFormatType");
                    _DdPrintLocalCopy.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4PrintLocalCopy");
                    _DdForwardtoEmailEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4ForwardToEmailEnabled");
                    _TxtAddress1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAddress1");
                    _TxtAddress2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAddress2");
                    _TxtAddress3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAddress3");
                    _TxtAddress4ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAddress4");
                    _TxtAddress5ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAddress5");
                    _TxtFromAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailFromAddress");
                    _TxtFromName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailFromName");
                    _TxtSubject.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailSubject");
                    _TxtAttachmentName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailAttachmentName");
                    _TxtMessage.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailBody");
                    _TxtSignature1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailSignature1");
                    _TxtSignature2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailSignature2");
                    _TxtSignature3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailSignature3");
                    _DdForwardSMBProtocolEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4SMBProtocolIsSupported");
                    _TxtShare.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4Share");
                    _DdSaveasNewCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4SaveAsPW");
                    _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4LoginName");
                    _TxtFileName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4FileName");
                    _DdEmailNotficationEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4EmailNotificationEnabled");
                    _TxtDocumentPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4DocumentPath");
                    _TxtNotificationAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4NotificationAddress");
                    _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4PW");
                    _DdIPv4AddressOrHostName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule4IPV4AddressandPort");
                    break;
                case 5:
                    _TxtRuleName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5Name");
                    _DdFileFormatType.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5FileFormatType");
                    _DdPrintLocalCopy.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5PrintLocalCopy");
                    _DdForwardtoEmailEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5ForwardToEmailEnabled");
                    _TxtAddress1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAddress1");
                    _TxtAddress2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAddress2");
                    _TxtAddress3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAddress3");
                    _TxtAddress4ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAddress4");
                    _TxtAddress5ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAddress5");
                    _TxtFromAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailFromAddress");
                    _TxtFromName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailFromName");
                    _TxtSubject.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailSubject");
                    _TxtAttachmentName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailAttachmentName");
                    _TxtMessage.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailBody");
                    _TxtSignature1ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailSignature1");
                    _TxtSignature2ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailSignature2");
                    _TxtSignature3ForEmail.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailSignature3");
                    _DdForwardSMBProtocolEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5SMBProtocolIsSupported");
                    _TxtShare.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5Share");
                    _DdSaveasNewCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5SaveAsPW");
                    _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5LoginName");
                    _TxtFileName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5FileName");
                    _DdEmailNotficationEnabled.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5EmailNotificationEnabled");
                    _TxtDocumentPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5DocumentPath");
                    _TxtNotificationAddress.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5NotificationAddress");
                    _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5PW");
                    _DdIPv4AddressOrHostName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), "ScanService_EmbeddedFax_FFRule5IPV4AddressandPort");
                    break;
            }
        }
        /// <summary>
        /// For getting values from ctrls and storing it to the device.
        /// This is used while applying configset to device.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_TxtRuleName, false);
            AddToSummaryCollection(_DdFileFormatType, false);
            AddToSummaryCollection(_DdPrintLocalCopy, false);
            AddToSummaryCollection(_DdForwardtoEmailEnabled, false);
            AddToSummaryCollection(_TxtAddress1ForEmail, false);
            AddToSummaryCollection(_TxtAddress2ForEmail, false);
            AddToSummaryCollection(_TxtAddress3ForEmail, false);
            AddToSummaryCollection(_TxtAddress4ForEmail, false);
            AddToSummaryCollection(_TxtAddress5ForEmail, false);
            AddToSummaryCollection(_TxtFromAddress, false);
            AddToSummaryCollection(_TxtFromName, false);
            AddToSummaryCollection(_TxtSubject, false);
            AddToSummaryCollection(_TxtAttachmentName, false);
            AddToSummaryCollection(_TxtMessage, false);
            AddToSummaryCollection(_TxtSignature1ForEmail, false);
            AddToSummaryCollection(_TxtSignature2ForEmail, false);
            AddToSummaryCollection(_TxtSignature3ForEmail, false);
            AddToSummaryCollection(_DdForwardSMBProtocolEnabled, false);
            AddToSummaryCollection(_TxtShare, false);
            AddToSummaryCollection(_TxtDocumentPath, false);
            AddToSummaryCollection(_TxtLoginName, false);
            AddToSummaryCollection(_TxtCodeword, false);
            AddToSummaryCollection(_DdSaveasNewCodeword, false);
            AddToSummaryCollection(_TxtFileName, false);
            AddToSummaryCollection(_DdEmailNotficationEnabled, false);
            AddToSummaryCollection(_TxtNotificationAddress, false);

            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxForwardingRule = GetCurrentRule();

            // Each field stores its enabled flag. The value is copied only when the field is
            // enabled, so disabled fields keep their old values.
            faxForwardingRule.RuleNameEnabled = _TxtRuleName.IsEnabled;
            if (_TxtRuleName.IsEnabled)
            {
                faxForwardingRule.RuleNameValue = _TxtRuleName.Value;
            }
            faxForwardingRule.FileFormatTypeEnabled = _DdFileFormatType.IsEnabled;
            if (_DdFileFormatType.IsEnabled)
            {
                // The selected value must parse as an integer. The list is filled in OnInit with
                // "1" to "5".
                faxForwardingRule.FileFormatTypeValue = int.Parse(_DdFileFormatType.Value);
            }
            faxForwardingRule.PrintLocalCopyEnabled = _DdPrintLocalCopy.IsEnabled;
            if (_DdPrintLocalCopy.IsEnabled)
            {
                faxForwardingRule.PrintLocalCopyValue = int.Parse(_DdPrintLocalCopy.Value);
            }
            faxForwardingRule.ForwardtoEMailEnabled = _DdForwardtoEmailEnabled.IsEnabled;
            faxForwardingRule.ForwardtoEMailValue = _DdForwardtoEmailEnabled.BoolValue;

            // Email fields are written only while forwarding to email is on. When it is off, the
            // earlier values stay in the rule untouched.
            if (_DdForwardtoEmailEnabled.BoolValue)
            {
                faxForwardingRule.Address1Enabled = _TxtAddress1ForEmail.IsEnabled;
                if (_TxtAddress1ForEmail.IsEnabled)
                {
                    faxForwardingRule.Address1Value = _TxtAddress1ForEmail.Value;
                }
                faxForwardingRule.Address2Enabled = _TxtAddress2ForEmail.IsEnabled;
                if (_TxtAddress2ForEmail.IsEnabled)
                {
                    faxForwardingRule.Address2Value = _TxtAddress2ForEmail.Value;
                }
                faxForwardingRule.Address3Enabled = _TxtAddress3ForEmail.IsEnabled;
                if (_TxtAddress3ForEmail.IsEnabled)
                {
                    faxForwardingRule.Address3Value = _TxtAddress3ForEmail.Value;
                }
                faxForwardingRule.Address4Enabled = _TxtAddress4ForEmail.IsEnabled;
                if (_TxtAddress4ForEmail.IsEnabled)
                {
                    faxForwardingRule.Address4Value = _TxtAddress4ForEmail.Value;
                }
                faxForwardingRule.Address5Enabled = _TxtAddress5ForEmail.IsEnabled;
                if (_TxtAddress5ForEmail.IsEnabled)
                {
                    faxForwardingRule.Address5Value = _TxtAddress5ForEmail.Value;
                }
                faxForwardingRule.FromAddressEnabled = _TxtFromAddress.IsEnabled;
                if (_TxtFromAddress.IsEnabled)
                {
                    faxForwardingRule.FromAddressValue = _TxtFromAddress.Value;
                }
                faxForwardingRule.FromNameEnabled = _TxtFromName.IsEnabled;
                if (_TxtFromName.IsEnabled)
                {
                    faxForwardingRule.FromNameValue = _TxtFromName.Value;
                }
                faxForwardingRule.SubjectEnabled = _TxtSubject.IsEnabled;
                if (_TxtSubject.IsEnabled)
                {
                    faxForwardingRule.SubjectValue = _TxtSubject.Value;
                }
                faxForwardingRule.AttachmentNameEnabled = _TxtAttachmentName.IsEnabled;
                if (_TxtAttachmentName.IsEnabled)
                {
                    faxForwardingRule.AttachmentNameValue = _TxtAttachmentName.Value;
                }
                faxForwardingRule.MessageEnabled = _TxtMessage.IsEnabled;
                if (_TxtMessage.IsEnabled)
                {
                    faxForwardingRule.MessageValue = _TxtMessage.Value;
                }
                faxForwardingRule.Signature1Enabled = _TxtSignature1ForEmail.IsEnabled;
                // In config set edit, Signature 1 also decides whether Signatures 2 and 3 are
                // enabled. The three signatures are edited as one group there. SetValues mirrors
                // this rule.
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    // Signature 2 and 3 take the enabled state of Signature 1 in this mode.
                    faxForwardingRule.Signature2Enabled = _TxtSignature1ForEmail.IsEnabled;
                    faxForwardingRule.Signature3Enabled = _TxtSignature1ForEmail.IsEnabled;
                }
                else
                {
                    faxForwardingRule.Signature2Enabled = _TxtSignature2ForEmail.IsEnabled;
                    faxForwardingRule.Signature3Enabled = _TxtSignature3ForEmail.IsEnabled;
                }
                // All three signature values are written together, but only when Signature 1 is
                // enabled.
                if (_TxtSignature1ForEmail.IsEnabled)
                {
                    faxForwardingRule.Signature1Value = _TxtSignature1ForEmail.Value;
                    faxForwardingRule.Signature2Value = _TxtSignature2ForEmail.Value;
                    faxForwardingRule.Signature3Value = _TxtSignature3ForEmail.Value;
                }
            }

            faxForwardingRule.ForwardtoSMBProtocolEnabled = _DdForwardSMBProtocolEnabled.IsEnabled;
            faxForwardingRule.ForwardtoSMBProtocolValue = _DdForwardSMBProtocolEnabled.BoolValue;
            // SMB fields are written only while forwarding to a share is on, the same rule as for
            // email above.
            if (_DdForwardSMBProtocolEnabled.BoolValue)
            {
                faxForwardingRule.IPv4AddressorHostNameEnabled = _DdIPv4AddressOrHostName.IsEnabled;
                if (_DdIPv4AddressOrHostName.IsEnabled)
                {
                    // Parses the selector value, which is "1" for IPv4 address or "2" for host
                    // name.
                    faxForwardingRule.IPv4AddressorHostNameValue = int.Parse(_DdIPv4AddressOrHostName.Value);
                    if (!String.IsNullOrWhiteSpace(_TxtIPv4Address.Text))
                    {
                        faxForwardingRule.AddressandPortValue = _TxtIPv4Address.Text + "." + _TxtPort.Text;
                        // Branches on the item text, not its value. The text must match the key
                        // added in OnInit exactly.
                        if (_DdIPv4AddressOrHostName.DdValue.SelectedItem.Text == "SDE_IPV4_ADDRESS")
                        {
                            AddToSummaryCollection(_DdIPv4AddressOrHostName, false, _TxtIPv4Address.Text + (!String.IsNullOrWhiteSpace(_TxtPort.Text) ? ":" + _TxtPort.Text : ""));
                        }
                        else
                        {
                            // Host names are summarised under a separate key, made by replacing
                            // "IPV4AddressandPort" with "HostNameandPort" in the property name.
                            // The IPv4 key and the host name key must keep that naming pattern.
                            AddToSummaryCollection(null, false, _TxtIPv4Address.Text, null, _DdIPv4AddressOrHostName.DeviceProperty.ToString().Replace("IPV4AddressandPort", "HostNameandPort"));
                        }
                    }
                    else
                    {
                        faxForwardingRule.AddressandPortValue = "";
                        if (_DdIPv4AddressOrHostName.DdValue.SelectedItem.Text == "SDE_IPV4_ADDRESS")
                        {
                            AddToSummaryCollection(_DdIPv4AddressOrHostName, false, "");
                        }
                        else
                        {
                            AddToSummaryCollection(null, false, _TxtIPv4Address.Text, null, _DdIPv4AddressOrHostName.DeviceProperty.ToString().Replace("IPV4AddressandPort", "HostNameandPort"));
                        }
                    }
                }
                else
                {
                    // The same derived host name key is removed when the selector is disabled, so
                    // that a host name entry added earlier does not stay in the summary.
                    RemoveFromSummaryCollection(_DdIPv4AddressOrHostName.DeviceProperty.ToString().Replace("IPV4AddressandPort", "HostNameandPort"));
                }
                faxForwardingRule.ShareEnabled = _TxtShare.IsEnabled;
                if (_TxtShare.IsEnabled)
                {
                    faxForwardingRule.ShareValue = _TxtShare.Value;
                }
                faxForwardingRule.DocumentPathEnabled = _TxtDocumentPath.IsEnabled;
                if (_TxtDocumentPath.IsEnabled)
                {
                    faxForwardingRule.DocumentPathValue = _TxtDocumentPath.Value;
                }
                faxForwardingRule.LoginNameEnabled = _TxtLoginName.IsEnabled;
                if (_TxtLoginName.IsEnabled)
                {
                    faxForwardingRule.LoginNameValue = _TxtLoginName.Value;
                }
                faxForwardingRule.CodewordEnabled = _TxtCodeword.IsEnabled;
                // A blank or whitespace password leaves the stored password unchanged instead of
                // clearing it.
                if (_TxtCodeword.IsEnabled && !String.IsNullOrWhiteSpace(_TxtCodeword.Value))
                {
                    faxForwardingRule.CodewordValue = _TxtCodeword.Value;
                }
                faxForwardingRule.SaveasNewCodewordEnabled = _DdSaveasNewCodeword.IsEnabled;
                if (_DdSaveasNewCodeword.IsEnabled)
                {
                    faxForwardingRule.SaveasNewCodewordValue = _DdSaveasNewCodeword.BoolValue;
                }
                faxForwardingRule.FileNameEnabled = _TxtFileName.IsEnabled;
                if (_TxtFileName.IsEnabled)
                {
                    faxForwardingRule.FileNameValue = _TxtFileName.Value;
                }
                faxForwardingRule.EMailNotificationEnabled = _DdEmailNotficationEnabled.IsEnabled;
                // The notification address is stored together with the flag and does not have its
                // own enabled check.
                if (_DdEmailNotficationEnabled.IsEnabled)
                {
                    faxForwardingRule.EMailNotificationValue = _DdEmailNotficationEnabled.BoolValue;
                    faxForwardingRule.NotificationAddressValue = _TxtNotificationAddress.Value;
                }
            }
            // Runs after the rule fields have been written.
            base.GetValues();
        }
        /// <summary>
        /// For setting values from device to the Ctrls.
        /// This is used while creating configset from device.
        /// </summary>
        public override void SetValues()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxForwardingRule = GetCurrentRule();

            _TxtRuleName.IsEnabled = faxForwardingRule.RuleNameEnabled;
            _TxtRuleName.Value = faxForwardingRule.RuleNameValue;
            _DdFileFormatType.IsEnabled = faxForwardingRule.FileFormatTypeEnabled;
            _DdFileFormatType.Value = faxForwardingRule.FileFormatTypeValue.ToString();
            _DdPrintLocalCopy.IsEnabled = faxForwardingRule.PrintLocalCopyEnabled;
            _DdPrintLocalCopy.Value = faxForwardingRule.PrintLocalCopyValue.ToString();
            _DdForwardtoEmailEnabled.IsEnabled = faxForwardingRule.ForwardtoEMailEnabled;
            _DdForwardtoEmailEnabled.BoolValue = faxForwardingRule.ForwardtoEMailValue;
            _TxtAddress1ForEmail.IsEnabled = faxForwardingRule.Address1Enabled;
            _TxtAddress1ForEmail.Value = faxForwardingRule.Address1Value;
            _TxtAddress2ForEmail.IsEnabled = faxForwardingRule.Address2Enabled;
            _TxtAddress2ForEmail.Value = faxForwardingRule.Address2Value;
            _TxtAddress3ForEmail.IsEnabled = faxForwardingRule.Address3Enabled;
            _TxtAddress3ForEmail.Value = faxForwardingRule.Address3Value;
            _TxtAddress4ForEmail.IsEnabled = faxForwardingRule.Address4Enabled;
            _TxtAddress4ForEmail.Value = faxForwardingRule.Address4Value;
            _TxtAddress5ForEmail.IsEnabled = faxForwardingRule.Address5Enabled;
            _TxtAddress5ForEmail.Value = faxForwardingRule.Address5Value;
            _TxtFromAddress.IsEnabled = faxForwardingRule.FromAddressEnabled;
            _TxtFromAddress.Value = faxForwardingRule.FromAddressValue;
            _TxtFromName.IsEnabled = faxForwardingRule.FromNameEnabled;
            _TxtFromName.Value = faxForwardingRule.FromNameValue;
            _TxtSubject.IsEnabled = faxForwardingRule.SubjectEnabled;
            _TxtSubject.Value = faxForwardingRule.SubjectValue;
            _TxtAttachmentName.IsEnabled = faxForwardingRule.AttachmentNameEnabled;
            // An empty stored name falls back to "Fax", the same default that OnInit sets.
            if (faxForwardingRule.AttachmentNameValue != "" || faxForwardingRule.AttachmentNameValue != "")
            {
                _TxtAttachmentName.Value = faxForwardingRule.AttachmentNameValue;
            }
            else
            {
                _TxtAttachmentName.Value = "Fax";
            }
            _TxtMessage.IsEnabled = faxForwardingRule.MessageEnabled;
            _TxtMessage.Value = faxForwardingRule.MessageValue;
            _TxtSignature1ForEmail.IsEnabled = faxForwardingRule.Signature1Enabled;
            // This mirrors GetValues. In config set edit, Signatures 2 and 3 follow the enabled
            // flag of Signature 1.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtSignature2ForEmail.IsEnabled = faxForwardingRule.Signature1Enabled;
                _TxtSignature3ForEmail.IsEnabled = faxForwardingRule.Signature1Enabled;
            }
            else
            {
                _TxtSignature2ForEmail.IsEnabled = faxForwardingRule.Signature2Enabled;
                _TxtSignature3ForEmail.IsEnabled = faxForwardingRule.Signature3Enabled;
            }
            _TxtSignature1ForEmail.Value = faxForwardingRule.Signature1Value;
            _TxtSignature2ForEmail.Value = faxForwardingRule.Signature2Value;
            _TxtSignature3ForEmail.Value = faxForwardingRule.Signature3Value;

            _DdForwardSMBProtocolEnabled.IsEnabled = faxForwardingRule.ForwardtoSMBProtocolEnabled;
            _DdForwardSMBProtocolEnabled.BoolValue = faxForwardingRule.ForwardtoSMBProtocolValue;
            _DdIPv4AddressOrHostName.IsEnabled = faxForwardingRule.IPv4AddressorHostNameEnabled;
            _DdIPv4AddressOrHostName.Value = faxForwardingRule.IPv4AddressorHostNameValue.ToString();
            // A blank stored value clears both the address box and the port box.
            if (!string.IsNullOrWhiteSpace(faxForwardingRule.AddressandPortValue))
            {
                string ipaddressandportvalue = faxForwardingRule.AddressandPortValue;
                string address = ipaddressandportvalue.Substring(0, ipaddressandportvalue.LastIndexOf('.'));
                string port = ipaddressandportvalue.Substring(ipaddressandportvalue.LastIndexOf('.') + 1);
                _TxtIPv4Address.Text = address;
                _TxtPort.Text = port;
            }
            else
            {
                _TxtIPv4Address.Text = "";
                _TxtPort.Text = "";
            }
            // Outside config set edit, an unsupported address block is hidden, not disabled.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                if (!faxForwardingRule.IPv4AddressorHostNameEnabled)
                {
                    tblIPV4DNSAddress.Visible = false;
                }
            }
            _TxtShare.IsEnabled = faxForwardingRule.ShareEnabled;
            _TxtShare.Value = faxForwardingRule.ShareValue;
            _TxtDocumentPath.IsEnabled = faxForwardingRule.DocumentPathEnabled;
            _TxtDocumentPath.Value = faxForwardingRule.DocumentPathValue;
            _TxtLoginName.IsEnabled = faxForwardingRule.LoginNameEnabled;
            _TxtLoginName.Value = faxForwardingRule.LoginNameValue;
            // In config set edit, the enabled state of the password and its save-as flag follow
            // the stored password setting.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                //This is for context Config Set apply page.
                _TxtCodeword.IsEnabled = faxForwardingRule.CodewordEnabled;
                _DdSaveasNewCodeword.IsEnabled = faxForwardingRule.CodewordEnabled;
                _DdSaveasNewCodeword.BoolValue = faxForwardingRule.SaveasNewCodewordValue;
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                //This is for context Device Properties Devices->SMart Setup Apply page.
                _TxtCodeword.IsEnabled = faxForwardingRule.CodewordSupported;
                _DdSaveasNewCodeword.IsEnabled = faxForwardingRule.CodewordSupported;
                _DdSaveasNewCodeword.BoolValue = false;
            }
            // The password value is loaded in every mode, not only in the two branches above.
            _TxtCodeword.Value = faxForwardingRule.CodewordValue; 
            _TxtFileName.IsEnabled = faxForwardingRule.FileNameEnabled;
            // An empty stored file name falls back to "Doc", the same default that OnInit sets.
            if (faxForwardingRule.FileNameValue != "" || faxForwardingRule.FileNameValue != "")
            {
                _TxtFileName.Value = faxForwardingRule.FileNameValue;
            }
            else
            {
                _TxtFileName.Value = "Doc";
            }
            _DdEmailNotficationEnabled.IsEnabled = faxForwardingRule.EMailNotificationEnabled;
            _DdEmailNotficationEnabled.BoolValue = faxForwardingRule.EMailNotificationValue;
            _TxtNotificationAddress.Value = faxForwardingRule.NotificationAddressValue;
            // Outside config set edit, the notification address cell is hidden when notification
            // is not supported.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                if (!faxForwardingRule.EMailNotificationEnabled)
                {
                    _tblcellNotificationAddress.Visible = false;
                }
            }

            AddToSummaryCollection(_TxtRuleName, true);
            AddToSummaryCollection(_DdFileFormatType, true);
            AddToSummaryCollection(_DdPrintLocalCopy, true);
            AddToSummaryCollection(_DdForwardtoEmailEnabled, true);
            AddToSummaryCollection(_TxtAddress1ForEmail, true);
            AddToSummaryCollection(_TxtAddress2ForEmail, true);
            AddToSummaryCollection(_TxtAddress3ForEmail, true);
            AddToSummaryCollection(_TxtAddress4ForEmail, true);
            AddToSummaryCollection(_TxtAddress5ForEmail, true);
            AddToSummaryCollection(_TxtFromAddress, true);
            AddToSummaryCollection(_TxtFromName, true);
            AddToSummaryCollection(_TxtSubject, true);
            AddToSummaryCollection(_TxtAttachmentName, true);
            AddToSummaryCollection(_TxtMessage, true);
            AddToSummaryCollection(_TxtSignature1ForEmail, true);
            AddToSummaryCollection(_TxtSignature2ForEmail, true);
            AddToSummaryCollection(_TxtSignature3ForEmail, true);
            AddToSummaryCollection(_DdForwardSMBProtocolEnabled, true);
            // Adds the SMB flag a second time with false, which is the same flag GetValues passes.
            AddToSummaryCollection(_DdForwardSMBProtocolEnabled, false);
            // Reads the selected item text, so the value set from the rule above must match an
            // item added in OnInit.
            if (_DdIPv4AddressOrHostName.DdValue.SelectedItem.Text == "SDE_IPV4_ADDRESS")
            {
                AddToSummaryCollection(_DdIPv4AddressOrHostName, true);
            }
            else
            {
                // When host name is selected, the value is added under the derived HostNameandPort
                // key. The entry is dropped again if the selector is disabled.
                AddToSummaryCollection(null, true, _TxtIPv4Address.Text, null, _DdIPv4AddressOrHostName.DeviceProperty.ToString().Replace("IPV4AddressandPort", "HostNameandPort"));
                if (!_DdIPv4AddressOrHostName.IsEnabled)
                {
                    RemoveFromSummaryCollection(_DdIPv4AddressOrHostName.DeviceProperty.ToString().Replace("IPV4AddressandPort", "HostNameandPort"));
                }
            }
            AddToSummaryCollection(_TxtShare, true);
            AddToSummaryCollection(_TxtDocumentPath, true);
            AddToSummaryCollection(_TxtCodeword, true);
            AddToSummaryCollection(_DdSaveasNewCodeword, true);
            AddToSummaryCollection(_TxtFileName, true);
            AddToSummaryCollection(_DdEmailNotficationEnabled, true);
            AddToSummaryCollection(_TxtNotificationAddress, true);
        }
        /// <summary>
        /// For disabling or enabling Port textbox based on checkbox value.
        /// </summary>
        /// <param name="cwwtxtbox1">This one is IPv4 address</param>
        /// <param name="cwwtxtbox2">This one is Port</param>
        /// <returns>script</returns>
        private string EnablePortTextbox(CWWTextBox cwwtxtbox1, CWWTextBox cwwtxtbox2)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("document.getElementById('" + cwwtxtbox1.ClientID + "').disabled = !this.checked;");
            sb.AppendLine("document.getElementById('" + cwwtxtbox2.ClientID + "').disabled = !this.checked;");
            return sb.ToString();
        }
        /// <summary>
        /// For displaying displaying received date and time to list
        /// </summary>
        /// <param name="ctrl">checkbox checked or not</param>
        /// <param name="val">Display values</param>
        /// <returns></returns>
        private string AddToListBoxFTE(string ctrl, string val)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if (this.checked) {");
            sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').options[document.getElementById('" + _FileNameList.ClientID + "').length] = new Option('" + val + "', '" + val + "', false, false);");
            sb.AppendLine("}");
            sb.AppendLine("else {");
            // Removing an item inside a forward loop moves the next item down one index.
            sb.AppendLine("for (i = 0; i < document.getElementById('" + _FileNameList.ClientID + "').length; i++) {");
            sb.AppendLine("if (document.getElementById('" + _FileNameList.ClientID + "').options[i].value == '" + val + "') {");
            sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').remove(i);");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine(" CombineResults" + ClientID + "();");
            return sb.ToString();
        }
        /// <summary>
        /// For displaying displaying received date and time to list
        /// </summary>
        /// <param name="ctrl">checkbox checked or not</param>
        /// <param name="val">Display values</param>
        /// <returns></returns>
        private string AddToListBoxFTD(string ctrl, string val)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if (this.checked) {");
            sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').options[document.getElementById('" + _FileNameListFTD.ClientID + "').length] = new Option('" + val + "', '" + val + "', false, false);");
            sb.AppendLine("}");
            sb.AppendLine("else {");
            sb.AppendLine("for (i = 0; i < document.getElementById('" + _FileNameListFTD.ClientID + "').length; i++) {");
            sb.AppendLine("if (document.getElementById('" + _FileNameListFTD.ClientID + "').options[i].value == '" + val + "') {");
            sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').remove(i);");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine(" CombineResultsFTB" + ClientID + "();");
            return sb.ToString();
        }
        /// <summary>
        /// Each block is registered once per page, with a key that includes ClientID. Several of
        /// the generators also attach button handlers as a side effect, so a block that was
        /// registered earlier also skips its button wiring.
        /// </summary>
        private void RegisterJavaScript()
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToEmailAdd" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToEmailAdd" + this.ClientID, JavaScript_BtnForwardToEmailAdd_OnClick());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnFTEShowHidePanel" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnFTEShowHidePanel" + this.ClientID, JavaScript_btnForwardToEmailShowHidePanel_OnClick());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToDestinationAdd" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToDestinationAdd" + this.ClientID, JavaScript_BtnForwardToDestinationAdd_OnClick());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnFTDShowHidePanel" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnFTDShowHidePanel" + this.ClientID, JavaScript_btnForwardToDestinationShowHidePanel_OnClick());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("SignatureCtrl" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SignatureCtrl" + this.ClientID, ScriptForForwardingRule());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ResumeSignature" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "ResumeSignature" + this.ClientID, ResumeSignature());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("SMBchildenable" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SMBchildenable" + this.ClientID, SMBchildenabledisable());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("EMailNotifyAddress" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "EMailNotifyAddress" + this.ClientID, EMailNotificationAddress());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("HostNameIPV4Clear" + this.ClientID))
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "HostNameIPV4Clear" + this.ClientID, HostNameIPV4Clear());
            }
        }
        /// <summary>
        /// Adding New values to forward to email list.
        /// </summary>
        public string JavaScript_BtnForwardToEmailAdd_OnClick()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function btnForwardToEmailAdd" + this.ClientID + "(){");
            m_sb.AppendLine("var txt1value = document.getElementById('" + _TxtBox1.ControlID + "').value;");
            m_sb.AppendLine("var txt2value = document.getElementById('" + _TxtBox2.ControlID + "').value;");
            m_sb.AppendLine("var txt3value = document.getElementById('" + _TxtBox3.ControlID + "').value;");
            m_sb.AppendLine("var txt4value = document.getElementById('" + _TxtBox4.ControlID + "').value;");
            m_sb.AppendLine("var chktxt1value = document.getElementById('" + _TxtBox1.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt2value = document.getElementById('" + _TxtBox2.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt3value = document.getElementById('" + _TxtBox3.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt4value = document.getElementById('" + _TxtBox4.CheckEnabledControl.ClientID + "').checked;");
            // A text box adds its value only when its checkbox is ticked, the text is not empty,
            // and the value is not already in the list.
            m_sb.AppendLine("if (chktxt1value && txt1value != '' && !IsTextAlreadyExist" + ClientID + "(txt1value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').options[document.getElementById('" + _FileNameList.ClientID + "').length] = new Option(txt1value, txt1value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt2value && txt2value != '' && !IsTextAlreadyExist" + ClientID + "(txt2value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').options[document.getElementById('" + _FileNameList.ClientID + "').length] = new Option(txt2value, txt2value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt3value && txt3value != '' && !IsTextAlreadyExist" + ClientID + "(txt3value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').options[document.getElementById('" + _FileNameList.ClientID + "').length] = new Option(txt3value, txt3value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt4value && txt4value != '' && !IsTextAlreadyExist" + ClientID + "(txt4value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameList.ClientID + "').options[document.getElementById('" + _FileNameList.ClientID + "').length] = new Option(txt4value, txt4value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine(" CombineResults" + ClientID + "();");
            m_sb.AppendLine("}");
            m_sb.AppendLine("function IsTextAlreadyExist" + ClientID + "(txt){");
            m_sb.AppendLine("var result = false;");
            m_sb.AppendLine("for (i = 0; i < document.getElementById('" + _FileNameList.ClientID + "').length; i++) {");
            m_sb.AppendLine("if (document.getElementById('" + _FileNameList.ClientID + "').options[i].value == txt) {");
            m_sb.AppendLine(" result = true;");
            m_sb.AppendLine(" break;");
            m_sb.AppendLine("}");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("return result;");
            m_sb.AppendLine(" }");
            // The temporary name is the list values joined with no separator. For example, "Fax"
            // followed by "<Received Date>" gives "Fax<Received Date>".
            m_sb.AppendLine("function CombineResults" + ClientID + "()");
            m_sb.AppendLine("{");
            m_sb.AppendLine("   var filename = document.getElementById('" + _TxtAttachmentNameTemp.ControlID + "').value;");
            m_sb.AppendLine("  filename = '';");
            m_sb.AppendLine("  for (i = 0; i < document.getElementById('" + _FileNameList.ClientID + "').length; i++) {");
            m_sb.AppendLine("     filename += document.getElementById('" + _FileNameList.ClientID + "').options[i].value;");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("document.getElementById('" + _TxtAttachmentNameTemp.ControlID + "').value = filename;");
            m_sb.AppendLine("  }");
            // Copies the temporary name into the real attachment name box. It is called only from
            // the popup's Save button.
            m_sb.AppendLine("function AttachmentSaveBtnClick" + ClientID + "()");
            m_sb.AppendLine("{");
            m_sb.AppendLine("var filename = document.getElementById('" + _TxtAttachmentNameTemp.ControlID + "').value;");
            m_sb.AppendLine("document.getElementById('" + _TxtAttachmentName.ControlID + "').value = filename;");
            m_sb.AppendLine("  }");
            m_sb.AppendLine("</script>");
            _BtnAdd.JavaScript = "btnForwardToEmailAdd" + ClientID + "()";
            return m_sb.ToString();
        }
        /// <summary>
        /// This mirrors the email version for the destination list, and its function names end in
        /// FTB. It also sets the handler of btnFTDAdd.
        /// </summary>
        public string JavaScript_BtnForwardToDestinationAdd_OnClick()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function btnForwardToDestinationAdd" + ClientID + "(){");
            m_sb.AppendLine("var txt1value = document.getElementById('" + _Txtbox1FTD.ControlID + "').value;");
            m_sb.AppendLine("var txt2value = document.getElementById('" + _Txtbox2FTD.ControlID + "').value;");
            m_sb.AppendLine("var txt3value = document.getElementById('" + _Txtbox3FTD.ControlID + "').value;");
            m_sb.AppendLine("var txt4value = document.getElementById('" + _Txtbox4FTD.ControlID + "').value;");
            m_sb.AppendLine("var chktxt1value = document.getElementById('" + _Txtbox1FTD.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt2value = document.getElementById('" + _Txtbox2FTD.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt3value = document.getElementById('" + _Txtbox3FTD.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("var chktxt4value = document.getElementById('" + _Txtbox4FTD.CheckEnabledControl.ClientID + "').checked;");
            m_sb.AppendLine("if (chktxt1value && txt1value != '' && !IsTextAlreadyExistFTB" + ClientID + "(txt1value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').options[document.getElementById('" + _FileNameListFTD.ClientID + "').length] = new Option(txt1value, txt1value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt2value && txt2value != '' && !IsTextAlreadyExistFTB" + ClientID + "(txt2value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').options[document.getElementById('" + _FileNameListFTD.ClientID + "').length] = new Option(txt2value, txt2value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt3value && txt3value != '' && !IsTextAlreadyExistFTB" + ClientID + "(txt3value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').options[document.getElementById('" + _FileNameListFTD.ClientID + "').length] = new Option(txt3value, txt3value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine("if (chktxt4value && txt4value != '' && !IsTextAlreadyExistFTB" + ClientID + "(txt4value)) {");
            m_sb.AppendLine("document.getElementById('" + _FileNameListFTD.ClientID + "').options[document.getElementById('" + _FileNameListFTD.ClientID + "').length] = new Option(txt4value, txt4value, false, false);");
            m_sb.AppendLine("}");
            m_sb.AppendLine(" CombineResultsFTB" + ClientID + "();");
            m_sb.AppendLine("}");
            m_sb.AppendLine("function IsTextAlreadyExistFTB" + ClientID + "(txt){");
            m_sb.AppendLine("var result = false;");
            m_sb.AppendLine("for (i = 0; i < document.getElementById('" + _FileNameListFTD.ClientID + "').length; i++) {");
            m_sb.AppendLine("if (document.getElementById('" + _FileNameListFTD.ClientID + "').options[i].value == txt) {");
            m_sb.AppendLine(" result = true;");
            m_sb.AppendLine(" break;");
            m_sb.AppendLine("}");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("return result;");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("function CombineResultsFTB" + ClientID + "()");
            m_sb.AppendLine("{");
            m_sb.AppendLine("   var filename = document.getElementById('" + _TxtFileNameTemp.ControlID + "').value;");
            m_sb.AppendLine("  filename = '';");
            m_sb.AppendLine("  for (i = 0; i < document.getElementById('" + _FileNameListFTD.ClientID + "').length; i++) {");
            m_sb.AppendLine("     filename += document.getElementById('" + _FileNameListFTD.ClientID + "').options[i].value;");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("document.getElementById('" + _TxtFileNameTemp.ControlID + "').value = filename;");
            m_sb.AppendLine("  }");
            m_sb.AppendLine("function FileNameFTBSaveBtnClick" + ClientID + "()");
            m_sb.AppendLine("{");
            m_sb.AppendLine("var filename = document.getElementById('" + _TxtFileNameTemp.ControlID + "').value;");
            m_sb.AppendLine("document.getElementById('" + _TxtFileName.ControlID + "').value = filename;");
            m_sb.AppendLine("  }");
            m_sb.AppendLine("</script>");
            btnFTDAdd.JavaScript = "btnForwardToDestinationAdd" + ClientID + "()";
            return m_sb.ToString();
        }
        /// <summary>
        /// Toggles the popup between inline and none. This also sets the customize, save and cancel
        /// handlers. Save hides the panel and then copies the name.
        /// </summary>
        private string JavaScript_btnForwardToEmailShowHidePanel_OnClick()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function FTEShowHidePanel" + ClientID + "(){");
            m_sb.AppendLine("var pnlctrl = document.getElementById('" + PnlPopupEmail.ClientID + "');");
            m_sb.AppendLine("if (pnlctrl.style.display == 'inline')");
            m_sb.AppendLine("{");
            m_sb.AppendLine("pnlctrl.style.display = 'none';");
            m_sb.AppendLine("}");
            m_sb.AppendLine("else");
            m_sb.AppendLine("{");
            m_sb.AppendLine("pnlctrl.style.display = 'inline';");
            m_sb.AppendLine("}");
            m_sb.AppendLine("}");
            m_sb.AppendLine("</script>");
            _BtnCustomizeForEmail.JavaScript = "FTEShowHidePanel" + ClientID + "()";
            _BtnSave.JavaScript = "FTEShowHidePanel" + ClientID + "();AttachmentSaveBtnClick" + ClientID + "()";
            _BtnCancel.JavaScript = "FTEShowHidePanel" + ClientID + "();";
            return m_sb.ToString();
        }
        /// <summary>
        /// This is the destination version of the email popup toggle, and it wires the matching
        /// three buttons.
        /// </summary>
        private string JavaScript_btnForwardToDestinationShowHidePanel_OnClick()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function btnForwardToDestinationShowHidePanel" + ClientID + "(){");
            m_sb.AppendLine("var pnlctrl = document.getElementById('" + PnlPopupDestination.ClientID + "');");
            m_sb.AppendLine("if (pnlctrl.style.display == 'inline')");
            m_sb.AppendLine("{");
            m_sb.AppendLine("pnlctrl.style.display = 'none';");
            m_sb.AppendLine("}");
            m_sb.AppendLine("else");
            m_sb.AppendLine("{");
            m_sb.AppendLine("pnlctrl.style.display = 'inline';");
            m_sb.AppendLine("}");
            m_sb.AppendLine("}");
            m_sb.AppendLine("</script>");
            _BtnCustomizeForSMB.JavaScript = "btnForwardToDestinationShowHidePanel" + ClientID + "()";
            _BtnFTDSave.JavaScript = "btnForwardToDestinationShowHidePanel" + ClientID + "();FileNameFTBSaveBtnClick" + ClientID + "();";
            _BtnFTDCancel.JavaScript = "btnForwardToDestinationShowHidePanel" + ClientID + "()";
            return m_sb.ToString();
        }
        /// <summary>
        /// Disabling signature Textbox controls
        /// </summary>
        private string ScriptForForwardingRule()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function SignatureCtrl" + ClientID + "()");
            m_sb.AppendLine("{");
            m_sb.AppendLine("var Signate1 = $get('" + _TxtSignature1ForEmail.ControlID + "');");
            m_sb.AppendLine("var Signate2 = $get('" + _TxtSignature2ForEmail.ControlID + "');");
            m_sb.AppendLine("var Signate3 = $get('" + _TxtSignature3ForEmail.ControlID + "');");
            m_sb.AppendLine("if(Signate1.disabled == true)");
            m_sb.AppendLine("{");
            m_sb.AppendLine("Signate2.disabled = true;");
            m_sb.AppendLine("Signate3.disabled = true;");
            m_sb.AppendLine("}");
            m_sb.AppendLine("else {");
            m_sb.AppendLine("Signate2.disabled = false;");
            m_sb.AppendLine("Signate3.disabled = false;");
            m_sb.AppendLine("}");
            m_sb.AppendLine("}");
            m_sb.AppendLine("</script>");
            return m_sb.ToString();
        }

        //Disabling or enabling the Signature1,Signature2,Signature3 textboxes
        private string ResumeSignature()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function ResumeSignature" + ClientID + "(emailval)");
            m_sb.AppendLine("{");
            m_sb.AppendLine("var Signature1 = $get('" + _TxtSignature1ForEmail.ControlID + "');");
            m_sb.AppendLine("var Signature2 = $get('" + _TxtSignature2ForEmail.ControlID + "');");
            m_sb.AppendLine("var Signature3 = $get('" + _TxtSignature3ForEmail.ControlID + "');");
            m_sb.AppendLine("if(emailval.value=='0')");
            m_sb.AppendLine("{");
            m_sb.AppendLine("Signature1.disabled=true;");
            m_sb.AppendLine("Signature2.disabled=true;");
            m_sb.AppendLine("Signature3.disabled=true;");
            m_sb.AppendLine("}");
            if (ModeType == ModeType.DeviceEdit)
            {
                m_sb.AppendLine("else{");
                m_sb.AppendLine("Signature1.disabled=false;");
                m_sb.AppendLine("Signature2.disabled=false;");
                m_sb.AppendLine("Signature3.disabled=false;");
                m_sb.AppendLine("}");
            }
            m_sb.AppendLine("}");
            m_sb.AppendLine("</script>");
            return m_sb.ToString();
        }
        /// <summary>
        /// The emitted code is the same pattern for the SMB selector. It acts on the address, port
        /// and notification address boxes. Enabling them again is emitted only in device edit.
        /// </summary>
        private string SMBchildenabledisable()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function SMBchildenable" + ClientID + "(dDSMBval)");
            m_sb.AppendLine(" {");
            m_sb.AppendLine(" if(dDSMBval.value == '0')");
            m_sb.AppendLine(" {");
            m_sb.AppendLine("document.getElementById('" + _TxtIPv4Address.ClientID + "').disabled = true;");
            m_sb.AppendLine("document.getElementById('" + _TxtPort.ClientID + "').disabled = true;");
            m_sb.AppendLine("document.getElementById('" + _TxtNotificationAddress.ClientID + "').disabled = true;");
            m_sb.AppendLine(" } ");
            if (ModeType == ModeType.DeviceEdit)
            {
                m_sb.AppendLine("else{");
                m_sb.AppendLine("document.getElementById('" + _TxtIPv4Address.ClientID + "').disabled = false;");
                m_sb.AppendLine("document.getElementById('" + _TxtPort.ClientID + "').disabled = false;");
                m_sb.AppendLine("document.getElementById('" + _TxtNotificationAddress.ClientID + "').disabled = false;");
                m_sb.AppendLine("}");
            }
            m_sb.AppendLine("};");
            m_sb.AppendLine("</script>");
            return m_sb.ToString();
        }
        /// <summary>
        /// In modes other than device edit, the emitted function has an empty body.
        /// </summary>
        private string EMailNotificationAddress()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            m_sb.AppendLine("function ToggleNotficationEnabled" + ClientID + "(ChkEmailNotify) {");
            if (ModeType == ModeType.DeviceEdit)
            {
                m_sb.AppendLine(" if(ChkEmailNotify == '0')");
                m_sb.AppendLine(" {");
                m_sb.AppendLine("document.getElementById('" + _TxtNotificationAddress.ClientID + "').disabled = true;");
                m_sb.AppendLine(" } ");
                m_sb.AppendLine("  else{ ");
                m_sb.AppendLine("document.getElementById('" + _TxtNotificationAddress.ClientID + "').disabled = false;");
                m_sb.AppendLine("  } ");
            }
            m_sb.AppendLine("  }");
            m_sb.AppendLine("</script>");
            return m_sb.ToString();
        }
        /// <summary>
        /// Registers the scripts that move the selected list items up.
        /// </summary>
        private void Register_MoveUpScript()
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToEmailUp" + this.ClientID))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<script language='javascript'>");
                sb.AppendLine("function btnForwardToEmailUp" + this.ClientID + "(){");
                sb.AppendLine("var listbox = document.getElementById('" + _FileNameList.ClientID + "');");
                sb.AppendLine("var text, value, selectedIndex, i; i = 0; while (i < listbox.length) {");
                sb.AppendLine("if (listbox.options[i].selected) {");
                sb.AppendLine("selectedIndex = i; if (selectedIndex > 0) {");
                sb.AppendLine("text = listbox.options[selectedIndex].text;");
                sb.AppendLine("value = listbox.options[selectedIndex].value;");
                sb.AppendLine("listbox.options[selectedIndex].value = listbox.options[selectedIndex - 1].value;");
                sb.AppendLine("listbox.options[selectedIndex].text = listbox.options[selectedIndex - 1].text;");
                sb.AppendLine("listbox.options[selectedIndex].setAttribute('title', listbox.options[selectedIndex].text);");
                sb.AppendLine("listbox.options[selectedIndex - 1].value = value;");
                sb.AppendLine("listbox.options[selectedIndex - 1].text = text;");
                sb.AppendLine("listbox.options[selectedIndex - 1].text = text;");
                sb.AppendLine("listbox.options[selectedIndex - 1].setAttribute('title', text);");
                sb.AppendLine("listbox.options[i - 1].selected = true;");
                sb.AppendLine("listbox.options[i].selected = false;");
                sb.AppendLine("} else { break; }");
                sb.AppendLine("} i = i + 1;");
                sb.AppendLine("}");
                sb.AppendLine("}");
                sb.AppendLine("</script>");

                // After moving, the combined name is rebuilt so that it follows the new list
                // order.
                _BtnUp.JavaScript = "btnForwardToEmailUp" + ClientID + "();CombineResults" + ClientID + "()";

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToEmailUp" + ClientID, sb.ToString());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToDestinationUp" + this.ClientID))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<script language='javascript'>");
                sb.AppendLine("function btnForwardToDestinationUp" + this.ClientID + "(){");
                sb.AppendLine("var listbox = document.getElementById('" + _FileNameListFTD.ClientID + "');");
                sb.AppendLine("var text, value, selectedIndex, i; i = 0; while (i < listbox.length) {");
                sb.AppendLine("if (listbox.options[i].selected) {");
                sb.AppendLine("selectedIndex = i; if (selectedIndex > 0) {");
                sb.AppendLine("text = listbox.options[selectedIndex].text;");
                sb.AppendLine("value = listbox.options[selectedIndex].value;");
                sb.AppendLine("listbox.options[selectedIndex].value = listbox.options[selectedIndex - 1].value;");
                sb.AppendLine("listbox.options[selectedIndex].text = listbox.options[selectedIndex - 1].text;");
                sb.AppendLine("listbox.options[selectedIndex].setAttribute('title', listbox.options[selectedIndex].text);");
                sb.AppendLine("listbox.options[selectedIndex - 1].value = value;");
                sb.AppendLine("listbox.options[selectedIndex - 1].text = text;");
                sb.AppendLine("listbox.options[selectedIndex - 1].text = text;");
                sb.AppendLine("listbox.options[selectedIndex - 1].setAttribute('title', text);");
                sb.AppendLine("listbox.options[i - 1].selected = true;");
                sb.AppendLine("listbox.options[i].selected = false;");
                sb.AppendLine("} else { break; }");
                sb.AppendLine("} i = i + 1;");
                sb.AppendLine("}");
                sb.AppendLine("}");
                sb.AppendLine("</script>");

                btnFTDUp.JavaScript = "btnForwardToDestinationUp" + ClientID + "();CombineResultsFTB" + ClientID + "()";

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToDestinationUp" + ClientID, sb.ToString());
            }
        }
        /// <summary>
        /// Registers the scripts that move the selected list items down.
        /// </summary>
        private void Register_MoveDownScript()
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToEmailDown" + this.ClientID))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<script language='javascript'>");
                sb.AppendLine("function btnForwardToEmailDown" + this.ClientID + "() {");
                sb.AppendLine("var text, value, selectedIndex, i;");
                sb.AppendLine("i = document.getElementById('" + _FileNameList.ClientID + "').length - 1;");
                sb.AppendLine("while (i >= 0) {");
                sb.AppendLine("var rightList = document.getElementById('" + _FileNameList.ClientID + "');");
                sb.AppendLine("if (rightList.options[i].selected) {");
                sb.AppendLine("selectedIndex = i; if (selectedIndex < rightList.length - 1) {");
                sb.AppendLine("text = rightList.options[selectedIndex].text; value = rightList.options[selectedIndex].value;");
                sb.AppendLine("rightList.options[selectedIndex].text = rightList.options[selectedIndex + 1].text;");
                sb.AppendLine("rightList.options[selectedIndex].value = rightList.options[selectedIndex + 1].value;");
                sb.AppendLine("rightList.options[selectedIndex].setAttribute('title', rightList.options[selectedIndex].text);");
                sb.AppendLine("rightList.options[selectedIndex + 1].text = text;");
                sb.AppendLine("rightList.options[selectedIndex + 1].value = value;");
                sb.AppendLine("rightList.options[selectedIndex + 1].setAttribute('title', text);");
                sb.AppendLine("rightList.options[selectedIndex + 1].selected = true;");
                sb.AppendLine("rightList.options[selectedIndex].selected = false;");
                sb.AppendLine("} else { break; }");
                sb.AppendLine("} i = i - 1;");
                sb.AppendLine("}");
                sb.AppendLine("}");
                sb.AppendLine("</script>");
                _BtnDown.JavaScript = "btnForwardToEmailDown" + ClientID + "();CombineResults" + ClientID + "()";
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToEmailDown" + ClientID, sb.ToString());
            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("btnForwardToDestinationDown" + this.ClientID))
            {

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<script language='javascript'>");
                sb.AppendLine("function btnForwardToDestinationDown" + this.ClientID + "() {");
                sb.AppendLine("var text, value, selectedIndex, i;");
                sb.AppendLine("i = document.getElementById('" + _FileNameListFTD.ClientID + "').length - 1;");
                sb.AppendLine("while (i >= 0) {");
                sb.AppendLine("var rightList = document.getElementById('" + _FileNameListFTD.ClientID + "');");
                sb.AppendLine("if (rightList.options[i].selected) {");
                sb.AppendLine("selectedIndex = i; if (selectedIndex < rightList.length - 1) {");
                sb.AppendLine("text = rightList.options[selectedIndex].text; value = rightList.options[selectedIndex].value;");
                sb.AppendLine("rightList.options[selectedIndex].text = rightList.options[selectedIndex + 1].text;");
                sb.AppendLine("rightList.options[selectedIndex].value = rightList.options[selectedIndex + 1].value;");
                sb.AppendLine("rightList.options[selectedIndex].setAttribute('title', rightList.options[selectedIndex].text);");
                sb.AppendLine("rightList.options[selectedIndex + 1].text = text;");
                sb.AppendLine("rightList.options[selectedIndex + 1].value = value;");
                sb.AppendLine("rightList.options[selectedIndex + 1].setAttribute('title', text);");
                sb.AppendLine("rightList.options[selectedIndex + 1].selected = true;");
                sb.AppendLine("rightList.options[selectedIndex].selected = false;");
                sb.AppendLine("} else { break; }");
                sb.AppendLine("} i = i - 1;");
                sb.AppendLine("}");
                sb.AppendLine("}");
                sb.AppendLine("</script>");
                btnFTDDown.JavaScript = "btnForwardToDestinationDown" + ClientID + "();CombineResultsFTB" + ClientID + "();";
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "btnForwardToDestinationDown" + ClientID, sb.ToString());
            }
        }
        /// <summary>
        /// For Disabling the child ctrls if the Ip address or hostname are not supported (only in ContextConfigSetApplyPage)
        /// These are not disabled in device properties context.
        /// </summary>
        private void Ipv4ChildCtrlEnableDisable()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxForwardingRule = GetCurrentRule();

            if (ModeType == ModeType.ConfigSetEdit)
            {
                if (!faxForwardingRule.IPv4AddressorHostNameEnabled)
                {
                    _TxtIPv4Address.Attributes.Add("disabled", "disabled");
                    _TxtPort.Attributes.Add("disabled", "disabled");
                }
            }
        }
        /// <summary>
        /// For getting the current forwarding rule 
        /// </summary>
        /// <returns></returns>
        private Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule GetCurrentRule()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxForwardingRule = null;
            switch (ServerIndex)
            {
                case 1:
                    faxForwardingRule = SmartConfigSet.SmartScanService.EmbeddedFax.FaxForwardingRule1;
                    break;
                case 2:
                    faxForwardingRule = SmartConfigSet.SmartScanService.EmbeddedFax.FaxForwardingRule2;
                    break;
                case 3:
                    faxForwardingRule = SmartConfigSet.SmartScanService.EmbeddedFax.FaxForwardingRule3;
                    break;
                case 4:
                    faxForwardingRule = SmartConfigSet.SmartScanService.EmbeddedFax.FaxForwardingRule4;
                    break;
                case 5:
                    faxForwardingRule = SmartConfigSet.SmartScanService.EmbeddedFax.FaxForwardingRule5;
                    break;
            }
            return faxForwardingRule;
        }
        /// <summary>
        /// Used for doing server side validations
        /// </summary>
        /// <param name="source">customvalidator</param>
        /// <param name="args">customvalidator</param>
        private void _Customvalidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Rules are checked only for the forwarding modes that are turned on. The rule name is
            // required by either mode.
            if (_DdForwardtoEmailEnabled.BoolValue)
            {
                _TxtRuleName.ShowError = _TxtRuleName.Value.Length == 0;
                if (_TxtRuleName.ShowError)
                {
                    _TxtRuleName._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtRuleName._CustomValidator).IsValid = false;
                }


                // At least one of the five recipient addresses must be filled in. The error is
                // always shown on the first address.
                if ((_TxtAddress1ForEmail.Value.Length == 0)
                    && (_TxtAddress2ForEmail.Value.Length == 0)
                    && (_TxtAddress3ForEmail.Value.Length == 0)
                    && (_TxtAddress4ForEmail.Value.Length == 0)
                    && (_TxtAddress5ForEmail.Value.Length == 0))
                {
                    _TxtAddress1ForEmail.ShowError = true;
                    if (_TxtAddress1ForEmail.ShowError)
                    {
                        _TxtAddress1ForEmail._CustomValidator.Text = getString("SDE_MIN1_VALID_EMAIL");
                        ((BaseValidator)_TxtAddress1ForEmail._CustomValidator).IsValid = false;
                    }
                }


                _TxtFromAddress.ShowError = _TxtFromAddress.Value.Length == 0;
                if (_TxtFromAddress.ShowError)
                {
                    _TxtFromAddress._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtFromAddress._CustomValidator).IsValid = false;
                }


                _TxtFromName.ShowError = _TxtFromName.Value.Length == 0;
                if (_TxtFromName.ShowError)
                {
                    _TxtFromName._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtFromName._CustomValidator).IsValid = false;
                }
                List<ConfigSetItemCtrl> emails = new List<ConfigSetItemCtrl>();
                emails.Add(_TxtAddress1ForEmail);
                emails.Add(_TxtAddress2ForEmail);
                emails.Add(_TxtAddress3ForEmail);
                emails.Add(_TxtAddress4ForEmail);
                emails.Add(_TxtAddress5ForEmail);
                emails.Add(_TxtFromAddress);

                // Only enabled, non-empty addresses are checked for format. Empty ones are left to
                // the required checks above.
                for (int i = 0; i < emails.Count; i++)
                {
                    ConfigSetItemCtrl cfg = emails[i];
                    if (cfg.IsEnabled)
                    {
                        cfg.ShowError = cfg.Value.Length > 0 && !ValidateEMailAddress(cfg.Value);
                        if (cfg.ShowError)
                        {
                            cfg._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS4");
                            ((BaseValidator)cfg._CustomValidator).IsValid = false;
                        }
                    }

                }
            }


            if (_DdForwardSMBProtocolEnabled.BoolValue)
            {
                _TxtRuleName.ShowError = _TxtRuleName.Value.Length == 0;
                if (_TxtRuleName.ShowError)
                {
                    _TxtRuleName._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtRuleName._CustomValidator).IsValid = false;
                }


                _TxtShare.ShowError = _TxtShare.Value.Length == 0;
                if (_TxtShare.ShowError)
                {
                    _TxtShare._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtShare._CustomValidator).IsValid = false;
                }


                _TxtDocumentPath.ShowError = _TxtDocumentPath.Value.Length == 0;
                if (_TxtDocumentPath.ShowError)
                {
                    _TxtDocumentPath._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtDocumentPath._CustomValidator).IsValid = false;
                }


                _TxtLoginName.ShowError = _TxtLoginName.Value.Length == 0;
                if (_TxtLoginName.ShowError)
                {
                    _TxtLoginName._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_TxtLoginName._CustomValidator).IsValid = false;
                }

                // This checks the raw text box and not a config item, so the error is shown
                // through the separate _ShowErrorMsg holder.
                _ShowErrorMsg.ShowError = _DdIPv4AddressOrHostName.IsEnabled && _TxtIPv4Address.Text.Trim().Length == 0;
                if (_ShowErrorMsg.ShowError)
                {
                    _ShowErrorMsg._CustomValidator.Text = getString("SDE_REQUIRED");
                    ((BaseValidator)_ShowErrorMsg._CustomValidator).IsValid = false;
                }
                else
                {
                    // The address format is checked only when value "1" is selected, which is the
                    // IPv4 entry added in OnInit. Host names only have to be non-empty.
                    if (_DdIPv4AddressOrHostName.IsEnabled && _TxtIPv4Address.Text.Trim().Length != 0 && (int.Parse(_DdIPv4AddressOrHostName.Value) == 1))
                    {
                        _ShowErrorMsg.ShowError = !Obrefen.Net.Utilities.AddressUtil.IsIpAddressValid(_TxtIPv4Address.Text);
                        if (_ShowErrorMsg.ShowError)
                        {
                            _ShowErrorMsg._CustomValidator.Text = getString("SDE_INVALID_IP_ADDRESS");
                            ((BaseValidator)_ShowErrorMsg._CustomValidator).IsValid = false;
                        }
                    }
                }

            }

        }
        /// <summary>
        /// This function is to clear hostname textbox or IPv4 textbox
        /// </summary>
        /// <returns></returns>
        private string HostNameIPV4Clear()
        {
            m_sb.Length = 0;
            m_sb.AppendLine("<script language='javascript'>");
            // Emits the handler for the address type selector. Changing the type clears both the
            // address box and the port box.
            m_sb.Append("function IPV4AddressHost" + this.ClientID + "()");
            m_sb.AppendLine(" {");
            m_sb.AppendLine("$get('" + _TxtIPv4Address.ClientID + "').value='';");
            m_sb.AppendLine("$get('" + _TxtPort.ClientID + "').value='';");
            m_sb.AppendLine(" }");
            m_sb.AppendLine("</script>");
            return m_sb.ToString();
        }

        /// <summary>
        /// Sets the apply results and reports whether any errors occurred.
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.EmbeddedFax.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
