using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.VELVELIN;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.DeviceManagement.Data.Users;


using Obrefen.DeviceManagement.Enums.UserAccounts; 

namespace Obrefen.VELVELIN
{
  /// <summary>
  /// User control that shows and edits a user's identity fields and audit dates, and maps the
  /// user's stored errors onto per-field validator messages.
  /// </summary>
  public class Administration_UserMngt_Controls_UserIdentityCtrl : CWW.CWWUserBaseCtrl
  {
    protected BoundBox BoundBox1;
    protected BoundBox_Head BoundBox_Head1;
    protected BoundBox_Body BoundBox_Body1;
    protected LabeledCheckBox _ChkEnabled;
    protected LabeledTextBox _TxtFirstName;
    protected Panel _PnlFirstName;
    protected LabeledTextBox _TxtLastName;
    protected Panel _PnlLastName;
    protected LabeledTextBox _TxtNetworkUserName;
    protected Panel _PnlNetworkUserName;
    protected LabeledTextBox _TxtAccountingUserName;
    protected Panel _PnlAccountingUsername;
    protected LabeledTextBox _TxtEmail;
    protected Panel _PnlEmail;
    protected BoundBox BoundBox2;
    protected BoundBox_Head BoundBox_Head2;
    protected BoundBox_Body BoundBox_Body2;
    protected System.Web.UI.HtmlControls.HtmlTableRow _DateCreatedRow;
    protected LabeledTextBox _LblDateCreated;
    protected LabeledTextBox _LblDateLastEdit;
    protected LabeledTextBox _LblLastEditBy;

    /// <summary>
    /// Handlers are attached before base.OnInit so they are in place before any validation on this
    /// request runs.
    /// </summary>
    protected override void OnInit(System.EventArgs e)
    {
      this._TxtFirstName.Validator.ServerValidate += new ServerValidateEventHandler(TxtFirstNameValidator_ServerValidate);
      this._TxtLastName.Validator.ServerValidate += new ServerValidateEventHandler(TxtLastNameValidator_ServerValidate);
      this._TxtNetworkUserName.Validator.ServerValidate += new ServerValidateEventHandler(TxtNetworkUsernameValidator_ServerValidate);
      this._TxtAccountingUserName.Validator.ServerValidate += new ServerValidateEventHandler(TxtAccountingUsernameValidator_ServerValidate);
      this._TxtEmail.Validator.ServerValidate += new ServerValidateEventHandler(TxtEmailValidator_ServerValidate);
      base.OnInit(e);
    }

    protected override void OnPreRender(System.EventArgs e)
    {
      base.OnPreRender(e);
      // The creation date row is hidden in connected mode; the fields below become display-only in
      // the same mode.
      _DateCreatedRow.Visible = !User.IsConnectedMode;
      // Each field's validator is moved into its panel at render time, so its message shows inside
      // that panel.
      _PnlFirstName.Controls.Add(_TxtFirstName.Validator);
      _PnlLastName.Controls.Add(_TxtLastName.Validator);
      _PnlNetworkUserName.Controls.Add(_TxtNetworkUserName.Validator);
      _PnlAccountingUsername.Controls.Add(_TxtAccountingUserName.Validator);
      _PnlEmail.Controls.Add(_TxtEmail.Validator);

      _ChkEnabled.IsDisplayMode = User.IsConnectedMode;
      _TxtFirstName.IsDisplayMode = User.IsConnectedMode;
      _TxtLastName.IsDisplayMode = User.IsConnectedMode;
      _TxtNetworkUserName.IsDisplayMode = User.IsConnectedMode;
      _TxtAccountingUserName.IsDisplayMode = User.IsConnectedMode;
      _TxtEmail.IsDisplayMode = User.IsConnectedMode;
    }

    protected override void SetValues()
    {
      base.SetValues();

      _ChkEnabled.Checked = ((User)User).IsEnabled;
      _TxtFirstName.Text = ((User)User).FirstName;
      _TxtLastName.Text = ((User)User).LastName;
      _TxtNetworkUserName.Text = ((User)User).NetworkUserName;
      _TxtAccountingUserName.Text = ((User)User).AccountingUserName;
      _TxtEmail.Text = ((User)User).Email;

      // DateTime.MinValue means the user was never saved; the label is then left as is rather than
      // showing that date.
      if (((User)User).DateCreated != DateTime.MinValue)
      {
        _LblDateCreated.Text = ((User)User).DateCreated.ToString("G");
      }
      // The last-edit date is also gated on DateCreated, so an unsaved user never shows a
      // last-edit date either.
      if (((User)User).DateCreated != DateTime.MinValue)
      {
        _LblDateLastEdit.Text = ((User)User).LastUpdate.ToString("G");
      }
      // LastUpdateBy is read with Length, so it must not be null here.
      if (((User)User).LastUpdateBy.Length > 0)
      {
        _LblLastEditBy.Text = getString(((User)User).LastUpdateBy);
      }
    }

