namespace Obrefen.CWW
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet;
    using Obrefen.CWW.Controls;    
    using MimeZo.Internationalization;
    using Obrefen.Gardetra.WidgetsServerControls;


    /// <summary>
    /// A custom control
    /// </summary>
    public class Devices_ConfigSets_Identity_IdentityCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// filed Max Length 
        /// </summary>
        private int _FieldMaxLength = 250;

        /// <summary>
        /// The custom validator
        /// </summary>
        private CustomValidator _CustomValidator = new CustomValidator();

        #region Controls

        /// <summary>
        /// The image
        /// </summary>
        protected System.Web.UI.WebControls.Image Image1;

        /// <summary>
        /// The label
        /// </summary>
        protected StyledLabel StyledLabel7;

        /// <summary>
        /// The box
        /// </summary>
        protected BoundBox BoundBox1;

        /// <summary>
        /// The box head
        /// </summary>
        protected BoundBox_Head BoundBox_Head1;

        /// <summary>
        /// The box body
        /// </summary>
        protected BoundBox_Body BoundBox_Body1;

        /// <summary>
        /// The table
        /// </summary>
        protected System.Web.UI.WebControls.Table Table1;

        /// <summary>
        /// The group name row
        /// </summary>
        protected System.Web.UI.WebControls.TableRow tr_txtGroupName;

        /// <summary>
        /// Configuration set name item
        /// </summary>
        protected ConfigSetItemCtrl _ConfigSetName;

        /// <summary>
        /// Owner item
        /// </summary>
        protected ConfigSetItemCtrl _Owner;

        /// <summary>
        /// Url item
        /// </summary>
        protected ConfigSetItemCtrl _Url;

        /// <summary>
        /// Email item
        /// </summary>
        protected ConfigSetItemCtrl _Email;

        /// <summary>
        /// Phone item
        /// </summary>
        protected ConfigSetItemCtrl _Phone;

        /// <summary>
        /// Location item
        /// </summary>
        protected ConfigSetItemCtrl _Location;

        /// <summary>
        /// Comment item
        /// </summary>
        protected ConfigSetItemCtrl _Comment;

        #endregion

        #region overriden methods

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnInit(EventArgs e)
        {
            // The validator is added in OnInit so that it takes part in page validation on
            // postback.
            this._CustomValidator.ServerValidate += new ServerValidateEventHandler(this._CustomValidator_ServerValidate);
            this.Controls.Add(this._CustomValidator);                      

            base.OnInit(e);

            if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // The name is required only in edit mode; the server validator below checks for an
                // empty name in every mode.
                _ConfigSetName.Required = true;
            }
        }

        /// <summary>
        /// OnPreRender
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnPreRender(EventArgs e)
        {
            this.DataBind();
            base.OnPreRender(e);
            // Both key-up and change call the client-side limiter, so pasted text is cut down to
            // _FieldMaxLength (250) as well as typed text.
            _Comment.AddControlAttrib("OnKeyUp", "LimitCharsInMultilineTextBox('" + _Comment.ControlID + "', " + _FieldMaxLength + ");");
            _Comment.AddControlAttrib("OnChange", "LimitCharsInMultilineTextBox('" + _Comment.ControlID + "', " + _FieldMaxLength +");");
            _Comment.AddCtrlToLabel(new StyledLabel(base.getString("SDE_CHARACTER_LIMIT") + " " + _FieldMaxLength.ToString()));
            _Comment.RenderLabelHintBelow = true;         
        }

        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_ConfigSetName.Value.Length == 0)
            {
                _ConfigSetName._CustomValidator.Text = base.getString("SDE_REQUIRED");
                _ConfigSetName._CustomValidator.IsValid = false;
                _ConfigSetName.ShowError = true;
            }

            if (_ConfigSetName.Value.Length > 0)
            {
                // A non-empty name is checked against the other config sets; the IdentityID is
                // passed, apparently so the set being edited does not count as a duplicate of
                // itself.
                _ConfigSetName.ShowError = ConfigSetManager.CSNameExists(_ConfigSetName.Value.Trim(), this.SmartConfigSet.ConfigSet.IdentityID);

                if (_ConfigSetName.ShowError)
                {
                    _ConfigSetName._CustomValidator.Text = base.getString("SDE_DUPLICATE_CONFIGURATION_SET");
                    _ConfigSetName._CustomValidator.IsValid = false;
                }
            }

            if (_Email.Value.Length > 0)
            {
                _Email.ShowError = !ValidateEMailAddress(_Email.Value);
                if (_Email.ShowError)
                {
                    _Email._CustomValidator.Text = base.getString("SDE_INVALID_EMAIL_ADDRESS3");
                    _Email._CustomValidator.IsValid = false;
                }
            }

            if (_Url.Value.Length > 0)
            {
                _Url.ShowError = !Common.ValidURL(_Url.Value);
                if (_Url.ShowError)
                {
                    _Url._CustomValidator.Text = base.getString("SDE_ENTER_URL");
                    _Url._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Sets the Values
        /// </summary>
        public override void SetValues()
        {
            // For a printer, none of the identity fields are loaded, and base.SetValues is skipped
            // too.
            if (!this.IsPrinter)
            {
                // A name stored as "Copy of SDE_..." is shown as "Copy of" plus the localized form
                // of the rest, so copies of built-in sets display readable text.
                if (this.SmartConfigSet.Identity.cs_Name.Contains("Copy of ") && this.SmartConfigSet.Identity.cs_Name.Contains("SDE_"))
                {
                    _ConfigSetName.Value = "Copy of " + StringLocalizer.getString(this.SmartConfigSet.Identity.cs_Name.Substring(("Copy of ").Length), 0);
                }
                else
                {
                    _ConfigSetName.Value = this.SmartConfigSet.Identity.cs_Name;
                }
                _Owner.Value = this.SmartConfigSet.Identity.cs_OwnerName;
                _Url.Value = this.SmartConfigSet.Identity.cs_OwnerUrl;
                _Email.Value = this.SmartConfigSet.Identity.cs_OwnerEmail;
                _Location.Value = this.SmartConfigSet.Identity.cs_OwnerLocation;
                _Phone.Value = this.SmartConfigSet.Identity.cs_OwnerPhone;
                _Comment.Value = this.SmartConfigSet.Identity.cs_Comment;

                this.AddToSummaryCollection(_ConfigSetName, true, "", null, "", false);
                this.AddToSummaryCollection(_Owner, true, "", null, "", false);
                this.AddToSummaryCollection(_Url, true, "", null, "", false);
                this.AddToSummaryCollection(_Email, true, "", null, "", false);
                this.AddToSummaryCollection(_Location, true, "", null, "", false);
                this.AddToSummaryCollection(_Phone, true, "", null, "", false);
                this.AddToSummaryCollection(_Comment, true, "", null, "", false);


                base.SetValues();
            }
        }

        /// <summary>
        /// Get the values
        /// </summary>
        public override void GetValues()
        {
            this.AddToSummaryCollection(_ConfigSetName, false, "", null, "", false);
            this.AddToSummaryCollection(_Owner, false, "", null, "", false);
            this.AddToSummaryCollection(_Url, false, "", null, "", false);
            this.AddToSummaryCollection(_Email, false, "", null, "", false);
            this.AddToSummaryCollection(_Location, false, "", null, "", false);
            this.AddToSummaryCollection(_Phone, false, "", null, "", false);
            this.AddToSummaryCollection(_Comment, false, "", null, "", false);

            if (!this.IsPrinter)
            {
                this.SmartConfigSet.Identity.cs_Name = _ConfigSetName.Value;
                this.SmartConfigSet.Identity.cs_OwnerName = _Owner.Value;
                this.SmartConfigSet.Identity.cs_OwnerUrl = _Url.Value;
                this.SmartConfigSet.Identity.cs_OwnerEmail = _Email.Value;
                this.SmartConfigSet.Identity.cs_OwnerLocation = _Location.Value;
                this.SmartConfigSet.Identity.cs_OwnerPhone = _Phone.Value;
                // Comments longer than 250 characters are cut to their first 249, so a
                // 300-character comment is saved with 249 characters.
                this.SmartConfigSet.Identity.cs_Comment = _Comment.Value.Length > 250 ? _Comment.Value.Substring(0, 249) : _Comment.Value;

                base.GetValues();
            }
        }

        /// <summary>
        /// have error or not
        /// </summary>
        /// <returns>if have error return true</returns>
        public override bool HasErrors()
        {
            // Applies the identity section's apply results before the base class reports errors.
            this.SetResults(this.SmartConfigSet.Identity.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion
    }
}
