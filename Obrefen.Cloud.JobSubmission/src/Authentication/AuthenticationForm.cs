namespace Obrefen.Cloud.JobSubmission.Authentication {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Text.RegularExpressions;
  using System.Threading.Tasks;
  using System.Windows.Forms;
  using Microsoft.IdentityModel.Clients.ActiveDirectory;
  using Obrefen.Cloud.CommonVPClient;
  using Obrefen.Cloud.CommonVPClient.Authentication;
  using Obrefen.Cloud.CommonVPClient.Business;
  using Obrefen.Cloud.CommonVPClient.Capi;
  using Obrefen.Cloud.CommonVPClient.XmlFile;
  using Obrefen.CloudPrint.CloudPrintAgentUI.Utilities;
  using Obrefen.Logging.Core;

  public class AuthenticationForm : Form, IAuthenticationForm
  {
    private const int X_COORD = 15;
    private const int Y_COORD = 42;
    private const int OFFSET_HEIGHT = 29;

    private Obrefen.Cloud.CommonVPClient.Capi.AuthenticationResponse _authenticationResponse;
    private string _serviceBaseUrl;
    private Guid _applicationId;
    private readonly ConfigureFile _configFile;
    private readonly PdlParserSettingsFile _settingsFile;
    private CompanyLookup _companyLookup;
    private LdapDefaults _ldapDomain;

    private string _authenticationToken;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnSubmit;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
    private System.Windows.Forms.Panel panelAppName;
    private System.Windows.Forms.Label lblAppName;
    private System.Windows.Forms.Panel pnlLogin;
    private System.Windows.Forms.Label faultlabel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Label lblLoader;
    private System.Windows.Forms.PictureBox imgProgress;
    private System.Windows.Forms.Label lblLogin;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelObrefenLogo;

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

    /// <summary>
    /// Property to get or set login details
    /// </summary>
    public string CachedLogin { get; set; }

    /// <summary>
    /// Property to get authentication token
    /// </summary>
    public string AuthenticationToken
    {
      get
      {
        return _authenticationToken;
      }
    }

    public AuthenticationForm(string serviceBaseUrl, Guid applicationId)
    {
      this.InitializeComponent();
      this.Localization();
      CultureUIDesign.SetCultureUIDesign(this);
      this._serviceBaseUrl = serviceBaseUrl;
      this._applicationId = applicationId;
      this.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_OBREFEN_WORKPLACE_CLOUD8;
      // Enter in any field triggers submit.
      this.AcceptButton = this.btnSubmit;
      this._configFile = new ConfigureFile(PathUtils.CommonAppDataPath);
      _settingsFile = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);

      this.Shown += AuthenticationForm_Shown;
    }

    /// <summary>
    /// If there is a auth flow that was initiated by company code/domain, then automatically attempt login with that flow. 
    /// </summary>
    /// <param name="e">Override base event to perform a ShowDialog after the dialog is loaded</param>
    protected override async void OnShown(EventArgs e)
    {
      // base.OnShown raises Shown, so AuthenticationForm_Shown has loaded _ldapDomain before the
      // SSO attempt builds any fields.
      base.OnShown(e);
      FocusFirstInput();
      // This is async void, so nothing can catch for it; AttemptSSOInitiatedLogin catches every
      // exception itself.
      await AttemptSSOInitiatedLogin();
    }

    private void FocusFirstInput()
    {
      this.RunOnUIThread(() =>
      {
        // Takes the first TextBox in the table's control order, which is the order the fields were
        // built.
        foreach (Control c in this.tableLayoutPanel.Controls)
        {
          if (c is TextBox)
          {
            c.Focus();
            break;
          }
        }
      });
    }

    /// <summary>
    /// Only domain and company code (SSO) initiated login should be attempted this.  All else configuration should be ignored.
    /// </summary>
    private async Task AttemptSSOInitiatedLogin()
    {
      try
      {
        // Read on every show, so a change to the settings file applies the next time the form
        // appears.
        LoadCompanyLookup();

        // Perform submit
        if (!string.IsNullOrWhiteSpace(_companyLookup?.CompanyCode) || !string.IsNullOrWhiteSpace(_companyLookup?.Domain))
        {
          // Runs only when the settings file names a company code or domain, and passes
          // isInteractive as false.
          await SubmitToGenesisAsync(isInteractive: false);
        }
      }
      catch (Exception ex)
      {
        Logger.LogExceptionSource("UserAuthentication", ex, "Failed to attempt SOO initiated authentication");
        // Error should be logged, but don't display error (only continue with standard log in form).  If this is an EAT account, but the k/v string is wrong or connection issue, Genesis will display error.
        _companyLookup = null;
      }
    }

    private void LoadCompanyLookup()
    {
      //read settings from JSON file and if it cannot be read, then default to null
      try
      {
        PdlParserSettings companyLookupCreds = _settingsFile.TryRead(true);
        _companyLookup = companyLookupCreds?.CompanyLookup;
      }
      catch (Exception ex)
      {
        // On failure _companyLookup keeps its previous value.
        Logger.LogExceptionSource("UserAuthentication", ex, "Failed to get configured company lookup");
      }
    }

    private void AuthenticationForm_Shown(object sender, EventArgs e)
    {
      _ldapDomain = this.GetLdapDefaults();
      this.Activate();
      // Turning TopMost on and then off raises the dialog above other windows once without pinning
      // it there.
      this.TopMost = true;
      this.TopMost = false;
    }

    private void Localization()
    {
      this.btnSubmit.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_CONTINUE;
      this.btnCancel.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_CANCEL;
      this.pnlLogin.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_LOGINX;
      this.lblAppName.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_OBREFEN_WORKPLACE_CLOUD8;
    }

    protected override void OnLoad(System.EventArgs e)
    {
      // The form is positioned before base.OnLoad raises Load.
      this.PlaceLowerRight();

      base.OnLoad(e);
    }

    private void PlaceLowerRight()
    {
      const int offset = 10;  // arbitrary content offset

      // Position the form at the bottom right
      Screen screen = Screen.PrimaryScreen;

      // Uses the primary screen's working area. For example, a right edge of 1920 and a Width of
      // 800 give a Left of 1110, leaving 10 pixels to the edge.
      this.Left = screen.WorkingArea.Right - (this.Width + offset);
      this.Top = screen.WorkingArea.Bottom - (this.Height + offset);

      // Reset the location of the main panel
      this.tableLayoutPanel.Location = new Point(X_COORD, Y_COORD);
    }

    /// <summary>
    /// Attempts to log the user out of SSO if the user is logged in via one.
    /// </summary>
    public void Logout()
    {
      if (string.IsNullOrWhiteSpace(CachedLogin))
      {
        return;
      }

      // Looks the cached email up again to learn which provider to sign out of.
      var loginAttempt = new GenesisAuthentication(_serviceBaseUrl, _applicationId).EmailLookup(CachedLogin);
      if (loginAttempt != null)
      {
        var auth = OAuthFactory.Create(loginAttempt);
        if (auth != null)
        {
          auth.SignOut();
        }
      }
      else
      {
        Logger.LogInfoSource("UserLogout", "Skipped logout because Genesis didn't return a valid user authentication resp.");
      }
    }

    /// <summary>
    /// Event handler for the "continue" form button press. This will call the method which handles traversing the authentication process.
    /// </summary>
    /// <param name="sender">Button as sender object.</param>
    /// <param name="e">EventArgs corresponding with the form button click event.</param>
    private async void btnSubmit_Click(object sender, EventArgs e)
    {
      // collect user inputs at first,
      // if user clicks continue button again
      // it should use the changed input
      this.CollectUserInput();

      // Runs after the inputs are collected and before validation, so old errors disappear while
      // new validation errors stay visible.
      this.ClearStatus();
      // SSO-initiated submits skip field validation, because the company code or domain comes from
      // the settings file.
      if (this.IsSSOInitiatedAuth() || this.ValidateUserInput())
      {
        await SubmitToGenesisAsync(isInteractive: true);
      }
    }

    /// <summary>
    /// Send data to Genesis as part of the auth flow
    /// </summary>
    /// <param name="isInteractive">Indicates if the call was made by the user interactve adding MSAD UI params</param>
    private async Task SubmitToGenesisAsync(bool isInteractive)
    {
      try
      {
        // Hides the inputs and disables both buttons until ShowError, ClearStatus or a rebuild
        // turns them back on.
        this.ShowPleaseWait();
        var authentication = new GenesisAuthentication(_serviceBaseUrl, _applicationId);

        // Branch order matters. A company code wins over a domain, and both win over whatever
        // state _authenticationResponse holds. The first matching branch replaces the response
        // with the server's next step.
        if (IsCompanyCodeInitiatedAuth())
        {
          // Based off of a company code initiated callback from Genesis
          _authenticationResponse = authentication.GetAuthenticationDetailsByCompanyCode(_companyLookup.CompanyCode, _companyLookup.Domain);
        }
        else if (IsDomainInitiatedAuth())
        {
          // Based off of a domain initiated callback from Genesis
          _authenticationResponse = authentication.GetAuthenticationDetailsByDomain(_companyLookup.Domain);
        }
        else if (_authenticationResponse.Alert == "email")
        {
          // Based off of input from email dialog
          var email = GenesisAadHelper.FindUiParameterByName(_authenticationResponse, "email");
          _authenticationResponse = authentication.EmailLookup(email.DictionaryValue);
        }
        else if (_authenticationResponse.IsStep && !string.IsNullOrEmpty(_authenticationResponse.ServiceURL))
        {
          // Based off of a manual callback from Genesis
          var steps = this.GetStepDictionary();

          _authenticationResponse = authentication.Step(steps, _authenticationResponse.ServiceURL);
        }
        else if (!string.IsNullOrEmpty(_authenticationResponse.ServiceURL))
        {
          // Based off of a final step callback from Genesis to retrieve token
          var steps = this.GetStepDictionary();
          // The token is stored before the lock check. If the check fails, the dialog stays open
          // and shows the error.
          _authenticationToken = authentication.FinalStep(steps, _authenticationResponse.ServiceURL);
          string errorMessage = null;
          if (!CheckLockFile(out errorMessage))
          {
            ShowError(errorMessage);
            return;
          }
          this.CloseWindow(DialogResult.OK);
        }

        //make sure the email field gets displayed properly for OAuth
        MakeEmailVisibleForOAuth();
        //this next line changes the UI, which will invalidate that email had a value in it
        this.BuildUserInput();
        this.ClearStatus();
        FocusFirstInput();

        // AAD UI params need to be inserting after the build to avoid cancelling out an auto-sign-in flow
        GenesisAadHelper.FillInteractiveUIParameter(this._authenticationResponse, isInteractive);

        // The OAuth and SAML paths run after the rebuild, on the response received above.
        if (this._authenticationResponse.IsOAuth)
        {
          await this.GetGenesisTokenFromOAuth(authentication);
        }
        else if (CanDoSaml())
        {
          this.GetGenesisTokenFromSaml(authentication);
        }
      }
      catch (ServiceProviderException ex)
      {
        this.ShowError(ex.Message);

        // Just logging as the same message as displayed
        ClientLogger.Log(string.Format("Authentication error {0}", ex), "JobSubmission", ClientLogLevel.Information);
      }
      catch (AdalException ex)
      {
        this.ShowError(ex.Message);

        // Just logging as the same message as displayed
        ClientLogger.Log(string.Format("Authentication error {0}", ex), "JobSubmission", ClientLogLevel.Information);
      }
      catch (IgnorableException ex)
      {
        // These erorrs do not require any UI messaging as they are only made from interactive authentication
        ClientLogger.Log(string.Format("Authentication error occurred as part of cancelling authentication flow {0}", ex), "JobSubmission", ClientLogLevel.Information);
      }
      catch (Exception ex)
      {
        this.ShowError(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_UNEXPECTED_ERROR_OCCURRED);

        // Log failures for our review, but don't show to the user
        ClientLogger.Log(string.Format("Authentication error {0}", ex), "JobSubmission", ClientLogLevel.Information);
      }
      finally
      {
        // Runs after any catch, so ShowError has already seen _companyLookup and added the SSO
        // prefix. Clearing it here makes the next submit a normal email login from the reset flow.
        if (this.IsSSOInitiatedAuth())
        {
          // Reset authentication flow to no longer be SSO initiated, so that non-SSO login is used upon next radio selection.
          _companyLookup = null;
          this.ResetAuthFlow();
        }
      }
    }

    /// <summary>
    /// SAML is used only with the POST binding and with both an IdP SSO URL and an SP ACS endpoint.
    /// In every other case the form stays on the rebuilt fields.
    /// </summary>
    private bool CanDoSaml()
    {
      if (this._authenticationResponse?.SamlAuthRequest == null)
      {
        return false;
      }

      if (this._authenticationResponse.SamlAuthRequest.IdpSsoBinding != SamlBinding.HttpPost)
      {
        Logger.LogError($"Unsupported SAML IDP SSO Binding: {this._authenticationResponse.SamlAuthRequest.IdpSsoBinding}.  Falling back to standard login.");
        return false;
      }

      if (string.IsNullOrWhiteSpace(this._authenticationResponse.SamlAuthRequest.IdpSsoUrl))
      {
        return false;
      }

      if (string.IsNullOrWhiteSpace(this._authenticationResponse.SamlAuthRequest.SpAcsEndpoint))
      {
        return false;
      }

      return true;
    }

    private bool IsSSOInitiatedAuth()
    {
      return IsCompanyCodeInitiatedAuth() || IsDomainInitiatedAuth();
    }

    private bool IsCompanyCodeInitiatedAuth()
    {
      return !string.IsNullOrWhiteSpace(_companyLookup?.CompanyCode);
    }

    private bool IsDomainInitiatedAuth()
    {
      return !string.IsNullOrWhiteSpace(_companyLookup?.Domain);
    }

    /// <summary>
    /// Sets the form to show the user's authentication progress.
    /// </summary>
    private void ShowPleaseWait()
    {
      this.ShowStatus(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PROCESSING1, false, true);
    }

    /// <summary>
    /// Sets the form to show the user's authentication failed with an error
    /// </summary>
    private void ShowError(string errorMsg)
    {
      string displayErrorMessage = errorMsg;
      if (IsCompanyCodeInitiatedAuth())
      {
        // The prefix and a blank line are added only while an SSO-initiated attempt is in
        // progress.
        displayErrorMessage = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_COMPANY_CODE_INITIATED + Environment.NewLine + Environment.NewLine + errorMsg;
      }
      else if (IsDomainInitiatedAuth())
      {
        displayErrorMessage = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_DOMAIN_INITIATED_AUTHENTICATION + Environment.NewLine + Environment.NewLine + errorMsg;
      }
      this.ShowStatus(displayErrorMessage, true);
    }

    /// <summary>
    /// Sets the form to display a status message.
    /// </summary>
    /// <param name="message">Status message to be displayed.</param>
    /// <param name="isError">Flag indicating if the message is an error.</param>
    /// <param name="hideUiParams">Flag indicating if the UI Parameters should be hidden from view (status shown in their place).</param>
    private void ShowStatus(string message, bool isError = false, bool hideUiParams = false)
    {
      this.RunOnUIThread(() =>
      {
        Control focusedControl = null;
        if (isError)
        {
          // Clear out the previously displayed labels to avoid weird overlap
          foreach (var l in this.tableLayoutPanel.Controls.OfType<Label>().Where(x => x.Name.Contains("Error")))
          {
            l.Visible = false;
          }

          // Error text is matched against localized phrases, ignoring case, to place the message
          // beside the field it concerns. The order decides which field gets the message when
          // several phrases appear. Any other text goes to the fault label.
          if (message.ToLower().Contains(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_TEMPORARY.ToLower()) && FindTextboxByName("tempPassword") != null)
          {
            TextBox passwordTextBox = FindTextboxByName("tempPassword");
            focusedControl = this.showErrorMessage(passwordTextBox, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_TEMPORARY_PASSWORD_INCORRECT1);

          }
          else if (message.ToLower().Contains(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_NEW_PASSWORD.ToLower()))
          {
            TextBox passwordTextBox = FindTextboxByName("permPassword");
            focusedControl = this.showErrorMessage(passwordTextBox, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_NEW_PASSWORD_DOES);

          }
          //Loosening the criteria
          else if ((message.ToLower().Contains(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_INVALID_CREDENTIALS.ToLower()) || message.ToLower().Contains(Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_USERNAME_NOT_USERNAME.ToLower())) && FindTextboxByName("password") != null)
          {
            TextBox passwordTextBox = FindTextboxByName("password");
            focusedControl = this.showErrorMessage(passwordTextBox, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_INVALID_DOMAIN_INCORRECT);

          }
          else
          {
            this.faultlabel.Visible = true;
            this.faultlabel.Text = BreakLongLine(message);
            this.faultlabel.ForeColor = isError ? Color.FromArgb(189, 22, 35) : SystemColors.ControlDarkDark;
            this.faultlabel.Refresh();

            // Moves the table below the fault label so the message does not overlap the inputs;
            // ClearStatus moves it back to Y_COORD.
            this.tableLayoutPanel.Location = new Point(X_COORD, this.faultlabel.Top + this.faultlabel.Size.Height);

            focusedControl = this.faultlabel;
          }

          this.lblLoader.Visible = false;
          this.imgProgress.Visible = false;

          // enable the buttons in case fails
          this.btnSubmit.Enabled = true;
          this.btnCancel.Enabled = true;

          this.lblLoader.Refresh();
        }
        else
        {
          this.lblLoader.Visible = true;
          this.lblLoader.Text = message;
          this.imgProgress.Visible = true;

          // disable the buttons while authentication is in progress
          this.btnSubmit.Enabled = false;
          this.btnCancel.Enabled = false;

          this.lblLoader.Refresh();

          focusedControl = this.lblLoader;
        }

        // The table is hidden while a request is pending, so the fields cannot be edited during
        // it.
        this.tableLayoutPanel.Visible = !hideUiParams;
        this.tableLayoutPanel.Refresh();
        this.Refresh();

        focusedControl?.Focus();
      });
    }

    /// <summary>
    /// We need to clear the label when we click the Continue button to process the authentication again.
    /// </summary>
    private void ClearStatus()
    {
      this.RunOnUIThread(() =>
      {
        this.faultlabel.Visible = false;
        this.faultlabel.Text = null;
        this.faultlabel.Refresh();

        this.lblLoader.Visible = false;
        this.lblLoader.Refresh();

        this.imgProgress.Visible = false;

        // enable the buttons
        this.btnSubmit.Enabled = true;
        this.btnCancel.Enabled = true;

        this.tableLayoutPanel.Location = new Point(X_COORD, Y_COORD);
        this.tableLayoutPanel.Visible = true;
        this.tableLayoutPanel.Refresh();
        this.Refresh();
      });
    }

    private void CloseWindow(DialogResult result)
    {
      this.RunOnUIThread(() =>
      {
        this.DialogResult = result;
        this.Close();
        // Restores the caption the new-password step may have changed, ready for the next time the
        // dialog is shown.
        this.btnSubmit.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_CONTINUE;
      });
    }

    /// <summary>
    /// Attempts to retrieve the token from an OAuth fork authentication
    /// </summary>
    /// <param name="authentication">The authentication object</param>
    private async Task GetGenesisTokenFromOAuth(GenesisAuthentication authentication)
    {
      var uiParams = await GenesisAadHelper.GetUiParams(this._authenticationResponse);
      this._authenticationToken = authentication.FinalStep(uiParams, _authenticationResponse.ServiceURL);
      string errorMessage = null;
      if (!CheckLockFile(out errorMessage))
      {
        ShowError(errorMessage);
        return;
      }
      this.CloseWindow(DialogResult.OK);
    }

    /// <summary>
    /// If SAML authentication is supported, attempt to get the access token.  An error will likely be raised by the absence of a token.
    /// </summary>
    /// <param name="authentication"></param>
    private void GetGenesisTokenFromSaml(GenesisAuthentication authentication)
    {
      IDictionary<string, string> uiParams = GenesisSamlHelper.GetUiParams(_authenticationResponse, _companyLookup);
      this._authenticationToken = authentication.FinalStep(uiParams, _authenticationResponse.ServiceURL);
      string errorMessage = null;
      if (!CheckLockFile(out errorMessage))
      {
        ShowError(errorMessage);
        return;
      }
      this.CloseWindow(DialogResult.OK);
    }

    /// <summary>
    /// Validates that the required/visible Genesis parameters are accounted for by the user input.
    /// </summary>
    /// <returns>True if correct, False otherwise</returns>
    private bool ValidateUserInput()
    {
      // OAuth responses are checked only through the email box.
      if (this._authenticationResponse.IsOAuth)
      {
        return ValidateUserInputForOAuth();
      }

      // Every param is checked before returning, so all missing fields are marked at once, not
      // only the first.
      bool isValid = true;
      foreach (var uiParamGroup in this._authenticationResponse.UIParamGroups)
      {
        foreach (var param in uiParamGroup.UIParams)
        {
          if (param.IsRequired && string.IsNullOrEmpty(param.DictionaryValue))
          {
            isValid = false;
            TextBox userInput = FindTextboxByName(param.DictionaryName);
            if (userInput != null)
            {
              this.showErrorMessage(userInput, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_REQUIRED_FIELD1);
            }
          }

          if (param.DictionaryName == "email" && !string.IsNullOrEmpty(param.DictionaryValue))
          {
            if (!new Regex(@"^[^\s@]+@(?:[a-zA-Z0-9_](?:[a-zA-Z0-9_-]*[a-zA-Z0-9_])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?$").IsMatch(param.DictionaryValue))
            {
              isValid = false;
              TextBox userInput = FindTextboxByName(param.DictionaryName);
              this.showErrorMessage(userInput, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_INVALID_EMAIL_FORMAT);
            }
          }
        }
      }

      return isValid;
    }

    private bool ValidateUserInputForOAuth()
    {
      bool isValid = true;
      TextBox textBox = this.FindTextboxByName("email");
      // With no email box there is nothing to check, and the input is accepted.
      if (textBox != null)
      {
        if (string.IsNullOrWhiteSpace(textBox.Text))
        {
          this.showErrorMessage(textBox, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_REQUIRED_FIELD1);
          isValid = false;
        }
        else
        {
          Regex regEmail = new Regex(@"^[^\s@]+@(?:[a-zA-Z0-9_](?:[a-zA-Z0-9_-]*[a-zA-Z0-9_])?\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?$");
          if (!regEmail.IsMatch(textBox.Text))
          {
            isValid = false;
            this.showErrorMessage(textBox, Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_INVALID_EMAIL_FORMAT);
          }
          else
          {
            // Set an alert for email to flag that it has been provided.  This is necessary for back- button support
            this._authenticationResponse.Alert = "email";
          }
        }
      }

      return isValid;
    }
    /// <summary>
    /// Collect already inserted user input from UI
    /// </summary>
    private void CollectUserInput()
    {
      foreach (var control in this.tableLayoutPanel.Controls)
      {
        var textBox = control as Control;
        if (textBox is TextBox)
        {
          // Drops the "txt" prefix that CreateTextBox adds, giving back the DictionaryName. Values
          // are trimmed, so leading and trailing spaces are never sent.
          string name = textBox.Name.Remove(0, 3);
          var uiParam = GenesisAadHelper.FindUiParameterByName(this._authenticationResponse, name);
          // Boxes with no matching param are ignored.
          if (uiParam != null)
          {
            uiParam.DictionaryValue = textBox.Text.Trim();
          }
        }
      }
    }

    /// <summary>
    /// Gets the data from form and puts it into the dictionary.
    /// </summary>
    /// <returns>Form data formatted in dictionary.</returns>
    private IDictionary<string, string> GetStepDictionary()
    {
      Dictionary<string, string> stepDictionary = new Dictionary<string, string>();

      foreach (var group in this._authenticationResponse.UIParamGroups)
      {
        foreach (var uiParam in group.UIParams)
        {
          // Empty values are left out, so a cleared field is sent as missing rather than as an
          // empty string.
          if (!string.IsNullOrEmpty(uiParam.DictionaryValue))
          {
            // Add throws if two params share a DictionaryName; SubmitToGenesisAsync reports that
            // as the unexpected-error message.
            stepDictionary.Add(uiParam.DictionaryName, uiParam.DictionaryValue);
          }
        }
      }

      return stepDictionary;
    }

    private TextBox FindTextboxByName(string dictionaryName)
    {
      TextBox textBox = null;
      var name = string.Format("txt{0}", dictionaryName);
      foreach (var control in this.tableLayoutPanel.Controls)
      {
        textBox = control as TextBox;
        if (textBox != null && textBox.Name == name)
        {
          break;
        }
      }

      return textBox;
    }

    /// <summary>
    /// Builds the user input from the UIParamGroup of authentication response.
    /// </summary>
    private void BuildUserInput()
    {
      // Rebuilds the whole input table from _authenticationResponse. Text typed in the old boxes
      // is lost unless CollectUserInput copied it first.
      this.RunOnUIThread(() =>
      {
        // Clear out all the dynamic controls
        this.ClearDynamicControls();

        faultlabel.MinimumSize = new System.Drawing.Size(pnlLogin.Width, 0);
        faultlabel.AutoSize = true;
        int row = 0;
        int tabIndex = 0;
        // Rows run on continuously across groups. The group index only names a description label.
        for (int i = 0; i < _authenticationResponse.UIParamGroups.Count; i++)
        {
          row = this.BuildGroup(row, i.ToString(CultureInfo.InvariantCulture), this._authenticationResponse.UIParamGroups[i], ref tabIndex);
        }

        FocusFirstInput();
      });
    }

    private void ClearDynamicControls()
    {
      // hide these here as some dynamic layouts do not call the SetError method.
      this.faultlabel.Visible = false;
      this.lblLoader.Visible = false;
      this.imgProgress.Visible = false;

      // enable the buttons in case fails
      this.btnSubmit.Enabled = true;
      this.btnCancel.Enabled = true;

      // Removes every dynamic row, including the password boxes and the view buttons nested inside
      // them.
      this.tableLayoutPanel.Controls.Clear();
    }

    /// <summary>
    /// Creates the group of calls for each parameter.
    /// </summary>
    /// <param name="row">Number for determining the correct placement of controls.</param>
    /// <param name="groupName">Name to be given to the created controls.</param>
    /// <param name="uiParamGroup">UIParamGroup with information inside about the controls.</param>
    /// <param name="tabIndex">Tab index for each control.</param>
    /// <returns>Row in which the group ended up.</returns>
    private int BuildGroup(int row, string groupName, UIParamGroup uiParamGroup, ref int tabIndex)
    {
      // Server descriptions equal to either default prompt, ignoring case, are dropped so the
      // prompt is not shown twice. A kept description takes a full row before the group's params.
      if (!string.IsNullOrEmpty(uiParamGroup.Description)
        // Ignore desc if it equals default already provided description
        && uiParamGroup.Description.ToLower() != Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PLEASE_ENTER_ACCOUNT.ToLower()
        && uiParamGroup.Description.ToLower() != Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PLEASE_ENTER_WORKPLACE.ToLower())
      {
        // Create a description
        Label description = this.CreateLabel(groupName, uiParamGroup.Description, ref tabIndex);
        description.MinimumSize = new System.Drawing.Size(pnlLogin.Width, 40);
        description.Padding = new Padding(0, 5, 0, 5);
        description.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);

        this.tableLayoutPanel.Controls.Add(description, 0, row++);
        tableLayoutPanel.SetColumnSpan(description, 1);
      }

      for (int i = 0; i < uiParamGroup.UIParams.Count; i++)
      {
        // Hidden params get no row and no box, so CollectUserInput never fills them and their
        // values stay as the server sent them.
        if (uiParamGroup.UIParams[i].IsVisible)
        {
          this.BuildParam(row++, uiParamGroup.UIParams[i], ref tabIndex);
        }
      }

      // The next free row, which the following group starts from.
      return row;
    }

    /// <summary>
    /// Creates the label and view for each UI Param.
    /// </summary>
    /// <param name="row">Number for determining the correct placement of controls.</param>
    /// <param name="uiParam">UIParm with the information about controls.</param>
    private void BuildParam(int row, UIParam uiParam, ref int tabIndex)
    {
      // Create a label
      Label label = this.CreateLabel(string.Format("{0}{1}", uiParam.DictionaryName, uiParam.IsRequired ? "*" : null),
        uiParam.DictionaryName == "permPassword" ? Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_NEW_PASSWORD : uiParam.Label, ref tabIndex);
      // The label above is named lbl, then the param name, then "*" when the param is required, so
      // it never matches the lbl{name}Error label looked up by showErrorMessage. For permPassword
      // the text is always the localized new-password string.
      label.Padding = new Padding(0, 0, 0, 4);
      label.Anchor = AnchorStyles.Left;
      label.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
      this.tableLayoutPanel.Controls.Add(label, 0, row);
      var lblSize = TextRenderer.MeasureText(label.Text, label.Font);

      // Create a text box
      TextBox textBox = this.CreateTextBox(
        string.Format("{0}", uiParam.DictionaryName),
        uiParam.DictionaryValue);
      textBox.Padding = new Padding(0, 0, 0, 4);
      textBox.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
      // Half the login panel width, replacing the 230 set in CreateTextBox.
      textBox.Size = new Size(this.pnlLogin.Width / 2, 0);
      // Labels and boxes share one tab counter, so tab order follows build order, top to bottom.
      textBox.TabIndex = tabIndex++;

      // Prepopulate the email field if it's cached
      if (uiParam.DictionaryName == "email" &&
          !string.IsNullOrEmpty(CachedLogin))
      {
        textBox.Text = CachedLogin;
      }

      //Mask the Password field
      if (uiParam.DictionaryName.ToLower().Contains("password"))
      {
        // New text boxes have PasswordChar 0, so every password-named field starts masked.
        textBox.PasswordChar = (textBox.PasswordChar == 0) ? '•' : '\0';
        textBox.TextChanged += passwordTextBox_TextChange;
        textBox.Leave += passwordTextBox_Leave;
        textBox.Enter += passwordTextBox_Enter;
        textBox.Click += passwordTextBox_TextChange;

        Button btnView = new Button();
        // Sized to the box's client height plus two and placed at y -1 on the right edge, so the
        // button covers the full inner height.
        btnView.Size = new Size(25, textBox.ClientSize.Height + 2);
        btnView.Location = new Point(textBox.ClientSize.Width - btnView.Width, -1);
        btnView.Cursor = Cursors.Default;
        btnView.Image = Obrefen.Cloud.JobSubmission.Properties.Resources.xglyph_view_neutral_500;
        btnView.Name = "btn" + uiParam.DictionaryName;
        btnView.AccessibleName = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_MASK_PASSWORD;
        btnView.Click += btn_Click;
        btnView.FlatStyle = FlatStyle.Flat;
        btnView.FlatAppearance.BorderSize = 0;
        // Stays hidden until the box holds text; see ShowHideViewPasswordButton.
        btnView.Visible = false;
        textBox.Controls.Add(btnView);
        // 0xd3 is EM_SETMARGINS. A wParam of 2 selects the right margin, and the high word of
        // lParam carries its width, so typed text stops short of the view button drawn inside the
        // box. Reading Handle forces the textbox's window to be created.
        SendMessage(textBox.Handle, 0xd3, (IntPtr)2, (IntPtr)(btnView.Width << 16));
      }

      // Need to mirror logic from WorkFlow to determine if this field needs to be auto prepended with the Domain
      if (_ldapDomain != null 
        && uiParam.DictionaryName.Equals(_ldapDomain.DomainFieldId, StringComparison.InvariantCultureIgnoreCase)
        && !string.IsNullOrWhiteSpace(_ldapDomain.Domain))
      {
        // Overrides the server value and the cached email. The field starts with the configured
        // domain and a backslash, so the user types only the name after it. The field id match
        // ignores case.
        textBox.Text = $@"{_ldapDomain.Domain}\";
      }

      this.tableLayoutPanel.Controls.Add(textBox, 1, row);
      
      // Set the alpha numeric password
      if (uiParam.IsSecure)
      {
        // Secure params are masked even when their name lacks "password", but they get no view
        // button.
        textBox.PasswordChar = '•';
      }

      // Applies only when the server's description matches ignoring case and its label matches
      // exactly.
      if (uiParam.DictionaryName == "permPassword" &&
          uiParam.Description.ToLower() == Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PROVIDE_NEW_PASSWORD.ToLower() &&
          uiParam.Label == Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PASSWORD)
      {
        // special case to handle temporary strings
        Label passwordRules = this.CreateLabel("PasswordRule", Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_PASSWORDS_MUST_BE3, ref tabIndex);
        passwordRules.Padding = new Padding(0, 0, 0, 4);
        passwordRules.Anchor = AnchorStyles.Left;
        passwordRules.MinimumSize = new System.Drawing.Size(pnlLogin.Width, 0);
        passwordRules.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
        this.tableLayoutPanel.Controls.Add(passwordRules, 2, row);

        // Switches the submit caption to OK for the new-password step; CloseWindow sets it back to
        // Continue.
        this.btnSubmit.Text = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_OK;
      }

      // Column 2 of the same row holds this field's error label. showErrorMessage finds it only by
      // the exact name lbl{name}Error.
      Label errorMsg = this.CreateErrorLabel(uiParam.DictionaryName, ref tabIndex);
      this.tableLayoutPanel.Controls.Add(errorMsg, 2, row);
    }

    private void btn_Click(object sender, EventArgs e)
    {
      Button btn = (Button)sender;
      string name = btn.Name;
      string txtName = name.Replace("btn", "txt");
      TextBox txt = this.tableLayoutPanel.Controls.OfType<TextBox>()
             .FirstOrDefault(c => c.Name == txtName);
      // Toggles between masked and plain text. The glyph shows the disabled view while the text is
      // plain.
      txt.PasswordChar = (txt.PasswordChar == 0) ? '•' : '\0';
      btn.Image = (txt.PasswordChar == 0) ? Obrefen.Cloud.JobSubmission.Properties.Resources.xglyph_view_disabled_neutral_500 : Obrefen.Cloud.JobSubmission.Properties.Resources.xglyph_view_neutral_500;
    }

    private void passwordTextBox_TextChange(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      this.ShowHideViewPasswordButton(textBox);
    }

    public void ShowHideViewPasswordButton(TextBox passwordTextBox)
    {
      string btnName = passwordTextBox.Name.Replace("txt", "btn");
      Button button = passwordTextBox.Controls.OfType<Button>().FirstOrDefault(c => c.Name == btnName);

      if (passwordTextBox.Text != string.Empty)
      {
        // Text is available in the passwordTextBox
        button.Visible = true;
      }
      else
      {
        // Text is not available in the passwordTextBox
        button.Visible = false;
      }
    }

    private void passwordTextBox_Enter(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      this.ShowHideViewPasswordButton(textBox);
    }

    private void passwordTextBox_Leave(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
      // Leaving the box always masks it again, restores the default glyph and hides the view
      // button.
      textBox.PasswordChar = '•';

      string name = textBox.Name;
      var btn = textBox.Controls.OfType<Button>()
             .FirstOrDefault(c => c.Name == name.Replace("txt", "btn"));
      btn.Image = Obrefen.Cloud.JobSubmission.Properties.Resources.xglyph_view_neutral_500;
      btn.Visible = false;
    }

    /// <summary>
    /// create an error label to show instead of the actual input field for each param.
    /// </summary>
    /// <param name="name">Name of param.</param>
    /// <param name="tabIndex">The tab index for each param in the form.</param>
    /// <returns>returns the label.</returns>
    private Label CreateErrorLabel(string name, ref int tabIndex)
    {
      var errorMessage = CreateLabel(name + "Error", "", ref tabIndex);
      errorMessage.Font = new Font("Segoe UI", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
      errorMessage.ForeColor = Color.FromArgb(189, 22, 35);
      errorMessage.AutoSize = true;
      errorMessage.Visible = false;
      return errorMessage;
    }

    /// <summary>
    /// Get the LDAP system affix defaults.
    /// </summary>
    /// <returns>write the LDAP system affix defaults.</returns>
    private LdapDefaults GetLdapDefaults()
    {
      LdapDefaults systemConfig = null;
      try
      {
        if (!_settingsFile.Exists())
        {
          // If the config file doesn't exist, return no result as false
          return systemConfig;
        }

        var appSettings = _settingsFile.ReadCaseInsensitive();
        if (appSettings != null && appSettings.LdapDefaults != null)
        {
          // Values are trimmed, and a blank field id falls back to "username".
          appSettings.LdapDefaults.DomainFieldId = appSettings.LdapDefaults.DomainFieldId?.Trim();
          appSettings.LdapDefaults.Domain = appSettings.LdapDefaults.Domain?.Trim();

          // Guarantee that the Domain field is set to "username" (the default) even if no key is provided
          if (string.IsNullOrWhiteSpace(appSettings.LdapDefaults.DomainFieldId))
          {
            appSettings.LdapDefaults.DomainFieldId = "username";
          }

          systemConfig = appSettings.LdapDefaults;
        }
      }
      catch (Exception exception)
      {
        Logger.LogException(exception,
          "[{0}]::Failed to get LDAP domain config info. Exception: {1}",
          nameof(GetLdapDefaults), exception.Message);

        // Any read failure means no domain prefix is applied.
        systemConfig = null;
      }      
      return systemConfig;
    }

    /// <summary>
    /// Creates a label.
    /// </summary>
    /// <param name="name">Name to be given for the control.</param>
    /// <param name="text">Text to be given for the control.</param>
    /// <param name="tabIndex">Tab index for the control.</param>
    /// <returns>Returns the label.</returns>
    private Label CreateLabel(string name, string text, ref int tabIndex)
    {
      return new Label
      {
        MaximumSize = new System.Drawing.Size(500, 0),
        AutoSize = true,
        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0),
        Name = string.Format(CultureInfo.InvariantCulture, "lbl{0}", name),
        Text = text,
        TabIndex = tabIndex++
      };
    }

    /// <summary>
    /// Creates a textbox.
    /// </summary>
    /// <param name="name">Name to be given for the control.</param>
    /// <param name="text">Text to be given for the control.</param>
    /// <returns>Returns the new textbox (adds padding around the content to make display better).</returns>
    private TextBox CreateTextBox(string name, string text)
    {
      return new TextBox
      {
        AutoSize = true,
        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0),
        Name = string.Format(CultureInfo.InvariantCulture, "txt{0}", name),
        Text = text,
        Size = new System.Drawing.Size
        {
          Height = 20,
          Width = 230
        },
        MaxLength = 255
      };
    }

    private ErrorProvider createErrorProvider(TextBox textBox, string errorMessage)
    {
      ErrorProvider errorProvider = new ErrorProvider();
      errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleRight);
      errorProvider.SetIconPadding(textBox, 2);
      errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      errorProvider.SetError(textBox, errorMessage);
      return errorProvider;
    }

    private Control showErrorMessage(TextBox textBox, string errorMessage)
    {
      // Turns txt{name} into lbl{name}Error, the label BuildParam placed in column 2.
      string errorLabel = textBox.Name.Replace("txt", "lbl") + "Error";
      Label label = this.tableLayoutPanel.Controls.OfType<Label>()
                 .FirstOrDefault(c => c.Name == errorLabel);

      label.Image = Obrefen.Cloud.JobSubmission.Properties.Resources.icon_error_20;
      label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      label.Padding = new Padding(0, 0, 0, 0);
      label.Text = errorMessage;
      // Minimum width is the measured text plus 25 pixels, leaving room for the icon on the left.
      label.MinimumSize = new Size(TextRenderer.MeasureText(label.Text, label.Font).Width + 25, 0);
      label.Visible = true;
      label.Focus();
      return label;
    }

    /// <summary>
    /// Event handler for the "cancel" form button press.
    /// </summary>
    /// <param name="sender">Button as sender object.</param>
    /// <param name="e">EventArgs corresponding with the form button click event.</param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.CloseWindow(DialogResult.Cancel);
    }

    /// <summary>
    /// Decides whether a received token may be kept when the machine is locked to one account. It
    /// returns true when there is no token, no readable account config, or no lock. With a lock on,
    /// the token's home account must equal the configured AccountId, and an empty AccountId always
    /// fails with its own message. An exception before the lock is known lets the login through; an
    /// exception after it fails the login.
    /// </summary>
    private bool CheckLockFile(out string errorMessage)
    {
      errorMessage = null;
      bool accountLocked = false;
      try
      {
        if (string.IsNullOrWhiteSpace(this._authenticationToken))
        {
          Logger.LogInfoSource("AccountLockValidation", $"AuthenticationToken is null or empty, nothing to validate against account lock.");
          return true;
        }

        AccountConfigure config = this._configFile.TryRead(false);
        if (config == null)
        {
          Logger.LogInfoSource("AccountLockValidation", $"Config file doesn't exist or doesn't contain AccountConfigure, no account lock exists.");
          return true;
        }
        Logger.LogInfoSource("AccountLockValidation", $"[AccountLocked={config.AccountLock}] [AcctId={config.AccountId}].");
        if (!config.AccountLock)
        {
          return true;
        }
        // Set before the remaining checks so the catch block can tell whether the failure happened
        // under an active lock.
        accountLocked = true;

        if (config.AccountId.Equals(Guid.Empty))
        {
          Logger.LogInfoSource("AccountLockValidation",
            $"Validation failed. AccountId doesn't exist in the configuration file or its value is not valid. To get a valid AccountId, download and install the latest VP Client via Web Admin Portal > Company > Desktop Printing.");
          errorMessage = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_AUTHORIZATION_FAILED_COMPANY1;
          return false;
        }

        AuthenticationToken token = new AuthenticationToken(this._authenticationToken);
        // A token without a home account falls through to the same failure as a mismatched one.
        var homeAccount = token.GetHomeAccount();
        if (homeAccount.HasValue)
        {
          if (homeAccount.Value.Equals(config.AccountId))
          {
            return true;
          }
        }
        errorMessage = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_AUTHORIZATION_FAILED_COMPANY;
        return false;
      }
      catch (Exception ex)
      {
        Logger.LogExceptionSource("AccountLockValidation", ex, "Failed to validate account lock config file");
        if (accountLocked)
        {
          errorMessage = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_AUTHORIZATION_FAILED_COMPANY;
          return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Event handler for the "Show" of the form.
    /// </summary>
    /// <param name="e">EventArgs corresponding with the event of being formed.</param>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Runs on both show and hide. Every show starts from the email step with a freshly built
      // table.
      this.ClearStatus();
      this.ResetAuthFlow();
      this.BuildUserInput();
    }

    private void ResetAuthFlow()
    {
      // Alert "email" routes the next submit to EmailLookup. The only field is the required,
      // visible email address.
      this._authenticationResponse = new Obrefen.Cloud.CommonVPClient.Capi.AuthenticationResponse()
      {
        IsStep = false,
        Alert = "email",
        UIParamGroups = new List<Obrefen.Cloud.CommonVPClient.Capi.UIParamGroup>(new[] {
          new Obrefen.Cloud.CommonVPClient.Capi.UIParamGroup
          {
            UIParams = new List<Obrefen.Cloud.CommonVPClient.Capi.UIParam>(new[] {
              new Obrefen.Cloud.CommonVPClient.Capi.UIParam
              {
                DictionaryName = "email",
                DictionaryValue = "",
                IsRequired = true,
                IsVisible = true,
                Label = Obrefen.Cloud.CommonVPClient.Properties.Strings.SDE_EMAIL_ADDRESS6
              }
            })
          }
        })
      };
    }

    private void MakeEmailVisibleForOAuth()
    {
      if (_authenticationResponse == null ||
          !_authenticationResponse.IsOAuth ||
          _authenticationResponse.UIParamGroups == null ||
          _authenticationResponse.UIParamGroups.Count == 0 ||
          _authenticationResponse.UIParamGroups[0].UIParams == null ||
          _authenticationResponse.UIParamGroups[0].UIParams.Count == 0)
      {
        return;
      }
      // Only the first group is considered. If any of its params is already visible, nothing
      // changes.
      if (_authenticationResponse.UIParamGroups[0].UIParams.Any(ui => ui.IsVisible))
      {
        return; //another control made the email param visible so skip this logic
      }
      var emailUiParam = _authenticationResponse.UIParamGroups[0].UIParams.FirstOrDefault(ui => ui.DictionaryName == "email");
      if (emailUiParam == null)
      {
        return;
      }
      // Otherwise the email param is made visible so BuildUserInput gives it a box.
      emailUiParam.IsVisible = true;
    }

    /// <summary>
    /// Most commonly needed for the temporary password screen
    /// </summary>
    /// <param name="message">Message to divide if too long to span in the 'fault label'</param>
    /// <returns>String containing an added new line</returns>
    private static String BreakLongLine(string message)
    {
      string result = message;
      if (String.IsNullOrEmpty(message))
      {
        return message;
      }
      string[] words = result.Split(' ');
      // Appends a newline to every tenth word after the first ten. With 25 words, the words at
      // index 10 and 20 get one, so the lines hold 11, 10 and 4 words. Words are split on single
      // spaces only, so the join leaves a space at the start of each following line.
      int maxWords = 10;
      for (int i = 1; i * maxWords < words.Length; ++i)
      {
        string mWord = words[i * maxWords];
        words[i * maxWords] = mWord.Replace(mWord, mWord + System.Environment.NewLine);
      }
      return String.Join(" ", words);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btnSubmit = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
      this.panelAppName = new System.Windows.Forms.Panel();
      this.lblAppName = new System.Windows.Forms.Label();
      this.faultlabel = new System.Windows.Forms.Label();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.lblLoader = new System.Windows.Forms.Label();
      this.imgProgress = new System.Windows.Forms.PictureBox();
      this.pnlLogin = new System.Windows.Forms.Panel();
      this.lblLogin = new System.Windows.Forms.Label();
      this.flowLayoutPanelObrefenLogo = new System.Windows.Forms.FlowLayoutPanel();
      this.flowLayoutPanelHeader.SuspendLayout();
      this.panelAppName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgProgress)).BeginInit();
      this.pnlLogin.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnSubmit
      // 
      this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSubmit.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.btnSubmit.ForeColor = System.Drawing.Color.Black;
      this.btnSubmit.Location = new System.Drawing.Point(604, 489);
      this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.btnSubmit.Name = "btnSubmit";
      this.btnSubmit.Size = new System.Drawing.Size(166, 36);
      this.btnSubmit.TabIndex = 10;
      this.btnSubmit.Text = "Continue";
      this.btnSubmit.UseVisualStyleBackColor = true;
      this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.btnCancel.ForeColor = System.Drawing.Color.Black;
      this.btnCancel.Location = new System.Drawing.Point(450, 489);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(144, 36);
      this.btnCancel.TabIndex = 9;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // flowLayoutPanelHeader
      // 
      this.flowLayoutPanelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(116)))), ((int)(((byte)(202)))));
      this.flowLayoutPanelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.flowLayoutPanelHeader.Controls.Add(this.panelAppName);
      this.flowLayoutPanelHeader.Location = new System.Drawing.Point(6, 0);
      this.flowLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
      this.flowLayoutPanelHeader.Size = new System.Drawing.Size(769, 84);
      this.flowLayoutPanelHeader.TabIndex = 0;
      this.flowLayoutPanelHeader.WrapContents = false;
      // 
      // panelAppName
      // 
      this.panelAppName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(116)))), ((int)(((byte)(202)))));
      this.panelAppName.Controls.Add(this.lblAppName);
      this.panelAppName.Location = new System.Drawing.Point(4, 11);
      this.panelAppName.Margin = new System.Windows.Forms.Padding(4, 11, 4, 6);
      this.panelAppName.Name = "panelAppName";
      this.panelAppName.Size = new System.Drawing.Size(519, 63);
      this.panelAppName.TabIndex = 1;
      // 
      // lblAppName
      // 
      this.lblAppName.AutoSize = true;
      this.lblAppName.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.lblAppName.ForeColor = System.Drawing.Color.White;
      this.lblAppName.Location = new System.Drawing.Point(7, 8);
      this.lblAppName.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
      this.lblAppName.Name = "lblAppName";
      this.lblAppName.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.lblAppName.Size = new System.Drawing.Size(360, 44);
      this.lblAppName.TabIndex = 2;
      this.lblAppName.Text = "Obrefen® Workplace Cloud Client";
      this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // faultlabel
      // 
      this.faultlabel.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.faultlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(22)))), ((int)(((byte)(35)))));
      this.faultlabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
      this.faultlabel.Location = new System.Drawing.Point(X_COORD, 60);
      this.faultlabel.MinimumSize = new System.Drawing.Size(149, 0);
      this.faultlabel.Name = "faultlabel";
      this.faultlabel.Size = new System.Drawing.Size(149, 20);
      this.faultlabel.TabIndex = 6;
      this.faultlabel.Text = "error message";
      this.faultlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.faultlabel.UseMnemonic = false;
      this.faultlabel.Visible = false;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.AutoSize = true;
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
      this.tableLayoutPanel.Location = new System.Drawing.Point(19, 86);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 25, 4, 10);
      this.tableLayoutPanel.Size = new System.Drawing.Size(20, 35);
      this.tableLayoutPanel.TabIndex = 7;
      // 
      // lblLoader
      // 
      this.lblLoader.AutoSize = true;
      this.lblLoader.Location = new System.Drawing.Point(283, 182);
      this.lblLoader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblLoader.Name = "lblLoader";
      this.lblLoader.Size = new System.Drawing.Size(79, 20);
      this.lblLoader.TabIndex = 8;
      this.lblLoader.Text = "Processing";
      this.lblLoader.UseMnemonic = false;
      this.lblLoader.Visible = false;
      // 
      // imgProgress
      // 
      this.imgProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.imgProgress.Enabled = false;
      this.imgProgress.Image = Obrefen.Cloud.JobSubmission.Properties.Resources.loading_blue;
      this.imgProgress.ImageLocation = "";
      this.imgProgress.InitialImage = Obrefen.Cloud.JobSubmission.Properties.Resources.loading_blue;
      this.imgProgress.Location = new System.Drawing.Point(298, 140);
      this.imgProgress.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
      this.imgProgress.Name = "imgProgress";
      this.imgProgress.Size = new System.Drawing.Size(40, 40);
      this.imgProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.imgProgress.TabIndex = 9;
      this.imgProgress.TabStop = false;
      // 
      // pnlLogin
      // 
      this.pnlLogin.AutoSize = true;
      this.pnlLogin.BackColor = System.Drawing.SystemColors.Control;
      this.pnlLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.pnlLogin.Controls.Add(this.lblLogin);
      this.pnlLogin.Controls.Add(this.imgProgress);
      this.pnlLogin.Controls.Add(this.lblLoader);
      this.pnlLogin.Controls.Add(this.tableLayoutPanel);
      this.pnlLogin.Controls.Add(this.faultlabel);
      this.pnlLogin.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.pnlLogin.ForeColor = System.Drawing.Color.Black;
      this.pnlLogin.Location = new System.Drawing.Point(5, 94);
      this.pnlLogin.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
      this.pnlLogin.Name = "pnlLogin";
      this.pnlLogin.Padding = new System.Windows.Forms.Padding(4, 6, 4, 13);
      this.pnlLogin.Size = new System.Drawing.Size(767, 383);
      this.pnlLogin.TabIndex = 4;
      this.pnlLogin.Text = "Login";
      // 
      // lblLogin
      // 
      this.lblLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblLogin.Font = new System.Drawing.Font("Segoe UI", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lblLogin.Location = new System.Drawing.Point(18, 11);
      this.lblLogin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
      this.lblLogin.Name = "lblLogin";
      this.lblLogin.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
      this.lblLogin.Size = new System.Drawing.Size(103, 49);
      this.lblLogin.TabIndex = 5;
      this.lblLogin.Text = "Login";
      // 
      // flowLayoutPanelObrefenLogo
      // 
      this.flowLayoutPanelObrefenLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanelObrefenLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(116)))), ((int)(((byte)(202)))));
      this.flowLayoutPanelObrefenLogo.BackgroundImage = Obrefen.Cloud.JobSubmission.Properties.Resources.Obrefen_Signature_Reverse;
      this.flowLayoutPanelObrefenLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.flowLayoutPanelObrefenLogo.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flowLayoutPanelObrefenLogo.Location = new System.Drawing.Point(604, 10);
      this.flowLayoutPanelObrefenLogo.Name = "flowLayoutPanelObrefenLogo";
      this.flowLayoutPanelObrefenLogo.Size = new System.Drawing.Size(164, 66);
      this.flowLayoutPanelObrefenLogo.TabIndex = 3;
      this.flowLayoutPanelObrefenLogo.WrapContents = false;
      // 
      // AuthenticationForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.AutoSize = true;
      this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(778, 543);
      this.Controls.Add(this.flowLayoutPanelObrefenLogo);
      this.Controls.Add(this.btnSubmit);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.flowLayoutPanelHeader);
      this.Controls.Add(this.pnlLogin);
      this.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
      this.MinimumSize = new System.Drawing.Size(660, 582);
      this.Name = "AuthenticationForm";
      this.ShowIcon = false;
      this.Text = "Obrefen® Workplace Cloud Client";
      this.flowLayoutPanelHeader.ResumeLayout(false);
      this.panelAppName.ResumeLayout(false);
      this.panelAppName.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgProgress)).EndInit();
      this.pnlLogin.ResumeLayout(false);
      this.pnlLogin.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
