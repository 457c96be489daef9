using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using Obrefen.CWW.CWWLib;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using System.Web.Script.Serialization;

namespace Obrefen.CWW
{
    /// <summary>
    /// The web user control representation that contains the Details tab information in the Manage Customer Groups page.
    /// The content on the Details tab page contains the name, description and last modification information for customer group.
    /// </summary>
    public class CustomerGroupDetailsTabPage : CWWBaseControl
    {
        #region Members
        protected System.Web.UI.WebControls.Table Table1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxCustomerGroupIdentity;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxCustomerGroupIdentityHead;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body boxCustomerGroupIdentityBody;
        protected System.Web.UI.WebControls.Table Table2;
        protected System.Web.UI.WebControls.TableRow tr_Name;
        protected System.Web.UI.WebControls.TableCell TableCell2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected System.Web.UI.WebControls.TextBox textBoxName;
        protected CustomValidator invalidName;
        protected System.Web.UI.WebControls.TableRow TableRow1;
        protected System.Web.UI.WebControls.TableCell TableCell3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected System.Web.UI.WebControls.TextBox textBoxDescription;
        protected CustomValidator invalidDescription;

        //Last edited by user
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundboxLastEdited;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_HeadLastEdited;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_BodyLastEdited;
        protected System.Web.UI.WebControls.Table TableLastEdited;
        protected System.Web.UI.WebControls.TableRow TableRowLastEditedBy;
        protected System.Web.UI.WebControls.TableCell TableCell4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelLastEditedBy;

        //Date last edited
        protected System.Web.UI.WebControls.TableRow TableRowDateLastEdited;
        protected System.Web.UI.WebControls.TableCell TableCell5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelDateLastEdited;

        /// <summary>
        /// Gets or sets the language dictionary for this web user control.
        /// Set by the parent, e.g. CustomerGroupDetails.aspx page object
        /// </summary>
        public LanguageDictionary LDict;

        /// <summary>
        /// Gets or sets the language identifier for this web user control.
        /// Set by the parent, e.g. the page that holds this web user control
        /// </summary>
        public string LId;

        #endregion

        #region Event overrides

        /// <summary>
        /// Overrides the Init event handling; no initialization is done here.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Load event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An Event arguments that contains the event data.</param>
        protected void Page_Load(Object sender, System.EventArgs e)
        {
            // On a postback the fields are rebuilt from the posted form values, so ValidateData
            // can check what the user typed even before the controls are bound again.
            if (this.Page.IsPostBack)
            {
                //keep copy of entered customer group name
                //notable here: this is not the same control we used to put 'isPostBack' select values in. This control calls to 'ValidateData()' if there is a postback event and therefore, we grab this data from the page explicitly.
                if (Request.Form[this.textBoxName.UniqueID] != null) { this.Name = Request.Form[this.textBoxName.UniqueID]; }

                //keep copy of entered customer group description
                //notable here: this is not the same control we used to put 'isPostBack' select values in. This control calls to 'ValidateData()' if there is a postback event and therefore, we grab this data from the page explicitly.
                if (Request.Form[this.textBoxDescription.UniqueID] != null) { this.Description = Request.Form[this.textBoxDescription.UniqueID]; }

                //Last edited data
                if (Request.Form[this.StyledLabelLastEditedBy.UniqueID] != null) { this.LastEditedBy = Request.Form[this.StyledLabelLastEditedBy.UniqueID]; }
                if (Request.Form[this.StyledLabelDateLastEdited.UniqueID] != null) { this.DateLastEdited = Request.Form[this.StyledLabelDateLastEdited.UniqueID]; }
            }
            else
            {
                // On the first load the text boxes and labels are filled from the values kept in
                // session, so a return to this tab shows the last saved entries.
                this.textBoxName.Text = this.Name;
                this.textBoxDescription.Text = this.Description;

                this.StyledLabelLastEditedBy.Text = this.LastEditedBy;
                this.StyledLabelDateLastEdited.Text = this.DateLastEdited;
            }
        }
        #endregion

        #region Public and private methods

         /// <summary>
        /// Initialize member fields.
        /// </summary>
        private void InitMembers()
        {
            // Resets the stored values to the defaults the getters fall back on: empty name and
            // description, and a dash for the two last-edited fields.
            this.Name = "";
            this.Description = "";
            this.LastEditedBy = "-";
            this.DateLastEdited = "-";
            // MobileEnabled is cleared as well, though this control never reads or shows it.
            this.MobileEnabled = false;
        }

        /// <summary>
        /// public method to initialize member fields
        /// </summary>
        public void ClearData()
        {
            InitMembers();
        }

        #endregion

        #region Public properties

        //Get, set the name of the customer group
        public string Name
        {
            get
            {
                string return_value = "";

                // A missing session entry falls through to the empty default, so the getter
                // returns "" and not null when nothing has been stored.
                if (GetFromSession<string>("CustomerGroupDetailsTabPage_Name") != null)
                {
                    return_value = GetFromSession<string>("CustomerGroupDetailsTabPage_Name");
                }

                // The trimmed value is returned, so ValidateData measures length without the outer
                // spaces. A name of only spaces gives length 0 and counts as missing.
                if (return_value != null)
                    return return_value.Trim();
                else
                    return return_value;
            }
            set
            {
                // A value that fails the alphanumeric check is not saved to session, but it is
                // still put in the text box. The getter then keeps returning the older stored
                // value.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    SaveToSession("CustomerGroupDetailsTabPage_Name", value);
                }

                // The text box is always set, so the user's input stays on screen even when it was
                // not stored.
                this.textBoxName.Text = value;
            }
        }

