using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {
    /// <summary>
    /// Edits a report's email subject mode and note position and writes them back through Save.
    /// </summary>
    public class reportsEmailMessage : CWWBaseControl {

        #region Controls

        protected RadioButton rbAutoSubject;
        protected RadioButton rbCustomSubject;
        protected TextBox txtCustomSubject;
        protected CustomValidator valCustomSubject;
        protected RadioButton rbNoBody;
        protected RadioButton rbAtFront;
        protected RadioButton rbAtBack;
        protected TextBox txtCustomBody;
        protected CustomValidator valCustomBody;

        /// <summary>
        /// Has to be assigned by the host before Page_Load; when it is null the first load leaves
        /// every radio button unchecked.
        /// </summary>
        public report reportObj;

        #endregion Controls

        #region Events

        protected void Page_Load(Object sender, EventArgs e) {
            if( ! Page.IsPostBack ) {
                if( reportObj != null ) {
                    // The stored values are integers, so they are turned into enums by name. A
                    // number with no defined member passes through Enum.Parse unchanged and falls
                    // to the else branch or the default case.
                    ReportEmailSubjectType sType = (ReportEmailSubjectType) Enum.Parse( typeof( ReportEmailSubjectType ), reportObj.emailSubjectType.ToString() );
                    ReportEmailNoteType    nType = (ReportEmailNoteType   ) Enum.Parse( typeof( ReportEmailNoteType    ), reportObj.emailNoteType.ToString()    );

                    // set up the subject type
                    if( sType == ReportEmailSubjectType.Automatic ) {
                        rbAutoSubject.Checked        = true;
                        txtCustomSubject.Enabled     = false;
                    }
                    else {
                        rbCustomSubject.Checked      = true;
                    }
                    txtCustomSubject.Text            = reportObj.emailSubject;

                    // set up the subject note
                    switch( nType ) {
                        case ReportEmailNoteType.None: {
                            rbNoBody.Checked         = true;
                            txtCustomBody.Enabled    = false;
                        }
                        break;
                        case ReportEmailNoteType.AtStart: {
                            rbAtFront.Checked        = true;
                            txtCustomBody.Enabled    = true;
                        }
                        break;
                        case ReportEmailNoteType.AtEnd: {
                            rbAtBack.Checked         = true;
                            txtCustomBody.Enabled    = true;
                        }
                        break;
                        // An unknown note type shows "no note" but leaves the note box enabled.
                        default: {
                            rbNoBody.Checked         = true;
                        }
                        break;
                    }
                    txtCustomBody.Text               = reportObj.emailNote;
                }
            }
            else {
                // Disabled text boxes do not post their values, so a box that the client script
                // may have enabled is enabled again here to keep what the user typed.
                if( rbCustomSubject.Checked ) {
                    txtCustomSubject.Enabled         = true;
                }
                if( ! rbNoBody.Checked ) {
                    txtCustomBody.Enabled            = true;
                }
            }
        }

        #endregion Events

        #region Logic

        protected void isValidSubject( object source, ServerValidateEventArgs args ) {
            // Skipped once an earlier validator has failed, so this message appears only after the
            // other errors are gone.
            if( Page.IsValid ) {
                if( rbCustomSubject.Checked && txtCustomSubject.Text.Length == 0 ) {
                    valCustomSubject.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_EMAIL_SUBJECT_NOT" ), IconType.Critical );
                    args.IsValid                       = false;
                    // Re-enabled so the user can type the missing subject.
                    txtCustomSubject.Enabled           = true;
                }
            }
        }

        protected void isValidNote( object source, ServerValidateEventArgs args ) {

            if( Page.IsValid ) {
                if( rbAtFront.Checked || rbAtBack.Checked ) {
                    if( txtCustomBody.Text.Length == 0 ) {
                        valCustomBody.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_EMAIL_NOTE_NOT" ), IconType.Critical );
                        args.IsValid                = false;
                        txtCustomBody.Enabled       = true;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the report by ref and overwrites four fields. The custom subject and note text are
        /// saved even when they are not in use.
        /// </summary>
        public void Save( ref report reportObj ) {
            // set up the subject
            if( rbAutoSubject.Checked ) {
                reportObj.emailSubjectType   = Convert.ToInt32( ReportEmailSubjectType.Automatic );
            }
            else {
                reportObj.emailSubjectType   = Convert.ToInt32( ReportEmailSubjectType.Custom );
            }
            reportObj.emailSubject           = txtCustomSubject.Text;

            // set up the note
            if( rbNoBody.Checked ) {
                reportObj.emailNoteType      = Convert.ToInt32( ReportEmailNoteType.None );
            }
            else if( rbAtFront.Checked ) {
                reportObj.emailNoteType      = Convert.ToInt32( ReportEmailNoteType.AtStart );
            }
            else {
                reportObj.emailNoteType      = Convert.ToInt32( ReportEmailNoteType.AtEnd );
            }
            reportObj.emailNote              = txtCustomBody.Text;
        }
        #endregion Logic

        #region Web Designer generated code

        protected override void OnInit( EventArgs e ) {
            InitializeComponent();
            base.OnInit( e );
        }

        private void InitializeComponent() {}
        #endregion
    }
}
