using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// This User Control based on the CWWBaseControl, handles the custom email subject and message
    /// to be used with the report being emailed
    /// </summary>
    public partial class reportGraphEmailMessage : CWWBaseControl
    {
        /// <summary>
        /// Stays null unless the container assigns ReportGraph before Page_Load; when null, the
        /// first load leaves every control at its markup default.
        /// </summary>
        private ReportGraph _reportGraphObj = null;

        /// <summary>
        /// Public property to set or get the reference to a ReportGraph object
        /// </summary>
        public ReportGraph ReportGraph
        {
            get { return _reportGraphObj; }
            set { _reportGraphObj = value; }
        }

        /// <summary>
        /// On Page Load, this method created the User Control
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (_reportGraphObj != null)
                {
                    // EmailSubjectType and EmailNoteType are stored as ints, so each is turned
                    // into its enum by name; an int with no matching member makes Enum.Parse
                    // throw.
                    ReportEmailSubjectType subjType = (ReportEmailSubjectType)
                        Enum.Parse(typeof(ReportEmailSubjectType), _reportGraphObj.EmailSubjectType.ToString());

                    ReportEmailNoteType noteType = (ReportEmailNoteType)
                        Enum.Parse(typeof(ReportEmailNoteType), _reportGraphObj.EmailNoteType.ToString());

                    // Only the auto subject disables the text box; a custom subject leaves it in
                    // its markup state.
                    if (subjType == ReportEmailSubjectType.auto)
                    {
                        rbAutoSubject.Checked = true;
                        txtCustomSubject.Enabled = false;
                    }
                    else
                        rbCustomSubject.Checked = true;

                    txtCustomSubject.Text = _reportGraphObj.EmailSubject;

                    switch (noteType)
                    {
                        case ReportEmailNoteType.none:
                            {
                                rbNoBody.Checked = true;
                                txtCustomBody.Enabled = false;
                                break;
                            }
                        case ReportEmailNoteType.front:
                            {
                                rbAtFront.Checked = true;
                                txtCustomBody.Enabled = true;
                                break;
                            }
                        case ReportEmailNoteType.back:
                            {
                                rbAtBack.Checked = true;
                                txtCustomBody.Enabled = true;
                                break;
                            }
                        // An unknown note type falls back to "no body" but, unlike the none case,
                        // leaves the body text box enabled state untouched.
                        default:
                            rbNoBody.Checked = true;
                            break;
                    }

                    txtCustomBody.Text = _reportGraphObj.EmailNote;
                }
            }
            else
            {
                // Enabled is not restored from the posted radio choice, so it is re-applied on
                // every postback; without this a text box switched on by the client would come
                // back disabled.
                if (rbCustomSubject.Checked)
                    txtCustomSubject.Enabled = true;

                if (!rbNoBody.Checked)
                    txtCustomBody.Enabled = true;
            }
        }

        /// <summary>
        /// Custom Validator that is responsable to check if the custom subject text
        /// is valid
        /// </summary>
        /// <param name="source">Source object that fired the validator</param>
        /// <param name="args">Validation Arguments</param>
        protected void isValidSubject(object source, ServerValidateEventArgs args)
        {
            // Skips when an earlier validator already failed, so only one message shows. An empty
            // custom subject fails, and the box is re-enabled so the user can type into it.
            if (Page.IsValid && rbCustomSubject.Checked && txtCustomSubject.Text.Length == 0)
            {
                valCustomSubject.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_EMAIL_SUBJECT_NOT"), IconType.CriticalIcon);
                args.IsValid = false;
                txtCustomSubject.Enabled = true;
            }
        }

        /// <summary>
        /// Custom Validator that is responsable to check if the custom note text 
        /// is valid
        /// </summary>
        /// <param name="source">Source object that fired the validator</param>
        /// <param name="args">Validation Arguments</param>
        protected void isValidNote(object source, ServerValidateEventArgs args)
        {
            // Same rule as the subject: a front or back note needs non-empty text, checked only
            // when the page is still valid.
            if (Page.IsValid)
            {
                if (rbAtFront.Checked || rbAtBack.Checked)
                {
                    if (txtCustomBody.Text.Length == 0)
                    {
                        valCustomBody.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_EMAIL_NOTE_NOT"), IconType.CriticalIcon);
                        args.IsValid = false;
                        txtCustomBody.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method allows the containner of the User Control to set the email message
        /// properties for the report being emailed
        /// </summary>
        /// <param name="reportGraphObj">A reference to the ReportGraph to be updated</param>
        public void Save(ref ReportGraph reportGraphObj)
        {
            //save Email subject type
            if (rbAutoSubject.Checked)
                reportGraphObj.EmailSubjectType = Convert.ToInt32(ReportEmailSubjectType.auto);

            else
                reportGraphObj.EmailSubjectType = Convert.ToInt32(ReportEmailSubjectType.custom);

            // The subject text is kept even when the auto subject is chosen, so a later switch
            // back to custom shows it again.
            reportGraphObj.EmailSubject = txtCustomSubject.Text;

            //save Email Note type
            if (rbNoBody.Checked)
                reportGraphObj.EmailNoteType = Convert.ToInt32(ReportEmailNoteType.none);

            else if (rbAtFront.Checked)
                reportGraphObj.EmailNoteType = Convert.ToInt32(ReportEmailNoteType.front);

            else
                reportGraphObj.EmailNoteType = Convert.ToInt32(ReportEmailNoteType.back);

            // The note text is kept even for "no body"; EmailNoteType decides whether it is used.
            reportGraphObj.EmailNote = txtCustomBody.Text;
        }

        /// <summary>
        /// Overrides the OnInit method to initialize the user control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Runs before base.OnInit so any wiring done there is in place before the base class
            // raises Init.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Initialization code
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
