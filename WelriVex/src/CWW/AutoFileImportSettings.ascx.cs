/*
 * A settings panel for automatic file import. Host pages read and set its state through properties
 * that map directly onto child controls: the import directory text, the enable and custom-path
 * checkboxes, the create and update record options, and optional footnotes. Validation happens on
 * the server. ValidateImportDirectory rejects empty paths, certain characters and relative
 * segments; the record validators require at least one option; and the test-path button runs
 * CheckNetworkLocation, which reports every outcome, including success, through
 * importDirectoryValidator's message. The Import Now button does no work itself and only forwards
 * the click through ImportNowClick. The custom-path checkbox decides whether the directory textbox
 * can be edited and whether the test button is shown.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.AccessControl;
using Obrefen.CWW.CWWLib;
using System.Security.Principal;



namespace Obrefen.CWW{
	public class AutoFileImportSettings: CWWBaseControl
	{
		/// <summary>
		/// Raised by importNowButton_click with the button as sender. If no host subscribes, the
		/// button has no effect.
		/// </summary>
		public event EventHandler ImportNowClick;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ImportSettingsBoundbox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;		
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
		protected System.Web.UI.WebControls.Table Table3;		
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;		
		
		protected System.Web.UI.WebControls.CheckBox chkAllowCustomPath;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel30;
		protected System.Web.UI.WebControls.TextBox importDirectoryTextbox;
		protected System.Web.UI.WebControls.CustomValidator importDirectoryValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton testPathButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel23;
		protected System.Web.UI.WebControls.CheckBox ckEnableAutoImport;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton importNowButton;
		protected System.Web.UI.WebControls.TableRow recordOptions;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected System.Web.UI.WebControls.CheckBox recordOptionCreate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel recordOptionCreateLabel;
		protected System.Web.UI.WebControls.CustomValidator NewRecordsValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected System.Web.UI.WebControls.CheckBox recordOptionUpdate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel recordOptionUpdateLabel;
		protected System.Web.UI.WebControls.CustomValidator UpdateRecordsValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton exportTemplateButton;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note fileFormatFootnote;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_NoteImportDir;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_NoteDoneDir;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer additionalFootnoteSpacer;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note additionalFootnote;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer footnoteLogDirSpacer;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnoteLogDir;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer footnoteImportDocuspSpacer;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnoteImportDocusp;

		#region Properties

		public System.Web.UI.WebControls.Unit Width
		{
			// Sizes the outer bound box, which holds every other part of the panel.
			get{ return ImportSettingsBoundbox.Width; }
			set{ ImportSettingsBoundbox.Width = value; }
		}

		public string ImportDirectory
		{
			// Reads and writes the textbox directly, so the value is exactly what the user typed,
			// untrimmed.
			get{ return importDirectoryTextbox.Text; }
			set{ importDirectoryTextbox.Text = value; }
		}


        public bool CustomImportDirectory
        {
            get { return chkAllowCustomPath.Checked; }
            // The setter only ticks the checkbox. The textbox and test button follow it only when
            // the first-request block of Page_Load or chkAllowCustomPath_CheckedChanged runs
            // afterwards.
            set 
            { 
                chkAllowCustomPath.Checked = value;                
            }
        }


		public bool ShowImportNowButton
		{
			get{ return importNowButton.Visible; }
			set{ importNowButton.Visible = value; }
		}

		public string FileFormatFootnote
		{
			get{ return fileFormatFootnote.Text; }
			// A null or empty value hides the note and stores "", so the getter then returns ""
			// rather than null. Unlike the other footnotes, this one has no spacer to toggle.
			set
			{
				if(string.IsNullOrEmpty(value))
				{
					fileFormatFootnote.Visible = false;
					fileFormatFootnote.Text =  "";
				}
				else
				{
					fileFormatFootnote.Visible = true;
					fileFormatFootnote.Text =  value;
				}
			}
		}

		public string AdditionalFootnote
		{
			get{ return additionalFootnote.Text; }
			// Same null-or-empty rule as FileFormatFootnote, but the paired spacer is shown or
			// hidden with the note so no empty gap is left.
			set
			{
				if(string.IsNullOrEmpty(value))
				{
					additionalFootnoteSpacer.Visible = additionalFootnote.Visible = false;
					additionalFootnote.Text =  "";
				}
				else
				{
					additionalFootnoteSpacer.Visible = additionalFootnote.Visible = true;
					additionalFootnote.Text =  value;
				}
			}
		}

		public string FootNoteLogDir
		{
			get{ return footnoteLogDir.Text; }
			// Same show and hide rule as AdditionalFootnote, with its own spacer.
			set
			{
				if(string.IsNullOrEmpty(value))
				{
					footnoteLogDirSpacer.Visible = footnoteLogDir.Visible = false;
					footnoteLogDir.Text =  "";
				}
				else
				{
					footnoteLogDirSpacer.Visible = footnoteLogDir.Visible = true;
					footnoteLogDir.Text =  value;
				}
			}
		}
		public string FootnoteImportDocusp
		{
			get{ return footnoteImportDocusp.Text; }
			// Same show and hide rule as AdditionalFootnote, with its own spacer.
			set
			{
				if(string.IsNullOrEmpty(value))
				{
					footnoteImportDocuspSpacer.Visible = footnoteImportDocusp.Visible = false;
					footnoteImportDocusp.Text =  "";
				}
				else
				{
					footnoteImportDocuspSpacer.Visible = footnoteImportDocusp.Visible = true;
					footnoteImportDocusp.Text =  value;
				}
			}
		}

		public bool ImportEnabled
		{
			get{ return ckEnableAutoImport.Checked; }
			set{ ckEnableAutoImport.Checked = value; }
		}

		public string ExportTemplateButtonNavigateUrl
		{
			get{ return exportTemplateButton.NavigateUrl; }
			set{ exportTemplateButton.NavigateUrl = value; }
		}

		public bool ShowRecordOptions
		{
			// Shows or hides the whole row holding both record options and their validators.
			get{ return recordOptions.Visible; }
			set{ recordOptions.Visible = value; }
		}


		public bool RecordOptionCreate
		{
			get{ return recordOptionCreate.Checked; }
			set{ recordOptionCreate.Checked = value; }
		}

		public string RecordOptionCreateLabel
		{
			get{ return recordOptionCreateLabel.Text; }
			set{ recordOptionCreateLabel.Text = value; }
		}

		public bool RecordOptionUpdate
		{
			get{ return recordOptionUpdate.Checked; }
			set{ recordOptionUpdate.Checked = value; }
		}

		public string RecordOptionUpdateLabel
		{
			get{ return recordOptionUpdateLabel.Text; }
			set{ recordOptionUpdateLabel.Text = value; }
		}



		public CustomValidator ImportDirectoryValidator
		{
			// Exposed so a host page can check IsValid or read the message after
			// ValidateImportDirectory or CheckNetworkLocation has run.
			get{ return importDirectoryValidator; }
		 }
		#endregion


		protected void Page_Load(object sender, EventArgs e)
		{	
			// On postbacks this block is skipped, so these control states are left as the postback
			// restored them.
			if(!this.Page.IsPostBack)
			{
				// The %INTERVAL% placeholder in the localized text is filled with the fixed value
				// 5, not with any setting.
				StyledLabel4.Text = getString("SDE_EVERY_PCT_MINUTES").Replace("%INTERVAL%", "5");
                StyledLabel2.Text = getString("SDE_CUSTOM") + " " + getString("SDE_IMPORT_DIRECTORY_PATH");
                // Enabled and ReadOnly both follow the custom-path checkbox, and the test button
                // is shown only when a custom path is allowed.
                importDirectoryTextbox.Enabled = CustomImportDirectory;
                importDirectoryTextbox.ReadOnly = !CustomImportDirectory;
                testPathButton.Visible = CustomImportDirectory;
                chkAllowCustomPath.Checked = CustomImportDirectory;
            }
            // Cleared on every request so the custom validator is tied to no input control.
            // ASP.NET then raises ServerValidate even when the textbox is empty, which the
            // empty-path check in ValidateImportDirectory depends on.
            importDirectoryValidator.ControlToValidate = null;
        }

        protected void ValidateImportDirectory(object sender, ServerValidateEventArgs e)
        {            
            // All three checks run without stopping, so when several fail, the last message set
            // wins. e.IsValid is only ever set to false here, never back to true.
            if(string.IsNullOrEmpty(importDirectoryTextbox.Text))
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_ENTER_PATH"), Obrefen.CWW.CWWLib.IconType.dangerIcon);
            }
            // Splitting on these characters gives more than one piece exactly when at least one of
            // them occurs. "D:\a#b" splits into two parts and is rejected, while "D:\ab" stays in
            // one piece.
            char[] illegalStringDelimiters = @"*?""=#%&$@<>^|".ToCharArray();
            if (importDirectoryTextbox.Text.Split(illegalStringDelimiters).Length > 1)
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_PATH_ENTERED"), Obrefen.CWW.CWWLib.IconType.dangerIcon);
            }
            // Rejects parent and home segments written with either slash, e.g. "D:\data\..\x" or
            // "~/in".
            if (importDirectoryTextbox.Text.Contains(@"../") || importDirectoryTextbox.Text.Contains(@"..\") || importDirectoryTextbox.Text.Contains(@"~/") || importDirectoryTextbox.Text.Contains(@"~\"))
            {
                e.IsValid = false;
                importDirectoryValidator.ErrorMessage = genErrorText(getString("SDE_INVALID_PATH_ENTERED"), Obrefen.CWW.CWWLib.IconType.dangerIcon);
            }

        }

		protected void NewRecordsValidate(object sender, ServerValidateEventArgs e)
		{
			// Passes when create, update or both are ticked. Otherwise it marks both the event
			// args and this validator invalid and sets the message; UpdateRecordsValidate runs the
			// same test but sets no message, so the text comes only from here.
			if(!(recordOptionCreate.Checked || recordOptionUpdate.Checked))
			{
				e.IsValid = NewRecordsValidator.IsValid = false;
				NewRecordsValidator.ErrorMessage = genErrorText(getString("SDE_SELECTION_REQUIRED"),IconType.dangerIcon);
			}
		}

		protected void UpdateRecordsValidate(object sender, ServerValidateEventArgs e)
		{
			if(!(recordOptionCreate.Checked || recordOptionUpdate.Checked))
			{
				e.IsValid = UpdateRecordsValidator.IsValid = false;
			}
		}

		protected void importNowButton_click(object sender, EventArgs e)
		{
			// Forwards the original sender and arguments unchanged to whoever subscribed.
			if(ImportNowClick != null)
				ImportNowClick(sender,e);
		}

		protected void testPathButton_click(object sender, EventArgs e)
		{						
			// Reads the result of ValidateImportDirectory for this postback, so a path it rejected
			// is never tested on disk.
			if (importDirectoryValidator.IsValid == false)
				return;

			CheckNetworkLocation(ImportDirectory);	
			
		}

        public void CheckNetworkLocation(string ImportDirectory)
        {
            // Every branch ends by setting importDirectoryValidator.IsValid to false, even on
            // success, which shows the read/write message with an information icon instead of a
            // danger icon. The host sees the result only through that validator. Branches that set
            // Display to None hide the inline text and leave the message to any validation summary
            // on the page.
            try
            {
                // When Common.IsValidPath returns false, the check ends at once with the
                // enter-path message.
                if (Common.IsValidPath(ImportDirectory) == false)
                {
                    importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_PATH"),IconType.dangerIcon);
                    importDirectoryValidator.IsValid = false;
                    importDirectoryValidator.Display = ValidatorDisplay.None;
                    return;
                }
                if (Common.IsDirectoryOnly(ImportDirectory) == true)
                {
                    // In the directory-only case a missing drive gives the must-be message,
                    // without any access test.
                    if (Common.IsDrivePresent(ImportDirectory) == true)
                    {
                        try
                        {
                            // Keeps only the first character and appends ":\", so an input
                            // starting with E is tested as "E:\". This reassigns the parameter,
                            // which hides the ImportDirectory property, so the textbox itself is
                            // not changed.
                            ImportDirectory = ImportDirectory.Substring(0, 1) + ":\\";
                            bool checkData = new Common().TestFileAccess(ImportDirectory);
                            // TestFileAccess returning true is treated as success.
                            if (checkData == true)
                            {
                                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE"), IconType.informationIcon);
                                importDirectoryValidator.IsValid = false;
                                importDirectoryValidator.Display = ValidatorDisplay.None;
                                return;
                            }
                            else
                            {
                                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"), IconType.dangerIcon);
                                importDirectoryValidator.IsValid = false;
                                return;
                            }

                        }
                        catch (System.IO.DirectoryNotFoundException dirEx)
                        {
                            // A missing directory gets its own message and is not logged. Any
                            // other failure is logged through ErrorLog and shows the generic
                            // read/write failure message.
                            importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_DOES_NOT"),IconType.dangerIcon);
                            importDirectoryValidator.IsValid = false;
                            return;
                        }
                        catch (Exception ex)
                        {
                            importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"),IconType.dangerIcon);
                            importDirectoryValidator.IsValid = false;
                            ErrorLog.getInstance().logInfo(ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"),IconType.dangerIcon);
                        importDirectoryValidator.IsValid = false;
                        importDirectoryValidator.Display = ValidatorDisplay.None;
                        return;
                    }

                }
                else
                {
                    // Paths that are not directory-only must also have a drive present. They are
                    // then rejected if Common.IsNetworkSharedPath returns true, before any access
                    // test.
                    if (Common.IsDrivePresent(ImportDirectory) == true)
                    {
                        try
                        {
                            bool network = Common.IsNetworkSharedPath(ImportDirectory);
                            if (network == true)
                            {
                                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"),IconType.dangerIcon);
                                importDirectoryValidator.IsValid = false;
                                importDirectoryValidator.Display = ValidatorDisplay.None;
                                return;
                            }

                            try
                            {
                                // Tests the full path as entered, whereas the directory-only
                                // branch tests only the drive root.
                                bool checkData = new Common().TestFileAccess(ImportDirectory);
                                if (checkData == true)
                                {
                                    importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE"),IconType.informationIcon);
                                    importDirectoryValidator.IsValid = false;
                                    importDirectoryValidator.Display = ValidatorDisplay.None;
                                    return;
                                }
                                else
                                {
                                    importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"),IconType.dangerIcon);
                                    importDirectoryValidator.IsValid = false;
                                    return;
                                }

                            }
                            catch (System.IO.DirectoryNotFoundException dirEx)
                            {
                                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_DOES_NOT"),IconType.dangerIcon);
                                importDirectoryValidator.IsValid = false;
                                return;
                            }
                            catch (Exception ex)
                            {
                                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"),IconType.dangerIcon);
                                importDirectoryValidator.IsValid = false;
                                ErrorLog.getInstance().logInfo(ex.Message);
                                return;
                            }

                        }
                        catch (System.Exception ex)
                        {
                            // Catches anything thrown by IsNetworkSharedPath; the inner catches
                            // already cover TestFileAccess.
                            importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"),IconType.dangerIcon);
                            importDirectoryValidator.IsValid = false;
                            ErrorLog.getInstance().logInfo(ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PATH_MUST_BE"),IconType.dangerIcon);
                        importDirectoryValidator.IsValid = false;
                        importDirectoryValidator.Display = ValidatorDisplay.None;
                        return;
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Anything thrown by IsValidPath, IsDirectoryOnly or IsDrivePresent ends up here.
                // It is logged, shown with the generic failure message, and its inline display is
                // hidden.
                importDirectoryValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DIRECTORY_READ_WRITE1"),IconType.dangerIcon);
                importDirectoryValidator.IsValid = false;
                importDirectoryValidator.Display = ValidatorDisplay.None;
                ErrorLog.getInstance().logInfo(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Builds an allow rule giving userName full control, inherited by subfolders and files,
        /// and adds it to the passed DirectorySecurity. The change exists only in that object until
        /// a caller writes it back to a directory.
        /// </summary>
        private static void AddUserToFolder(DirectorySecurity directorySecurity,string userName)
        {
            // Add the FileSystemAccessRule to the security settings.
            FileSystemAccessRule fileRule =
               new FileSystemAccessRule(userName, FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                  PropagationFlags.None, AccessControlType.Allow);           
            directorySecurity.AddAccessRule(fileRule);
            
        }

        protected void chkAllowCustomPath_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same textbox and test-button state as the first-request block of
            // Page_Load whenever the checkbox change is handled on a postback.
            importDirectoryTextbox.Enabled = chkAllowCustomPath.Checked;
            importDirectoryTextbox.ReadOnly = !chkAllowCustomPath.Checked;
            testPathButton.Visible = chkAllowCustomPath.Checked;
            CustomImportDirectory = chkAllowCustomPath.Checked;
        }
    }


}