    /// <summary>
    /// Pushes form values back into the user; in connected mode the identity fields are read-only
    /// and only the editor is recorded.
    /// </summary>
    public override void GetValues()
    {
      if (!User.IsConnectedMode)
      {
        ((User)User).IsEnabled = _ChkEnabled.Checked;
        ((User)User).FirstName = _TxtFirstName.Text;
        ((User)User).LastName = _TxtLastName.Text;
        ((User)User).NetworkUserName = _TxtNetworkUserName.Text;
        ((User)User).AccountingUserName = _TxtAccountingUserName.Text;
        ((User)User).Email = _TxtEmail.Text;
      }
      ((User)User).LastUpdateBy = getRemoteUserID();
      // Base runs last, after this control has written its fields and the editor id.
      base.GetValues();
    }

    /// <summary>
    /// Validators only report errors already stored on the user; they never check the text
    /// themselves, so the errors must be filled before Page.Validate runs.
    /// </summary>
    private void TxtFirstNameValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (User.Errors.Count > 0)
      {
        // Find returns the enum default when nothing matches, so comparing the result to the
        // wanted value tests whether that error is present.
        if (User.Errors.Find(result => result == UserErrors.FirstNameRequired) == UserErrors.FirstNameRequired)
        {
          this._TxtFirstName.ValidatorErrorMessage = genErrorText(getString("SDE_FIRST_NAME_REQUIRED"), IconType.Error);
          args.IsValid = false;
        }
      }
    }


    private void TxtLastNameValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (User.Errors.Count > 0)
      {
        if (User.Errors.Find(result => result == UserErrors.LastNameRequired) == UserErrors.LastNameRequired)
        {
          _TxtLastName.ValidatorErrorMessage = genErrorText(getString("SDE_LAST_NAME_REQUIRED"), IconType.Error);
          args.IsValid = false;
        }
      }
    }

    private void TxtNetworkUsernameValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (User.Errors.Count > 0)
      {
        if (User.Errors.Find(result => result == UserErrors.NetworkUserNameRequired) == UserErrors.NetworkUserNameRequired)
        {
          _TxtNetworkUserName.ValidatorErrorMessage = genErrorText(getString("SDE_NETWORK_USER_NAME1"), IconType.Error);
          args.IsValid = false;
        }

        // Checked after the empty case, so if both errors are present the uniqueness message is
        // the one shown.
        if (User.Errors.Find(result => result == UserErrors.NetworkUserNameUserAlreadyExist) == UserErrors.NetworkUserNameUserAlreadyExist)
        {
          _TxtNetworkUserName.ValidatorErrorMessage = genErrorText(getString("SDE_NETWORK_USER_ALREADY"), IconType.Error);
          args.IsValid = false;
        }
      }
    }

    private void TxtAccountingUsernameValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (User.Errors.Count > 0)
      {
        if (User.Errors.Find(result => result == UserErrors.AccountingUserNameRequired) == UserErrors.AccountingUserNameRequired)
        {
          _TxtAccountingUserName.ValidatorErrorMessage = genErrorText(getString("SDE_ACCOUNTING_USER_NAME1"), IconType.Error);
          args.IsValid = false;
        }

        if (User.Errors.Find(result => result == UserErrors.AccountingUserNameUserAlreadyExist) == UserErrors.AccountingUserNameUserAlreadyExist)
        {
          _TxtAccountingUserName.ValidatorErrorMessage = genErrorText(getString("SDE_ACCOUNTING_USER_ALREADY"), IconType.Error);
          args.IsValid = false;
        }
        // Checks run in order and each overwrites the message, so the syntax error wins over empty
        // and duplicate when several are present.
        if (User.Errors.Find(result => result == UserErrors.InvalidAccountingUserNameSyntax) == UserErrors.InvalidAccountingUserNameSyntax)
        {
          _TxtAccountingUserName.ValidatorErrorMessage = genErrorText(getString("SDE_INVALID_SYNTAX"), IconType.Error);
          args.IsValid = false;
        }
      }
    }

    private void TxtEmailValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if (User.Errors.Count > 0)
      {
        if (User.Errors.Find(result => result == UserErrors.InvalidEmailFormat) == UserErrors.InvalidEmailFormat)
        {
          _TxtEmail.ValidatorErrorMessage = genErrorText(getString("SDE_INVALID_EMAIL_ADDRESS4"), IconType.Error);
          // The asterisk marks the field next to the box while the full text goes to the summary
          // message.
          _TxtEmail.ValidatorText = "*";
          args.IsValid = false;
        }

        // Checked last, so the required message replaces the invalid-address message when both are
        // present.
        if (User.Errors.Find(result => result == UserErrors.EmailRequired) == UserErrors.EmailRequired)
        {
          _TxtEmail.ValidatorErrorMessage = genErrorText(getString("SDE_EMAIL_ADDRESS_REQUIRED"), IconType.Error);
          _TxtEmail.ValidatorText = "*";
          args.IsValid = false;
        }
      }
    }
  }
}