        // Get, set the description of the customer group
        public string Description
        {
            get
            {
                string return_value = "";

                if (GetFromSession<string>("CustomerGroupDetailsTabPage_Description") != null)
                {
                    return_value = GetFromSession<string>("CustomerGroupDetailsTabPage_Description");
                }

                if (return_value != null)
                    return return_value.Trim();
                else
                    return return_value;

            }
            set
            {
                // Descriptions are checked with the common-text rule, which is different from the
                // alphanumeric rule used for the name.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.PermitCommonTextFields))
                {
                    SaveToSession("CustomerGroupDetailsTabPage_Description", value);
                }

                this.textBoxDescription.Text = value;
            }
        }

        // Get, set the last edited by name
        // The default value is a dash ('-')
        public string LastEditedBy
        {
            get
            {
                // A dash is the default so the label never shows up blank when no editor has been
                // recorded.
                string return_value = "-";

                if (GetFromSession<string>("CustomerGroupDetailsTabPage_LastEditedBy") != null)
                {
                    return_value = GetFromSession<string>("CustomerGroupDetailsTabPage_LastEditedBy");
                }
                return return_value;
            }
            set
            {
                // An empty value is changed to a dash before it is checked and stored, which keeps
                // the label and the session in agreement. A null value throws at this line.
                if (value.Length == 0)
                    value = "-";

                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    SaveToSession("CustomerGroupDetailsTabPage_LastEditedBy", value);
                }

                this.StyledLabelLastEditedBy.Text = HttpUtility.HtmlEncode(value);
            }
        }

        // Get, set the most recent last edited date
        // The default value is a dash ('-')
        public string DateLastEdited
        {
            get
            {
                string return_value = "-";

                if (GetFromSession<string>("CustomerGroupDetailsTabPage_DateLastEdited") != null)
                {
                    return_value = GetFromSession<string>("CustomerGroupDetailsTabPage_DateLastEdited");
                }
                return return_value;
            }
            set
            {
                // The same dash rule applies to the date. A null value throws here.
                if (value.Length == 0)
                    value = "-";

                // The date string has to pass the alphanumeric check to be stored. A value that is
                // rejected is shown but not kept.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.PermitAlphaNumeric))
                {
                    SaveToSession("CustomerGroupDetailsTabPage_DateLastEdited", value);
                }

                this.StyledLabelDateLastEdited.Text = HttpUtility.HtmlEncode(value);
            }
        }

        // Get, set whether mobile features are enabled for this customer group.
        public bool MobileEnabled
        {
            get
            {
                // When nothing is stored yet, this reads back as false.
                return GetFromSession<bool>("CustomerGroupDetailsTabPage_mobileenabled");
            }
            set
            {
                SaveToSession("CustomerGroupDetailsTabPage_mobileenabled", value);
            }
        }

        #endregion

        #region Validation methods

        /// <summary>
        /// Sets the error text to display for an invalid name
        /// </summary>
        /// <param name="message">The error text to display</param>
        public void SetInvalidNameError(string message)
        {
            this.invalidName.IsValid = false;
            // The message is escaped before being used as validator text, because the validator
            // renders it into the page.
            this.invalidName.ErrorMessage = MimeZo.SecurityProvider.SecurityCommon.Escape(message);
        }

        /// <summary>
        /// Sets the error text to display for an invalid description
        /// </summary>
        /// <param name="message">The error text to display</param>
        public void SetInvalidDescriptionError(string message)
        {
            this.invalidDescription.IsValid = false;
            // The message is escaped for the same reason as the name error.
            this.invalidDescription.ErrorMessage = MimeZo.SecurityProvider.SecurityCommon.Escape(message);
        }

        /// <summary>
        /// Validates the name and description fields.
        /// Returns true if errors were found.
        /// </summary>
        public bool ValidateData()
        {
            // The method returns true when errors are found, the opposite of an "is valid" flag.
            // It starts as true and is only cleared once every check passes.
            bool bErrorsFound = true;

            // Only the first failing check reports. For example, a name that is too long hides a
            // description that is also too long until the name is fixed.
            if (this.Name.Length < 1)
            {
                SetInvalidNameError
                (
                    LDict.getStringByEnumName(LId, "SDE_GROUP_NAME_REQUIRED")
                   
                );
            }
            else if (this.Name.Length > CustomerGroup.MAX_NAME_LENGTH)
            {
                SetInvalidNameError
                (
                    String.Format(LDict.getStringByEnumName(LId, "SDE_NAME_EXCEEDS_MAXIMUM"), CustomerGroup.MAX_NAME_LENGTH)
                );
            }
            else if (this.Description.Length > CustomerGroup.MAX_DESCRIPTION_LENGTH)
            {
                SetInvalidDescriptionError
                (
                    String.Format(LDict.getStringByEnumName(LId, "SDE_DESCRIPTION_EXCEEDS_MAXIMUM"), CustomerGroup.MAX_DESCRIPTION_LENGTH)
                );
            }
            else
            {
                bErrorsFound = false;
            }
            return bErrorsFound;
        }

        #endregion
    }
}
