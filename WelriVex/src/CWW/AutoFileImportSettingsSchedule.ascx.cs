using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;


namespace Obrefen.CWW
{
    public partial class AutoFileImportSettingsSchedule : CWWBaseControl
    {
        #region Property Methods
        public event EventHandler ImportNowClick;

        public Unit Width { set { ImportSettingsBoundbox.Width = value; } get { return ImportSettingsBoundbox.Width; } }

        public string ImportDirectory
        {
            // Escape & unescape needed to protect code from malicious content
            set { importDirectoryTextbox.Text = SecurityCommon.UnEscape(SecurityCommon.Escape(value)); }
            get { return importDirectoryTextbox.Text; }
        }

        //Import Now Button property
        public bool ShowImportNowButton
        {
            get { return importNowButton.Visible; }
            set { importNowButton.Visible = value; }
        }

        //Footnote Label property
        public string FileFormatFootnote
        {
            // An empty or null value hides the footnote and clears its text. The three footnote
            // setters below also hide or show their spacer together with the note.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    fileFormatFootnote.Visible = false;
                    fileFormatFootnote.Text = "";
                }
                else
                {
                    fileFormatFootnote.Visible = true;
                    fileFormatFootnote.Text = value;
                }
            }
            get { return fileFormatFootnote.Text; }
        }
        //Footnote Label property
        public string AdditionalFootnote
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    additionalFootnote.Visible = additionalFootnoteSpacer.Visible = false;
                    additionalFootnote.Text = "";
                }
                else
                {
                    additionalFootnote.Visible = additionalFootnoteSpacer.Visible = true;
                    additionalFootnote.Text = value;
                }
            }
            get { return additionalFootnote.Text; }
        }
        //Footnote Label property
        public string FootNoteLogDir
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    footnoteLogDir.Visible = footnoteLogDirSpacer.Visible = false;
                    footnoteLogDir.Text = "";
                }
                else
                {
                    footnoteLogDir.Visible = footnoteLogDirSpacer.Visible = true;
                    footnoteLogDir.Text = value;
                }
            }
            get { return footnoteLogDir.Text; }
        }
        //Footnote Label property
        public string FootnoteImportDocusp
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    footnoteImportDocusp.Visible = footnoteImportDocuspSpacer.Visible = false;
                    footnoteImportDocusp.Text = "";
                }
                else
                {
                    footnoteImportDocusp.Visible = footnoteImportDocuspSpacer.Visible = true;
                    footnoteImportDocusp.Text = value;
                }
            }
            get { return footnoteImportDocusp.Text; }
        }

        //Enable Importing checkbox property
        public bool ImportEnabled
        {
            get { return ckEnableAutoImport.Checked; }
            set { ckEnableAutoImport.Checked = value; }
        }


        public string ExportTemplateButtonNavigateUrl
        {
            set { exportTemplateButton.NavigateUrl = value; }
            get { return exportTemplateButton.NavigateUrl; }
        }


        public bool ShowRecordOptions
        {
            get { return recordOptions.Visible; }
            set { recordOptions.Visible = value; }
        }

        public bool RecordOptionCreate
        {
            get { return recordOptionCreate.Checked; }
            set { recordOptionCreate.Checked = value; }
        }

        public string RecordOptionCreateLabel
        {
            get { return recordOptionCreateLabel.Text; }
            set
            {
                recordOptionCreateLabel.Text = value;
            }
        }

        public bool RecordOptionUpdate
        {
            get { return recordOptionUpdate.Checked; }
            set { recordOptionUpdate.Checked = value; }
        }

        public string RecordOptionUpdateLabel
        {
            get { return recordOptionUpdateLabel.Text; }
            set
            {
                recordOptionUpdateLabel.Text = value;
            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The interval text is filled in only on first load. On postbacks the label keeps
                // its value from view state.
                StyledLabel4.Text = getString("SDE_EVERY_PCT_MINUTES").Replace("%INTERVAL%", "5");
            }

            // Clearing ControlToValidate on every request keeps this validator from being tied to
            // the directory field. Its result then comes only from the server-side handlers.
            importDirectoryValidator.ControlToValidate = null;
        }


        /// <summary>
        /// Server-side check of the import folder. All three checks always run, so a later failure
        /// overwrites the message set by an earlier one. On an empty path the illegal-character and
        /// traversal checks also run on the empty string but do not match.
        /// </summary>
        protected void ValidateImportDirectory(object sender, ServerValidateEventArgs e)
        {
            if (String.IsNullOrEmpty(importDirectoryTextbox.Text))
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_ENTER_PATH"), IconType.red_x);
            }

            char[] illegalPathChars = new Char[] { '*', '?', '"', '=', '#', '%', '&', '$', '@', '<', '>', '^', '|' };

            // Split returns more than one piece only when at least one listed character occurs.
            // For example "C:\in" gives 1 piece and "C:\in#1" gives 2.
            if (importDirectoryTextbox.Text.Split(illegalPathChars).Length > 1)
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_PATH_ENTERED"), IconType.red_x);
            }

            // Rejects relative-parent and home-relative segments in either slash style. A bare
            // ".." at the end of the path, with no slash after it, is not matched here.
            if (importDirectoryTextbox.Text.Contains("../") ||
                importDirectoryTextbox.Text.Contains(@"..\") ||
                importDirectoryTextbox.Text.Contains("~/") ||
                importDirectoryTextbox.Text.Contains(@"~\"))
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_PATH_ENTERED"), IconType.red_x);
            }

        }

        /// <summary>
        /// At least one of create or update must be ticked. This validator carries the error text
        /// for the pair.
        /// </summary>
        protected void NewRecordsValidate(object sender, ServerValidateEventArgs e)
        {
            if (recordOptionCreate.Checked == false && recordOptionUpdate.Checked == false)
            {
                e.IsValid = NewRecordsValidator.IsValid = false;
                NewRecordsValidator.ErrorMessage = genErrorText(getString("SDE_SELECTION_REQUIRED"), IconType.red_x);
            }
        }

        /// <summary>
        /// This applies the same rule as NewRecordsValidate but sets no message, so the pair
        /// produces only one error text.
        /// </summary>
        protected void UpdateRecordsValidate(object sender, ServerValidateEventArgs e)
        {
            if (recordOptionCreate.Checked == false && recordOptionUpdate.Checked == false)
            {
                e.IsValid = UpdateRecordsValidator.IsValid = false;
            }
        }

        /// <summary>
        /// The click is passed on to the host page with the original sender. If nothing subscribes,
        /// it does nothing.
        /// </summary>
        protected void importNowButton_click(object sender, EventArgs e)
        {
            if (ImportNowClick != null)
            {
                ImportNowClick(sender, e);
            }
        }

        /// <summary>
        /// The check is skipped when the path has already failed validation. That way the
        /// file-access test never runs on a rejected path.
        /// </summary>
        protected void testPathButton_click(object sender, EventArgs e)
        {
            // If the import directory is not valid, we can skip this test.
            if (!importDirectoryValidator.IsValid)
                return;

            try
            {
                // test to make sure we can read and write from this authentication context.
                Common commonScripts = new Common();
                commonScripts.TestFileAccess(ImportDirectory);

                // Success is shown through the validator too. IsValid is set to false only so the
                // message appears in the summary, and Display None hides the inline marker. A
                // caller that checks Page.IsValid after this test will therefore see the page as
                // invalid even on success.
                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE"), IconType.success);
                importDirectoryValidator.IsValid = false;
                importDirectoryValidator.Display = ValidatorDisplay.None;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_DOES_NOT"), IconType.red_x);
                importDirectoryValidator.IsValid = false;
            }
            catch (Exception)
            {
                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.red_x);
                importDirectoryValidator.IsValid = false;
            }
        }

        /// <summary>
        /// Gives the host access to the embedded schedule control so it can read or set the
        /// schedule.
        /// </summary>
        public uc_SchedulerEvent ConfigStatusObj { get { return importScheduleCtrl; } }

    }//-----------------------------------------------------------------------------
}
