using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class reportRecipients : CWWBaseControl
    {
        #region Declarations and Initialization
        protected TextBox txtNewRecipient;
        protected CustomValidator valEmailRequired;
        protected RegularExpressionValidator valValidEmail;
        protected CustomValidator valDuplicateEmail;
        protected StyledButton btnAdd;
        protected ListBox cbCurrentRecipients;
        protected CustomValidator valEmailCount;
        protected CustomValidator valEmailSend;
        protected StyledButton btnDelete;
        protected StyledButton btnDeleteAll;

        public reportRecipients() { Init += new EventHandler(Page_Init); }
        #region Properties
     

        public CustomValidator CountValidator
        {
            get { return valEmailCount; }
        }

        /// <summary>
        /// Recipient addresses as strings, read from and written to the list box; the list box
        /// items are the only store, so the order shown is the order returned.
        /// </summary>
        public ArrayList Recipients
        {
            // Builds a new list on every read, so a caller can change what it gets back without
            // touching the control's items.
            get {
                ArrayList l_Recipients = new ArrayList();

                for (int i = 0; i < cbCurrentRecipients.Items.Count; i++)
                {
                    l_Recipients.Add(cbCurrentRecipients.Items[i].Value.ToString());
                }

                return l_Recipients;
            }

            set {
                // Replaces rather than merges: assigning an empty collection leaves no recipients.
                cbCurrentRecipients.Items.Clear();

                //fortify: data from untrust source is being used and must validate here for emails.
                foreach (string emailAddress in value)
                {
                    // Entries that fail the email check are dropped without an error, so the list
                    // can end up shorter than the value assigned, or empty.
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(emailAddress, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Email))
                    {
                        cbCurrentRecipients.Items.Add(new ListItem(emailAddress));
                    }
                }
            }
        }
        #endregion

        #region Logic
        // checks to ensure that the address entered is not a dupliicate
        protected void isNewRecipient( object source, ServerValidateEventArgs args )
        {
            string l_EmailAddress = args.Value;
            bool l_NewAddress = true;

            if( l_EmailAddress != null )
            {
                l_EmailAddress = l_EmailAddress.Trim().ToLower();
                if( l_EmailAddress.Length > 0 )
                {
                    // The comparison is exact against stored values; entries loaded through
                    // Recipients keep their original case, so one of those can still be matched by
                    // a differently cased new entry.
                    for( int i = 0; i < cbCurrentRecipients.Items.Count; i++ )
                    {
                        if( cbCurrentRecipients.Items[i].Value == l_EmailAddress )
                        {
                            l_NewAddress = false;
                            break;
                        }
                    }
                }
            }
            // Null or blank input passes this check; the required check in btnAdd_Click covers
            // that case.
            args.IsValid = l_NewAddress;
        }

        // adds the new email address to the list of current recipients
        protected void btnAdd_Click( object sender, EventArgs e )
        {
            string l_EmailAddress = MimeZo.SecurityProvider.SecurityCommon.UnEscape( txtNewRecipient.Text );

            // the new recipient is required
            valEmailRequired.IsValid = ! String.IsNullOrEmpty(l_EmailAddress);

            // Page.IsValid also includes the duplicate and format validators, so nothing is added
            // while any of them has failed.
            if (l_EmailAddress != null && Page.IsValid)
            {

                l_EmailAddress = l_EmailAddress.Trim().ToLower();

                if( l_EmailAddress.Length > 0 )
                {
                    if( Common.ValidateEMailAddress( l_EmailAddress ) )
                    {
                        cbCurrentRecipients.Items.Add( new ListItem( l_EmailAddress ) );

                        // Clearing the box only on success leaves a rejected address in place for
                        // the user to correct.
                        txtNewRecipient.Text = "";
                    }
                    else
                    {
                        valValidEmail.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_INVALID_EMAIL_ADDRESS" ), IconType.Critical );
                        valValidEmail.IsValid = false;
                    }
                }
            }
        }

        // empties the list of recipients
        protected void btnDeleteAll_Click( object sender, EventArgs e )
        {
            if( cbCurrentRecipients.Items.Count > 0 )
            {
                cbCurrentRecipients.Items.Clear();
            }
        }

        // removes the currently selected entry from the list of recipient entries
        protected void btnDelete_Click( object sender, EventArgs e )
        {
            int l_Index = cbCurrentRecipients.SelectedIndex;

            if( l_Index >= 0 )
            {
                cbCurrentRecipients.Items.Remove( cbCurrentRecipients.Items[l_Index] );

                // After removing the last item the selection moves up one; when the list becomes
                // empty this gives -1, meaning no selection.
                if( l_Index >= cbCurrentRecipients.Items.Count )
                {
                    cbCurrentRecipients.SelectedIndex = l_Index - 1;
                }
                else
                {
                    cbCurrentRecipients.SelectedIndex = l_Index;
                }
            }
            else
            {
                // With nothing selected, the count validator is reused to show the "select an
                // entry" message.
                valEmailCount.IsValid = false;
                valEmailCount.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_SELECT_ENTRY_DELETE" ), IconType.Critical );
            }
        }
        #endregion

        #region Page Events
        // sets up the error message replacement strings on every load
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Messages are set only on the first load; on postback they come back from view state,
            // and handlers that change a message keep that change.
            if( !Page.IsPostBack )
            {
                valEmailRequired.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_EMAIL_ADDRESS_REQUIRED" ), IconType.Critical );
                valValidEmail.ErrorMessage    = genErrorText( LangObject.getString( LangID, "SDE_INVALID_EMAIL_ADDRESS" ), IconType.Critical );
                valDuplicateEmail.ErrorMessage= genErrorText( LangObject.getString( LangID, "SDE_RECIPIENT_ALREADY_LIST" ), IconType.Critical );
                valEmailCount.ErrorMessage    = genErrorText( LangObject.getString( LangID, "SDE_MIN1_VALID_EMAIL" ), IconType.Critical );
                valEmailSend.ErrorMessage     = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_SEND_EMAIL" ), IconType.Critical );
            }

            // Set on every load. Accepts a domain name ending in a 2 to 50 letter label, or a
            // bracketed dotted address made of four 1 to 3 digit parts.
            valValidEmail.ValidationExpression = @"^([\w-\.'+]+)@((\[[0-9]{1,3}\." + @"[0-9]{1,3}\." + @"[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,50}|[0-9]{1,3})(\]?)$";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        #endregion
        #endregion
        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
