using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
  public class Devices_ConfigSets_Protocol_ExternalServer_SmtpCtrl : CWWConfigSetBaseCtrl
  {
    public BoundBox boxSMTP;
    protected BoundBox_Head BoundBox_Head11;
    protected TestConnectionCtrl TestCtrl;
    protected BoundBox_Body BoundBox_Body11;
    protected Table tblSMTP;
    protected BoundBox BoundBox1;
    protected BoundBox_Head BoundBox_Head1;
    protected BoundBox_Body BoundBox_Body1;
    protected Table RequiredTable;
    protected ConfigSetItemCtrl _DynamicSMTPEnabled;
    protected ConfigSetItemCtrl _dynamicSMTPHelp;
    protected ConfigSetItemCtrl _TxtDNSName;
    protected ConfigSetItemCtrl _TxtSMTPPort;
    protected ConfigSetItemCtrl _DdSMTPUserJobsLoginCredentials;
    protected ConfigSetItemCtrl _DdSMTPUserJobsKerberosApplied;
    protected ConfigSetItemCtrl _DdSMTPUserJobsKerberosAppliedHelp;
    protected ConfigSetItemCtrl _DdSMTPSystemJobsLoginCredentials;
    protected ConfigSetItemCtrl _TxtLogin;
    protected ConfigSetItemCtrl _TxtCodeword;
    protected ConfigSetItemCtrl _TxtFromEmail;
    protected BoundBox BoundBox2;
    protected BoundBox_Head BoundBox_Head2;
    protected BoundBox_Body BoundBox_Body2;
    protected Table OptionalTable;
    protected ConfigSetItemCtrl _TxtMaxMessageSize;
    protected ConfigSetItemCtrl _TxtMaxAttachmentSize;
    protected ConfigSetItemCtrl _TxtNumOfFragments;
    protected ConfigSetItemCtrl _DdEmailJobSplitting;
    protected ConfigSetItemCtrl _DdConnectionEncryption;
    protected ConfigSetItemCtrl _DdConnectionEncryptionHelp;
    private CustomValidator _Customvalidator = new CustomValidator();

    private bool _SMTPDisabledService;

    public bool SMTPDisabledServiceValue
    {
      set { _SMTPDisabledService = value; }
      get { return _SMTPDisabledService; }
    }

    protected override void OnInit(EventArgs e)
    {
      // The validator is added to this control's tree before base.OnInit so that it takes part in
      // page validation on postback.
      _Customvalidator.ServerValidate += new ServerValidateEventHandler(_Customvalidator_ServerValidate);
      this.Controls.Add(_Customvalidator);
      base.OnInit(e);

      // Set the help for help control
      var dynamicSMTPHelp = new CWWTextBox
      {
        Text = getString("SDE_WHEN_DYNAMIC_SMTP"),
        IsDisplayMode = true,
      };
      _dynamicSMTPHelp.AddCtrlToCustomControl(dynamicSMTPHelp);

      // Device properties is a display mode with no tab strip to link to, so the page name is
      // added to the help text instead of a hyperlink.
      if (ModeType == ModeType.DeviceProperties)
      {
        dynamicSMTPHelp.Text = getString("SDE_WHEN_DYNAMIC_SMTP") + " " + getString("SDE_IP_NETWORK_PAGE");
      }
      else
      {
        StyledHyperLink ipnetworkpage = new StyledHyperLink(getString("SDE_IP_NETWORK_PAGE"), "TabNavIPNetwork")
        {
          Action = ButtonAction.None
        };
        // Four Parent hops reach the container that holds the tab strip, so moving this control to
        // a different nesting depth means changing this count. If the tab is not found, the link
        // is still added, just without a click script.
        Control ctrl = Parent.Parent.Parent.Parent.NamingContainer.FindControl("TabNavIPNetwork");
        if (ctrl != null && ctrl is TabNav_SubTab)
        {
          // The help link activates the IP network tab through that tab's own client-side click
          // script rather than by navigating to a new page.
          ipnetworkpage.JavaScript = (ctrl as TabNav_SubTab).JavaScript_doClick();
        }
        _dynamicSMTPHelp.AddCtrlToCustomControl(ipnetworkpage);
      }

      // When dynamic SMTP is "1", the server name and port are disabled, because a dynamically
      // found server would replace what is typed here.
      _DynamicSMTPEnabled.ControlTestValue = "1";
      _DynamicSMTPEnabled.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
      _DynamicSMTPEnabled.DependChildCtrls.Add(_TxtDNSName);
      _DynamicSMTPEnabled.DependChildCtrls.Add(_TxtSMTPPort);

      _DdEmailJobSplitting.AddItem(new ListItem("SDE_PAGE_BOUNDARY_MAIL", "method=imgbdry"), true);
      _DdEmailJobSplitting.AddItem(new ListItem("SDE_AUTOMATIC_BOUNDARY_REQUIRES", "method=msgpart"), true);

      // The list item values are the integer codes that GetValues parses with int.Parse, so every
      // value here has to stay a valid integer string.
      _DdSMTPSystemJobsLoginCredentials.AddItem(new ListItem("SDE_NONE", 0.ToString()), true);
      _DdSMTPSystemJobsLoginCredentials.AddItem(new ListItem("SDE_SYSTEM", 2.ToString()), true);

      _DdSMTPUserJobsLoginCredentials.AddItem(new ListItem("SDE_NONE", 0.ToString()), true);
      _DdSMTPUserJobsLoginCredentials.AddItem(new ListItem("SDE_SYSTEM", 2.ToString()), true);
      _DdSMTPUserJobsLoginCredentials.AddItem(new ListItem("SDE_LOGGEDIN_USER", 1.ToString()), true);
      _DdSMTPUserJobsLoginCredentials.AddItem(new ListItem("SDE_PROMPT_USER_INTERFACE", 3.ToString()), true);
      // The Kerberos choice and its help are shown only when user jobs log in as the logged-in
      // user ("1"); any other credential choice hides them.
      _DdSMTPUserJobsLoginCredentials.ControlTestValue = 1.ToString();
      _DdSMTPUserJobsLoginCredentials.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
      _DdSMTPUserJobsLoginCredentials.DependChildCtrls.Add(_DdSMTPUserJobsKerberosApplied);
      _DdSMTPUserJobsLoginCredentials.DependChildCtrls.Add(_DdSMTPUserJobsKerberosAppliedHelp);

      // Note the inverted mapping: "never" is stored as 1 and "always" as 0. GetValues parses
      // these strings straight into UserJobsKerberosAppliedValue, so the pairs must not be
      // swapped.
      _DdSMTPUserJobsKerberosApplied.AddItem(new ListItem("SDE_NEVER", 1.ToString()), true);
      _DdSMTPUserJobsKerberosApplied.AddItem(new ListItem("SDE_ALWAYS", 0.ToString()), true);

      _DdConnectionEncryption.AddItem(new ListItem("SDE_NO_ENCRYPTION", 0.ToString()), true);
      _DdConnectionEncryption.AddItem(new ListItem("SDE_STARTTLS_IF_AVAILABLE", 1.ToString()), true);
      _DdConnectionEncryption.AddItem(new ListItem("SDE_STARTTLS", 2.ToString()), true);
      _DdConnectionEncryption.AddItem(new ListItem("SDE_SSLTLS_SMTPS", 3.ToString()), true);

      // Set the help for help control
      var UseKerberosTickets = new CWWTextBox
      {
        Text = getString("SDE_USE_KERBEROS_TICKETS1"),
        IsDisplayMode = true,
      };
      _DdSMTPUserJobsKerberosAppliedHelp.AddCtrlToCustomControl(UseKerberosTickets);

      if (ModeType == ModeType.DeviceProperties)
      {
        UseKerberosTickets.Text = getString("SDE_USE_KERBEROS_TICKETS1") + " " + getString("SDE_AUTHENTICATION_PAGE");
      }
      else
      {
        StyledHyperLink authorizationPage = new StyledHyperLink(getString("SDE_AUTHENTICATION_PAGE"), "AuthenticationTab")
        {
          Action = ButtonAction.None
        };
        // This lookup climbs five Parent hops, one more than the IP network lookup, because the
        // authentication tab sits one level further out.
        Control ctrl = Parent.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AuthenticationTab");
        if (ctrl != null && ctrl is TabNav_SubTab)
        {
          authorizationPage.JavaScript = (ctrl as TabNav_SubTab).JavaScript_doClick();
        }

        _DdSMTPUserJobsKerberosAppliedHelp.AddCtrlToCustomControl(authorizationPage);
      }

      // Set the help for encryption help control
      var encryptionMechanismHelp = new CWWTextBox
      {
        Text =  getString("SDE_ENCRYPTION_MECHANISM_USED"),
        IsDisplayMode = true,
      };
      _DdConnectionEncryptionHelp.AddCtrlToCustomControl(encryptionMechanismHelp);
    }

    /// <summary>
    /// The sender address is checked only when it is editable and differs from the stored value. An
    /// unchanged stored address is accepted even if it would fail the check.
    /// </summary>
    void _Customvalidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (_TxtFromEmail.IsEnabled && _TxtFromEmail.Value != SmartConfigSet.SmartProtocol.EmailServer.SMTPFromEmailAddressValue)
      {
        // ShowError is reset on every validation run, so an earlier error clears once a valid
        // address is entered.
        _TxtFromEmail.ShowError = !ValidateEMailAddress(_TxtFromEmail.Value);
        if (_TxtFromEmail.ShowError)
        {
          _TxtFromEmail._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS4");
          _TxtFromEmail._CustomValidator.IsValid = false;
        }
      }
    }

    protected override void OnPreRender(EventArgs e)
    {
      // The "not tested" notice is set on every render, so a past connection test result does not
      // carry over to the next request.
      genErrorText(getString("SDE_NOT_TESTED"), IconType.NeedAttention);
      if (ModeType == ModeType.DeviceProperties)
      {
        _TxtMaxMessageSize.ControlHint = "KB";
        _TxtMaxAttachmentSize.ControlHint = "KB";
        BoundBox_Head1.Visible = false;
        BoundBox_Head2.Visible = false;
      }
      
      // The test control reads the live field values by control ID, so these IDs must be set
      // before rendering so that the test uses unsaved input.
      TestCtrl.ServerCtrlID = _TxtDNSName.ControlID;
      TestCtrl.PortCtrlID = _TxtSMTPPort.ControlID;
      TestCtrl.LoginCtrlID = _TxtLogin.ControlID;
      TestCtrl.PassCtrlID = _TxtCodeword.ControlID;
      TestCtrl.VerPassCtrlID = _TxtCodeword.VerifyPasswordControlID;

      base.OnPreRender(e);
    }

    /// <summary>
    /// SetValues copies the stored settings into the fields. Each IsEnabled flag decides whether a
    /// field can be edited for this device or config set.
    /// </summary>
    public override void SetValues()
    {
      _TxtDNSName.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPDNSNameEnabled;
      _TxtDNSName.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPDNSNameValue;
      _TxtSMTPPort.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPPortEnabled;
      _TxtSMTPPort.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPPortValue.ToString();

      _DdSMTPSystemJobsLoginCredentials.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPSystemJobsLoginCredentialsEnabled;
      _DdSMTPSystemJobsLoginCredentials.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPSystemJobsLoginCredentialsValue.ToString();

      _TxtLogin.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPLoginNameEnabled;
      _TxtLogin.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPLoginNameValue;
      // The password is enabled by the Enabled flag when editing a config set, and by device
      // support when editing a device. In any other mode it keeps its default state.
      if (ModeType == ModeType.ConfigSetEdit)
      {
        _TxtCodeword.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPCodewordEnabled;
      }
      else if (ModeType == ModeType.DeviceEdit)
      {
        _TxtCodeword.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPCodewordSupported;
      }
      _TxtCodeword.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPCodewordValue;

      _TxtFromEmail.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPFromEmailAddressEnabled;
      _TxtFromEmail.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPFromEmailAddressValue;

      _TxtMaxMessageSize.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxMessageSizeEnabled;
      _TxtMaxMessageSize.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxMessageSizeValue.ToString();
      _TxtMaxAttachmentSize.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxAttachmentSizeEnabled;
      _TxtMaxAttachmentSize.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxAttachmentSizeValue.ToString();
      _TxtNumOfFragments.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPNumberOfFragmentsEnabled;
      _TxtNumOfFragments.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPNumberOfFragmentsValue.ToString();

      _DdEmailJobSplitting.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPJobSplittingBoundaryEnabled;
      _DdEmailJobSplitting.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPJobSplittingBoundaryValue;

      _DynamicSMTPEnabled.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.DynamicSMTPEnabled;
      _DynamicSMTPEnabled.BoolValue = SmartConfigSet.SmartProtocol.EmailServer.DynamicSMTPEnabledValue;

      _DdSMTPUserJobsLoginCredentials.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedEnabled;
      _DdSMTPUserJobsLoginCredentials.Value = SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedValue.ToString();

      _DdSMTPUserJobsKerberosApplied.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.UserJobsKerberosAppliedEnabled;
      _DdSMTPUserJobsKerberosApplied.Value = SmartConfigSet.SmartProtocol.EmailServer.UserJobsKerberosAppliedValue.ToString();

      _DdConnectionEncryption.IsEnabled = SmartConfigSet.SmartProtocol.EmailServer.SMTPConnectionEncryptionEnabled;
      _DdConnectionEncryption.Value = SmartConfigSet.SmartProtocol.EmailServer.SMTPConnectionEncryptionValue.ToString();

      // When editing a config set, both help texts are always visible. In other modes each one is
      // shown only when its setting can be edited.
      if (ModeType != ModeType.ConfigSetEdit)
      {
        _dynamicSMTPHelp.Visible = _DynamicSMTPEnabled.IsEnabled;
        _DdSMTPUserJobsKerberosAppliedHelp.Visible = _DdSMTPUserJobsKerberosApplied.IsEnabled;
      }

      if (ModeType == ModeType.DeviceEdit)
      {
        // The connection test needs server, port, login and password, so on device edit it is
        // offered only when all four can be edited.
        TestCtrl.Visible = (_TxtDNSName.IsEnabled && _TxtSMTPPort.IsEnabled && _TxtLogin.IsEnabled && _TxtCodeword.IsEnabled);
      }

      // The true flag records these values as the baseline before editing. GetValues records them
      // again without the flag, so that changes can be summarised.
      AddToSummaryCollection(_TxtDNSName, true);
      AddToSummaryCollection(_TxtSMTPPort, true);
      AddToSummaryCollection(_DdSMTPSystemJobsLoginCredentials, true);
      AddToSummaryCollection(_TxtLogin, true);
      AddToSummaryCollection(_TxtCodeword, true);
      AddToSummaryCollection(_TxtFromEmail, true);
      AddToSummaryCollection(_TxtMaxMessageSize, true);
      AddToSummaryCollection(_TxtMaxAttachmentSize, true);
      AddToSummaryCollection(_TxtNumOfFragments, true);
      AddToSummaryCollection(_DdEmailJobSplitting, true);
      AddToSummaryCollection(_DynamicSMTPEnabled, true);
      AddToSummaryCollection(_DdSMTPUserJobsLoginCredentials, true);
      AddToSummaryCollection(_DdSMTPUserJobsKerberosApplied, true);
      AddToSummaryCollection(_DdConnectionEncryption, true);

      base.SetValues();
    }

    /// <summary>
    /// GetValues writes the field values back into the config set. The summary entries must be
    /// recorded first so that they reflect the submitted input.
    /// </summary>
    public override void GetValues()
    {
      AddToSummaryCollection(_TxtDNSName);
      AddToSummaryCollection(_TxtSMTPPort);
      AddToSummaryCollection(_DdSMTPSystemJobsLoginCredentials);
      AddToSummaryCollection(_TxtLogin);
      AddToSummaryCollection(_TxtCodeword);
      AddToSummaryCollection(_TxtFromEmail);
      AddToSummaryCollection(_TxtMaxMessageSize);
      AddToSummaryCollection(_TxtMaxAttachmentSize);
      AddToSummaryCollection(_TxtNumOfFragments);
      AddToSummaryCollection(_DdEmailJobSplitting);
      AddToSummaryCollection(_DynamicSMTPEnabled);
      AddToSummaryCollection(_DdSMTPUserJobsLoginCredentials);
      AddToSummaryCollection(_DdSMTPUserJobsKerberosApplied);
      AddToSummaryCollection(_DdConnectionEncryption);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPDNSNameEnabled = _TxtDNSName.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPDNSNameValue = _TxtDNSName.Value;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPPortEnabled = _TxtSMTPPort.IsEnabled;
      // Parse throws on empty or non-numeric text. These fields are expected to hold integer
      // strings, either from SetValues or from the list item values.
      SmartConfigSet.SmartProtocol.EmailServer.SMTPPortValue = Int32.Parse(_TxtSMTPPort.Value);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPSystemJobsLoginCredentialsEnabled = _DdSMTPSystemJobsLoginCredentials.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPSystemJobsLoginCredentialsValue = int.Parse(_DdSMTPSystemJobsLoginCredentials.Value);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPLoginNameEnabled =  _TxtLogin.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPLoginNameValue =  _TxtLogin.Value;

      SmartConfigSet.SmartProtocol.EmailServer.SMTPCodewordEnabled = _TxtCodeword.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPCodewordValue =  _TxtCodeword.Value;

      SmartConfigSet.SmartProtocol.EmailServer.SMTPFromEmailAddressEnabled = _TxtFromEmail.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPFromEmailAddressValue = _TxtFromEmail.Value;

      SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxMessageSizeEnabled = _TxtMaxMessageSize.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxMessageSizeValue = int.Parse(_TxtMaxMessageSize.Value);
      SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxAttachmentSizeEnabled = _TxtMaxAttachmentSize.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPMaxAttachmentSizeValue = int.Parse(_TxtMaxAttachmentSize.Value);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPNumberOfFragmentsEnabled = _TxtNumOfFragments.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPNumberOfFragmentsValue = int.Parse(_TxtNumOfFragments.Value);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPJobSplittingBoundaryEnabled = _DdEmailJobSplitting.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPJobSplittingBoundaryValue = _DdEmailJobSplitting.Value;

      SmartConfigSet.SmartProtocol.EmailServer.DynamicSMTPEnabled = _DynamicSMTPEnabled.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.DynamicSMTPEnabledValue = _DynamicSMTPEnabled.BoolValue;

      SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedEnabled = _DdSMTPUserJobsLoginCredentials.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedValue = int.Parse(_DdSMTPUserJobsLoginCredentials.Value);

      SmartConfigSet.SmartProtocol.EmailServer.UserJobsKerberosAppliedEnabled = _DdSMTPUserJobsKerberosApplied.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.UserJobsKerberosAppliedValue = int.Parse(_DdSMTPUserJobsKerberosApplied.Value);

      SmartConfigSet.SmartProtocol.EmailServer.SMTPConnectionEncryptionEnabled = _DdConnectionEncryption.IsEnabled;
      SmartConfigSet.SmartProtocol.EmailServer.SMTPConnectionEncryptionValue = int.Parse(_DdConnectionEncryption.Value);

      base.GetValues();
    }

    /// <summary>
    /// The apply results are loaded before the base check so that errors from the last apply count
    /// toward HasErrors.
    /// </summary>
    public override bool HasErrors()
    {
      SetResults(SmartConfigSet.SmartProtocol.ExternalServer.ConfigSetApplyResult);
      return base.HasErrors();
    }
  }
}
