using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for queueEmailAlerts.
	/// </summary>
	public class queueEmailAlerts : Obrefen.CWW.CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage; 
		protected System.Web.UI.HtmlControls.HtmlInputHidden dataPosted;
		protected System.Web.UI.HtmlControls.HtmlInputHidden dataFieldColumns; 
		protected System.Web.UI.HtmlControls.HtmlInputHidden dataAlertItems;
		protected System.Web.UI.HtmlControls.HtmlInputHidden allEmailAddresses;
		protected System.Web.UI.HtmlControls.HtmlInputHidden displayName; 
		protected System.Web.UI.HtmlControls.HtmlInputHidden xamFieldColumns; 
		protected System.Web.UI.WebControls.Table disabledAletsWarning;
		protected System.Web.UI.WebControls.Label lbl_DisabledWarning;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
		protected System.Web.UI.WebControls.Table prefTable2121;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.TextBox txtProfileName;
		protected System.Web.UI.WebControls.CustomValidator profileDuplicateValidator;
		protected System.Web.UI.WebControls.CustomValidator profileNameValidator;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkEnable;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body2;
		protected System.Web.UI.WebControls.Table prefTable3121;
		protected System.Web.UI.WebControls.Image Image21;
		protected System.Web.UI.WebControls.CustomValidator valIncludedAlerts;
		protected System.Web.UI.WebControls.ListBox excludedItems;
		protected System.Web.UI.WebControls.Table Table3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton4;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton5;
		protected System.Web.UI.WebControls.ListBox includedItems;
		protected System.Web.UI.WebControls.Image Image25;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
		protected uc_alertThreshold uc_alertThreshold1;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox3;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton restoreButton;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body3;
		protected System.Web.UI.WebControls.Table Table1;
		protected System.Web.UI.WebControls.ListBox excludedFields;
		protected System.Web.UI.WebControls.Table Table5;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnIncludeAllFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnIncludeFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExcludeFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExcludeAllFields;
		protected System.Web.UI.WebControls.ListBox includedFields;
		protected System.Web.UI.WebControls.Table Table9;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveTop;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveUp;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveDown;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveBottom;
		protected System.Web.UI.WebControls.Table noteMessageTable;
		protected System.Web.UI.WebControls.TableRow trNoteSupplyLevels;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel noteImageSupplyLevels;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel noteMessageSupplyLevels;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnote_IncludedPrinterFields;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note bbfn_Fields_Amount_Note;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxXAM;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton restoreXAMButton;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
		protected System.Web.UI.WebControls.ListBox excludedXAMFields;
		protected System.Web.UI.WebControls.Table Table6;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnIncludeAllXAMFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnIncludeXAMFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExcludeXAMFields;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExcludeAllXAMFields;
		protected System.Web.UI.WebControls.ListBox includedXAMFields;
		protected System.Web.UI.WebControls.Table Table8;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveTopXAM;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveUpXAM;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveDownXAM;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnMoveBottomXAM;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note XAMFieldsNote;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnote_IncludedXAMFields;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer6;
		protected System.Web.UI.WebControls.CheckBox chk_Email_Enable;
		protected System.Web.UI.WebControls.TextBox newRecipient;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
		protected System.Web.UI.WebControls.ListBox currentRecipients;
		protected System.Web.UI.WebControls.CustomValidator emailCount;
		protected System.Web.UI.WebControls.CustomValidator emailSend;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDelete;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAll;
		protected System.Web.UI.WebControls.RadioButton automatic_subject_radio;
		protected System.Web.UI.WebControls.RadioButton custom_subject_radio;
		protected System.Web.UI.WebControls.TextBox txtCustomSubject;
		protected System.Web.UI.WebControls.CustomValidator customSubjectValidator;
		protected System.Web.UI.WebControls.RadioButton note_none_radio;
		protected System.Web.UI.WebControls.RadioButton note_front_radio;
		protected System.Web.UI.WebControls.RadioButton note_back_radio;
		protected System.Web.UI.WebControls.RadioButton note_replace_radio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblContent;
		protected System.Web.UI.WebControls.TextBox txtEmailBodyContent;
		protected System.Web.UI.WebControls.CustomValidator customNoteValidator;
		protected System.Web.UI.WebControls.CustomValidator commentTooLong;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer7;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer8;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
		protected System.Web.UI.WebControls.CustomValidator deleteError;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton2;
		public int		intProfileID;
		
        protected bool m_bPro = false;

        /*
         * TS 28348 : include the MAC and discovery fields by default for a new profile
         */
        private const string			DefaultIncludeFieldsWebPageInstalled = "ipAddress,printerModel,MACAddress,sysName,printerStatus,printServer,queueStatus,queueName,displayQueues";
        /// <summary>
        /// Default included device fields for the other install types. Each key must exist in
        /// Construct_AllDataFields, or populateIncludeExcludeFields adds it with a missing display
        /// name.
        /// </summary>
        private const string			DefaultIncludeFields = "MACAddress,sysName,printerStatus,queueStatus,queueName";
		
		public queueEmailAlerts()
		{
			Page.Init += new System.EventHandler(Page_Init);
		}
		/// <summary>
		/// Returns true when another profile on this server already has exactly this display name.
		/// The comparison is ordinal and case-sensitive. When editing, a match on the profile's own
		/// ID does not count, so a profile can be saved again under its own name.
		/// </summary>
		public bool duplicateProfileName(string strProfName)
		{
			bool dupProfileName = false;
			// Only profiles of the current server are scanned, so the same name may exist on other
			// servers. ServerID must parse as an int, or this throws.
			using(IDataReader	rdr = new ServerNotifyProfilesDB(GS.Dsn).getAllServerNotifyProfilesByServerID(int.Parse(ServerID)))
			{
				while( rdr.Read())
				{
					if (strProfName == rdr["snp_displayName"].ToString())
					{
						// No profileID means a new profile, so any match is a duplicate.
						if(Request.QueryString["profileID"] != null)
						{
							if(Request.QueryString["profileID"].ToString() == 
								rdr["snp_profileID"].ToString())
							{
								dupProfileName = false;
							}
							else
							{
								dupProfileName = true;
								break;
							}
						}
						else
						{
							dupProfileName = true;
							break;
						}
					}
				}
			}
			return dupProfileName;
		}
		/// <summary>
		/// Checks every rule and marks each failing validator, rather than stopping at the first
		/// error, so the user sees all errors at once. Returns false if any rule fails.
		/// </summary>
		private bool validFields()
		{
			bool bValid					= true;
			// The duplicate check runs only when the name is not blank, so at most one of the two
			// name validators fires.
			if (txtProfileName.Text.Trim().Length==0)
			{
				bValid = false;
				profileNameValidator.IsValid = false;
				profileNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PROFILE_IDENTITY_NAME"));//"Profile Name cannot be blank" 
			}
			else if (duplicateProfileName(txtProfileName.Text.Trim()))
			{
				bValid = false;
				profileDuplicateValidator.IsValid = false;
				profileDuplicateValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_HAVE_DUPLICATE1"));//"Cannot Have Duplicate Profile Names"
			}

			// When the client script posted "save", the hidden fields hold the comma-joined lists
			// it serialized. Otherwise the server-side list boxes are the source. The same choice
			// is repeated in btnSave_Click, retainFields and both restore handlers.
			string selectedItems = dataAlertItems.Value;
			
			if (!dataPosted.Value.Equals("save"))
			{
				selectedItems = getListBoxItems(includedItems);
			}

			// An empty list gives "" from getListBoxItems, so a profile with no alert condition is
			// rejected here.
			if (selectedItems.Length == 0)
			{
				bValid = false;
				valIncludedAlerts.IsValid = false;
				valIncludedAlerts.ErrorMessage =genErrorText(getString("SDE_MIN1_ALERT_FIELD"));//"You must include at least 1 alert field to notify."
			}

			if(custom_subject_radio.Checked && txtCustomSubject.Text.Trim().Length == 0)
			{
				bValid = false;
				customSubjectValidator.IsValid = false;
				customSubjectValidator.ErrorMessage =genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_SUBJECT"));//"If 'Custom Subject Line' is selected a subject line must be entered";
			}
			
			// Only the "front" and "back" note modes require body text. "Replace" with empty text
			// passes this check.
			if(note_back_radio.Checked || note_front_radio.Checked)
			{
				if(txtEmailBodyContent.Text.Trim().Length == 0)
				{
					bValid = false;
					customNoteValidator.IsValid = false;
					customNoteValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_NOTE"));//"If a Custom body Text is designated a Custom Body Note must be entered";
				}
			}

			// The limit applies to the untrimmed text, while save stores the trimmed text. Text of
			// 1025 characters that trims to 1000 is still rejected.
			if(txtEmailBodyContent.Text.Length>1024)
			{
				bValid = false;
				commentTooLong.IsValid = false;
				commentTooLong.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ADDITIONAL_BODY_TEXT1"));//"The Additional Body Text is too long. Max Length of 1024";
			}

			string currentRecipientsList = allEmailAddresses.Value;
			if (!dataPosted.Value.Equals("save"))
			{
				currentRecipientsList = getListBoxItems(currentRecipients);
			}
			
			// Recipients are required only while e-mail sending is enabled, so a disabled profile
			// may be saved with no recipients.
			if(chk_Email_Enable.Checked && currentRecipientsList.Length == 0)
			{
				bValid = false;
				emailCount.IsValid = false;
				emailCount.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"));//"No recipients were designated. You must designate at least one recipient";
			}
			return bValid;
		}
		/// <summary>
		/// Joins the item values with commas and no spaces, for example "a,b,c". An empty list
		/// gives "". Values that contain a comma would split into several items when read back.
		/// </summary>
		private string getListBoxItems(ListBox lstTemp)
		{
			string items = "";
			for(int i = 0; i < lstTemp.Items.Count; i++)
			{
				if(i != 0)
				{
					items += ",";
				}
				items += lstTemp.Items[i].Value.ToString();
			}
			return items;
		}
		/// <summary>
		/// Saves the profile, then redirects to the caller. On any validation failure it rebuilds
		/// the list boxes from the posted data so the user's choices survive.
		/// </summary>
		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			this.MasterPage.DisableSmartNav = true;
			string xamFields			= xamFieldColumns.Value;
			string selectedFields			= dataFieldColumns.Value;
			string currentRecipientsList 	= allEmailAddresses.Value;
			string alertItems				= dataAlertItems.Value;
            string profName = displayName.Value;
			if (!dataPosted.Value.Equals("save"))
			{
				selectedFields				= getListBoxItems(includedFields);
				currentRecipientsList		= getListBoxItems(currentRecipients);
				alertItems					= getListBoxItems(includedItems);
				xamFields					= getListBoxItems(includedXAMFields);
			}
			// The name comes from the text box, not from the displayName hidden field read above.
			profName = txtProfileName.Text;
			
			// validFields must run even when the threshold control is invalid, so that all
			// validator messages are set.
			if (validFields() && uc_alertThreshold1.IsValid)
			{
				//Need to convert alertItems to a statusMask
				string[]	arrTemp		= alertItems.Split(new char[]{','});
				QueueStatusType statusMask		= QueueStatusType.none;

                for (int i = 0; i < arrTemp.Length; i++)
                {
                    switch (arrTemp[i].ToString())
                    {
                        case "paperJam":        statusMask |= QueueStatusType.paperJam;         break; // SDE_PAPER_JAMMED
                        case "noToner":         statusMask |= QueueStatusType.noToner;          break; // SDE_NO_TONER
                        case "noPaper":         statusMask |= QueueStatusType.noPaper;          break; // SDE_OUT_OF_PAPER
                        case "intervention":    statusMask |= QueueStatusType.intervention;     break; // SDE_USER_INTERVENTION_REQUIRED
                        case "offline":         statusMask |= QueueStatusType.offline;          break; // SDE_OFFLINE
                        case "doorOpen":        statusMask |= QueueStatusType.doorOpen;         break; // SDE_DOOR_OPEN
                        case "tonerLow":        statusMask |= QueueStatusType.tonerLow;         break; // SDE_TONER_LOW
                        case "unknown":         statusMask |= QueueStatusType.unknown;          break; // SDE_SERVER_STATUS_UNKNOWN
                        // The client value "paperProb" maps to the enum member paperProblem. The
                        // load code in Construct_DataFields uses the same pair.
                        case "paperProb":       statusMask |= QueueStatusType.paperProblem;     break; // SDE_PAPER_PROBLEM
                        case "punt":            statusMask |= QueueStatusType.punt;             break; // SDE_PAGE_PUNT
                        case "binFull":         statusMask |= QueueStatusType.binFull;          break; // SDE_OUTPUT_BIN_FULL
                        case "noMemory":        statusMask |= QueueStatusType.noMemory;         break; // SDE_OUT_OF_MEMORY
                        case "unavailable":     statusMask |= QueueStatusType.unavailable;      break; // SDE_UNAVAILABLE_ANY_USE
                        case "paused":          statusMask |= QueueStatusType.paused;           break; // SDE_PAUSED
                        case "error":           statusMask |= QueueStatusType.error;            break; // SDE_UNSPECIFIED_ERROR
                        case "manualFeed":      statusMask |= QueueStatusType.manualFeed;       break; // SDE_MANUAL_FEED_REQUIRED
                        default: continue;
                    }
                }

				    string customSubject = "";
				    bool automaticSubject = true;
				    if(custom_subject_radio.Checked)
				    {
					    automaticSubject = false;
				    }
				    // The subject text is stored even when the automatic subject is chosen, so
				    // switching back to custom later keeps it.
				    customSubject = txtCustomSubject.Text.Trim().ToString();
				
				    string customNote = "";
				    // Stored note modes: 0 none, 1 front, 2 back, 3 replace. Construct_DataFields
				    // reads the same numbers back, so both places must change together. If no
				    // radio is checked, 0 is stored.
				    int customNoteType = 0;
				    if(note_none_radio.Checked)
				    {
					    customNoteType = 0;
				    }
				    else if(note_front_radio.Checked)
				    {
					    customNoteType = 1;
				    }
				    else if(note_back_radio.Checked)
				    {
					    customNoteType = 2;
				    }
				    else if(note_replace_radio.Checked)
				    {
					    customNoteType = 3;
				    }
				    customNote = txtEmailBodyContent.Text.Trim().ToString();

				    // The database stores a "disabled" flag, which is the inverse of the Enable
				    // check box.
				    bool disabledFlag = false;

				    if(chkEnable.Checked)
				    {
					    disabledFlag = false;
				    }
				    else
				    {
					    disabledFlag = true;
				    }

                    // On postback intProfileID is not kept between requests, so it is read again
                    // from the query string. A nonzero value selects update, and zero selects
                    // insert.
                    if (Request.QueryString["profileID"] != null)
                    {
                        intProfileID = Convert.ToInt32(Request.QueryString["profileID"].ToString());
                    }


				    ServerNotifyProfilesDB serverNotifyDb = new ServerNotifyProfilesDB(GS.Dsn);
				    
				    // The threshold is stored in minutes, together with the chosen units for
				    // display. For example, 2 hours gives 120.
				    int minutesTemp = Common.TimeSpanUnitsToMinutes(this.uc_alertThreshold1.LeadingEdgeThresholdValue, this.uc_alertThreshold1.LeadingEdgeThresholdUnits);
				    // Snapshot retention is converted from days to minutes. For example, 14 days
				    // gives 14 * 24 * 60 = 20160.
				    int snapshotTemp = Common.getAlertThresholdDaysToKeep() * 24 * 60;

				    // Retention is raised so that it outlasts the threshold. For example, a 15-day
				    // threshold of 21600 minutes against 14 days sets 21600/24/60 + 1 = 16 days.
				    // Integer division truncates, and the + 1 covers the remainder. Retention is
				    // only ever raised here, never lowered.
				    if (minutesTemp >= snapshotTemp)
					    Common.setAlertThresholdDaysToKeep(minutesTemp/24/60 +1);

				    if(intProfileID != 0)
				    {
					    // Updating does not call notifyEmailsForNewNotifyProfile; only new
					    // profiles trigger it.
					    serverNotifyDb.updateServerNotifyProfilesNoCategories(intProfileID, profName, int.Parse(ServerID), (long) statusMask, currentRecipientsList, LangID, selectedFields, false, automaticSubject, customSubject, customNoteType, customNote, disabledFlag, xamFields, minutesTemp, (int) this.uc_alertThreshold1.LeadingEdgeThresholdUnits, chk_Email_Enable.Checked, false);
						
					    ActionLog.addActionLog(this.GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_STATUS_ALERTS_UPDATED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
				    }
				    else
				    {
					    // The threshold minutes are computed again here with the same call as
					    // minutesTemp. The returned ID is needed by the notification call that
					    // follows.
					    intProfileID = serverNotifyDb.addServerNotifyProfiles(profName, int.Parse(ServerID), (long) statusMask, currentRecipientsList, LangID, selectedFields, false, automaticSubject, customSubject, customNoteType, customNote, disabledFlag, xamFields, Common.TimeSpanUnitsToMinutes(this.uc_alertThreshold1.LeadingEdgeThresholdValue, this.uc_alertThreshold1.LeadingEdgeThresholdUnits), (int) this.uc_alertThreshold1.LeadingEdgeThresholdUnits, chk_Email_Enable.Checked, false, 0, 0, 0);

					    // Runs after the insert so it receives the new profile ID, with the status
					    // mask as the alert filter.
					    new Obrefen.CWW.CWWLib.EmailAlerts(GS).notifyEmailsForNewNotifyProfile(AlertThresholdType.Status, intProfileID, (long)((int) statusMask), 0, int.Parse(this.ServerID));
						
					    ActionLog.addActionLog(this.GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_STATUS_ALERTS_CONFIGURED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
				    }

				    // Response.Redirect ends the request, so nothing should follow this call.
				    returnCaller();
			    }
                else
                {
				    retainFields(sender, e);
                }
		}
		/// <summary>
		/// Rebuilds every list box from the posted values after a failed save, because the
		/// client-side list moves are not otherwise restored on the server.
		/// </summary>
		public void retainFields(object sender, EventArgs e)
		{
			string xamFields			= xamFieldColumns.Value;
			string selectedFields			= dataFieldColumns.Value;
			string currentRecipientsList 	= allEmailAddresses.Value;
			string alertItems				= dataAlertItems.Value;
			
			if (!dataPosted.Value.Equals("save"))
			{
				selectedFields				= getListBoxItems(includedFields);
				currentRecipientsList		= getListBoxItems(currentRecipients);
				alertItems					= getListBoxItems(includedItems);
				xamFields					= getListBoxItems(includedXAMFields);
			}
			
			// The lists are cleared before repopulating, because the populate methods only add
			// items.
			includedFields.Items.Clear();
			excludedFields.Items.Clear();
			populateIncludeExcludeFields(selectedFields);
			
			// The first item is selected in each non-empty list. Setting SelectedIndex on an empty
			// list would throw.
			if (excludedFields.Items.Count > 0)	excludedFields.SelectedIndex = 0;
			if (includedFields.Items.Count > 0)	includedFields.SelectedIndex = 0;

			//TS 26788
			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();
			populateIncludeExcludeXAMFields(xamFields);
			
			if (excludedXAMFields.Items.Count > 0)	excludedXAMFields.SelectedIndex = 0;
			if (includedXAMFields.Items.Count > 0)	includedXAMFields.SelectedIndex = 0;

			currentRecipients.Items.Clear();
			// A null or blank list leaves no recipients. Recipients are added as raw text, without
			// the sanitizing used in Construct_DataFields.
			if (currentRecipientsList!=null && currentRecipientsList.Trim().Length>0)
			{
				string[] arrTemp1			= currentRecipientsList.Split(new char[]{','});
				for (int i=0; i<arrTemp1.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(arrTemp1[i]));
				}
			}

			resetIncludedExcludedAlerts(alertItems);
			// The text boxes are enabled again to match the posted radio buttons, because the
			// client may have toggled them.
			txtCustomSubject.Enabled = custom_subject_radio.Checked;
			txtEmailBodyContent.Enabled = !note_none_radio.Checked;

		}

		/// <summary>
		/// Builds the alert-condition lists in a fixed order, whatever order alertItems was in.
		/// Each condition goes to the included list if its name appears anywhere in alertItems as a
		/// substring, and to the excluded list otherwise. With a null alertItems both lists stay
		/// empty.
		/// </summary>
		private void resetIncludedExcludedAlerts(string alertItems)
		{
			includedItems.Items.Clear();
			excludedItems.Items.Clear();
			if(alertItems != null)
			{
				if(alertItems.IndexOf("unknown") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"), "unknown"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"), "unknown"));
				}

				if(alertItems.IndexOf("error") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"), "error"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"), "error"));
				}

				if(alertItems.IndexOf("punt") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAGE_PUNT"), "punt"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAGE_PUNT"), "punt"));
				}

				if(alertItems.IndexOf("noMemory") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"), "noMemory"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"), "noMemory"));
				}

				if(alertItems.IndexOf("paused") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAUSED"), "paused"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAUSED"), "paused"));
				}

				if(alertItems.IndexOf("unavailable") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"), "unavailable"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"), "unavailable"));
				}

				if(alertItems.IndexOf("paperJam") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_JAMMED"), "paperJam"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_JAMMED"), "paperJam"));
				}

				if(alertItems.IndexOf("noToner") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_TONER"), "noToner"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_TONER"), "noToner"));
				}

				if(alertItems.IndexOf("noPaper") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"), "noPaper"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"), "noPaper"));
				}

				if(alertItems.IndexOf("doorOpen") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DOOR_OPEN"), "doorOpen"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DOOR_OPEN"), "doorOpen"));
				}

				if(alertItems.IndexOf("binFull") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"), "binFull"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"), "binFull"));
				}
				if(alertItems.IndexOf("intervention") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"), "intervention"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"), "intervention"));
				}
				if(alertItems.IndexOf("manualFeed") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"), "manualFeed"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"), "manualFeed"));
				}
				if(alertItems.IndexOf("offline") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OFFLINE"), "offline"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OFFLINE"), "offline"));
				}
				if(alertItems.IndexOf("tonerLow") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_TONER_LOW"), "tonerLow"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_TONER_LOW"), "tonerLow"));
				}
				if(alertItems.IndexOf("paperProb") != -1)
				{
					includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"), "paperProb"));
				}
				else
				{
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"), "paperProb"));
				}

				if(excludedItems.Items.Count > 0)	excludedItems.SelectedIndex = 0;
				if(includedItems.Items.Count > 0)	includedItems.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// TS 28348
		/// Build the included/excluded fields from the given columns string
		/// by first building a list of defaults and removing the selected fields and placing
		/// the removed fields in includedFields
		/// All fields in strColumns will be placed in the includedFields
		/// Everything else that's left will be placed in excludedFields
		/// </summary>
		/// <param name="strColumns">
		/// The fields which are currently included
		/// </param>
		private void populateIncludeExcludeFields(string strColumns)
		{
		
			string[]				columns		= null;
			if (strColumns!=null && strColumns.Trim().Length>0)
			{
				columns				= strColumns.Split(new char[]{','});
			}
			
			// retrieve the mapping of field names to display names for all fields to display
			SortedList				orgFields	= Construct_AllDataFieldsSortedList();
            // Set by the inner loop for each key. The loop writes it on every pass, so a leftover
            // value from the previous key never decides the outcome.
            bool                    isFound = false;
            // get all the active disable columns list(Partner disable columns for partnered builds)
            string[] activeDisableCols = getDisabledCustomColumns().Split(new char[] { ',' });
			//
			// first add any fields we want to remove
			// these need to be added to the included list first
			// since they won't be in the omitted columns
			//
			if (columns!=null)
			{
				foreach (string key in columns)
				{
                    for (int i = 0; i < activeDisableCols.Length; i++)
                    {
                        if (activeDisableCols[i].ToString().Equals(key))
                        {
                            isFound=true;
                            break;
                        }
                        else
                        {
                            isFound = false;
                        }
                    }

                    if (!isFound)
                    {
                        // Without the professional flag, professional-only keys in a stored
                        // profile are dropped instead of being shown. duplexPct, supplyLevels and
                        // managed are not in this list.
                        if (CWWPro == false)
                        {
                            if (!key.Equals("targetVolume") && !key.Equals("utilPercentage") && !key.Equals("ipAddressChanged") && !key.Equals("jobTracking") && !key.Equals("obrefenAssetNumber"))
                            {
                                includedFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)orgFields[key]), SanitizerCenter.GetSafeHtmlFragment(key)));
                                // Removing the key here is what keeps an included field out of the
                                // excluded list built below.
                                orgFields.Remove(key);
                            }
                        }
                        else
                        {
                            includedFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)orgFields[key]), SanitizerCenter.GetSafeHtmlFragment(key)));
                            orgFields.Remove(key);
                        }
                    }
				}
			}
	
			//
			// add all remaining unused fields to the alert fields list
			//
			IDictionaryEnumerator	enumerator	= orgFields.GetEnumerator();

			while (enumerator.MoveNext()) 
				excludedFields.Items.Add(new ListItem((string)enumerator.Value, (string)enumerator.Key));
		}

		/// <summary>
		/// TS 26788
		/// Build the included/excluded fields from the given columns string
		/// by first building a list of defaults and removing the selected fields and placing
		/// the removed fields in includedFields
		/// All fields in strColumns will be placed in the includedFields
		/// Everything else that's left will be placed in excludedFields
		/// </summary>
		/// <param name="strColumns">
		/// The fields which are currently included
		/// </param>
		private void populateIncludeExcludeXAMFields(string strColumns)
		{		
			string[]				columns		= null;
			if (strColumns!=null && strColumns.Trim().Length>0)
			{
				columns				= strColumns.Split(new char[]{','});
			}
			
			// retrieve the mapping of field names to display names for all fields to display
            NotifyProfiles			profiles	= new NotifyProfiles(GS);
			profiles.GS			= GS;
			
			SortedList				orgFields	= profiles.Construct_AllXAMDataFieldsSortedList(LangID);

			//
			// first add any fields we want to remove
			// these need to be added to the included list first
			// since they won't be in the omitted columns
			//
			if (columns!=null)
			{
				foreach (string key in columns)
				{
					includedXAMFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)orgFields[key]), SanitizerCenter.GetSafeHtmlFragment(key)));
					orgFields.Remove(key);
				}
			}
	
			//
			// add all remaining unused fields to the alert fields list
			//
			IDictionaryEnumerator	enumerator	= orgFields.GetEnumerator();

			while (enumerator.MoveNext()) 
				excludedXAMFields.Items.Add(new ListItem((string)enumerator.Value, (string)enumerator.Key));
		}

		/// <summary>
		/// Returns to the page in "redir" only when it is a relative URL; otherwise it returns to
		/// the profiles list. ServerID is appended with "?", so a redir that already has a query
		/// string ends up with a second "?".
		/// </summary>
		private void returnCaller()
		{
			string				redir		= Request.QueryString["redir"];
			if (redir == null || redir.Length==0 || !isLocalRedirect(redir))
			{
				redir				= "queueEmailAlertsProfiles.aspx";
			}
			redir					+= "?ServerID=" + Request.QueryString["ServerID"];
			Response.Redirect(redir);
		}

		private static bool isLocalRedirect(string url)
		{
			if (url.Length > 1 && (url[0] == '/' || url[0] == '\\') && (url[1] == '/' || url[1] == '\\'))
			{
				return false;
			}
			Uri parsed;
			return Uri.TryCreate(url, UriKind.Relative, out parsed);
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
            returnCaller();
		}
		/// <summary>
		/// TS 26788
		/// </summary>
		protected void btnRestoreXAM_Click(object sender, System.EventArgs e)
		{
			NotifyProfiles			profiles	= new NotifyProfiles(GS);
			profiles.GS							= GS;
			profiles.LangObject					= LangObject;
			string strColumns					= "";
			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();
			populateIncludeExcludeXAMFields(strColumns);
			
			if (excludedXAMFields.Items.Count > 0)	excludedXAMFields.SelectedIndex = 0;
			if (includedXAMFields.Items.Count > 0)	includedXAMFields.SelectedIndex = 0;
			
			string fields				= dataFieldColumns.Value;
            // fields.Length is read before the null check, so a null here would throw before the
            // check is reached. The hidden field value is normally "" rather than null.
            if (fields.Length == 0 || fields == null)
				fields					= getListBoxItems(includedFields);
			includedFields.Items.Clear();
			excludedFields.Items.Clear();
			populateIncludeExcludeFields(fields);
			
			if (excludedFields.Items.Count > 0)	excludedFields.SelectedIndex = 0;
			if (includedFields.Items.Count > 0)	includedFields.SelectedIndex = 0;

			string recipients			= allEmailAddresses.Value;
			string alertItems			= dataAlertItems.Value;
			if (!dataPosted.Value.Equals("save"))
			{
				recipients				= getListBoxItems(currentRecipients);
				alertItems				= getListBoxItems(includedItems);
			}

			currentRecipients.Items.Clear();
			if (recipients!=null && recipients.Trim().Length>0)
			{
				string[] arrList		= recipients.Split(new char[]{','});
				for (int i=0; i<arrList.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(arrList[i]));
				}
			}

			resetIncludedExcludedAlerts(alertItems);
			this.DataBind();
		}
		/// <summary>
		/// Restores default settings for Included Fields/Excluded Field Boxes
		/// </summary>
		protected void btnRestore_Click(object sender, System.EventArgs e)
		{
			includedFields.Items.Clear();
			excludedFields.Items.Clear();
			string strColumns				= "";
			if (GS.gs_installType>1)
			{
				strColumns					= DefaultIncludeFieldsWebPageInstalled;
			}
			else
			{
				strColumns					= DefaultIncludeFields;
			}
		
			populateIncludeExcludeFields(strColumns);
			// These are set without count checks. This relies on the defaults making both lists
			// non-empty.
			includedFields.SelectedIndex	= 0;
			excludedFields.SelectedIndex	= 0;

			string xamFields				= xamFieldColumns.Value;
			if (xamFields.Length==0 || xamFields==null)
			{
				xamFields					= getListBoxItems(includedXAMFields);
			}
			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();
			populateIncludeExcludeXAMFields(xamFields);
			if (excludedXAMFields.Items.Count > 0)	excludedXAMFields.SelectedIndex = 0;
			if (includedXAMFields.Items.Count > 0)	includedXAMFields.SelectedIndex = 0;

			string recipients				= allEmailAddresses.Value;
			string alertItems				= dataAlertItems.Value;
			if (!dataPosted.Value.Equals("save"))
			{
				recipients					= getListBoxItems(currentRecipients);
				alertItems					= getListBoxItems(includedItems);
			}

			currentRecipients.Items.Clear();
			if (recipients!=null && recipients.Trim().Length>0)
			{
				string[]	arrList			= recipients.Split(new char[]{','});
				for (int i=0; i<arrList.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(arrList[i]));
				}
			}

			resetIncludedExcludedAlerts(alertItems);
		}
		/// <summary>
		/// Retrieve all printer data fields from the database with ordinals
		/// </summary>
		private void Construct_DataFields()
		{
			// grab all the header row values from the database query
			bool					isEdit			= false;
			// The reader is opened even for a new profile. For ID 0 it is simply never read.
			using(IDataReader rdr = new ServerNotifyProfilesDB(GS.Dsn).getServerNotifyProfilesByProfileID(intProfileID))
			{
				if(intProfileID != 0)
				{
					// If the ID has no row, isEdit stays false. The form then gets the default
					// fields below, but no defaults for alerts or the threshold.
					if(rdr.Read())
					{
						isEdit = true;
						txtProfileName.Text = rdr["snp_displayName"].ToString();
						custom_subject_radio.Checked = !rdr.GetBoolean(rdr.GetOrdinal("snp_automaticSubject"));
						automatic_subject_radio.Checked = rdr.GetBoolean(rdr.GetOrdinal("snp_automaticSubject"));
						txtCustomSubject.Text = getDBString(rdr, "snp_customSubjectText");
						txtCustomSubject.Enabled= custom_subject_radio.Checked;
						// In Settings table all the durations saved in the DB are minutes only. So Using the Common Method for calculating
					// day,hr,min
					int minutes = getDBInt32(rdr, "snp_thresholdValue");
					int fromDB =getDBInt32(rdr, "snp_thresholdUnits");
						this.uc_alertThreshold1.LeadingEdgeThresholdValue = Common.TimeSpanUnitsFromMinutes(minutes, (TimeSpanUnits)fromDB);
						this.uc_alertThreshold1.LeadingEdgeThresholdUnits = (TimeSpanUnits)fromDB;
						chk_Email_Enable.Checked = getDBBit(rdr,"snp_emailEnabled");
						switch(Convert.ToInt32(rdr["snp_customNoteType"]))
						{
							case 0 : 
								 note_none_radio.Checked = true;
								break;
							case 1:
								note_front_radio.Checked = true;
								break;
							case 2:
								note_back_radio.Checked = true;
								break;
							case 3:
								note_replace_radio.Checked = true;
								break;
							default:
								break;
						}
						txtEmailBodyContent.Text = rdr["snp_customBodyText"].ToString();
						txtEmailBodyContent.Enabled = !note_none_radio.Checked;
						// The "replace" note mode disables the device-fields box, since the body
						// text is replaced.
						Boundbox3.Enabled = !note_replace_radio.Checked;
						// A direct cast: a NULL snp_emailAddresses would throw here.
						string addresses =((string)rdr["snp_emailAddresses"]).Trim();
						if(addresses != "")
						{
							string[] splitAddresses = addresses.Split(new char[]{','});
							for(int i = 0; i < splitAddresses.Length; i++)
							{
								currentRecipients.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(splitAddresses[i])));
							}
						}
						// The same bit-to-name pairs as btnSave_Click, in the same display order
						// as resetIncludedExcludedAlerts.
						long	flags = Convert.ToInt64(rdr["snp_statusMask"]);
							
						if ((flags & (long) QueueStatusType.unknown) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"), "unknown"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"), "unknown"));
						}

						if ((flags & (long) QueueStatusType.error) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"), "error"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"), "error"));
						}

						if ((flags & (long) QueueStatusType.punt) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAGE_PUNT"), "punt"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAGE_PUNT"), "punt"));
						}

						if ((flags & (long) QueueStatusType.noMemory) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"), "noMemory"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"), "noMemory"));
						}

						if ((flags & (long) QueueStatusType.paused) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAUSED"), "paused"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAUSED"), "paused"));
						}

						if ((flags & (long) QueueStatusType.unavailable) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"), "unavailable"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"), "unavailable"));
						}

						if ((flags & (long) QueueStatusType.paperJam) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_JAMMED"), "paperJam"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_JAMMED"), "paperJam"));
						}

						if ((flags & (long) QueueStatusType.noToner) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_TONER"), "noToner"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_TONER"), "noToner"));
						}

						if ((flags & (long) QueueStatusType.noPaper) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"), "noPaper"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"), "noPaper"));
						}

						if ((flags & (long) QueueStatusType.doorOpen) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DOOR_OPEN"), "doorOpen"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DOOR_OPEN"), "doorOpen"));
						}

						if ((flags & (long) QueueStatusType.binFull) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"), "binFull"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"), "binFull"));
						}

						if ((flags & (long) QueueStatusType.intervention) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"), "intervention"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"), "intervention"));
						}
						if ((flags & (long) QueueStatusType.manualFeed) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"), "manualFeed"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"), "manualFeed"));
						}
						if ((flags & (long) QueueStatusType.offline) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OFFLINE"), "offline"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OFFLINE"), "offline"));
						}
						if ((flags & (long) QueueStatusType.tonerLow) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_TONER_LOW"), "tonerLow"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_TONER_LOW"), "tonerLow"));
						}
						if ((flags & (long) QueueStatusType.paperProblem) != 0)
						{
							includedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"), "paperProb"));
						}
						else
						{
							excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"), "paperProb"));
						}
					}
				}
				else
				{
					// New profile: every condition starts excluded, in the shared display order.
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SERVER_STATUS_UNKNOWN"), "unknown"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNSPECIFIED_ERROR"), "error"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAGE_PUNT"), "punt"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_MEMORY"), "noMemory"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAUSED"), "paused"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNAVAILABLE_ANY_USE"), "unavailable"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_JAMMED"), "paperJam"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO_TONER"), "noToner"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUT_OF_PAPER"), "noPaper"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DOOR_OPEN"), "doorOpen"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL"), "binFull"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_USER_INTERVENTION_REQUIRED"), "intervention"));
                    
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MANUAL_FEED_REQUIRED"), "manualFeed"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OFFLINE"), "offline"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_TONER_LOW"), "tonerLow"));
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_PAPER_PROBLEM"), "paperProb"));
					note_none_radio.Checked = true;
					txtCustomSubject.Enabled = custom_subject_radio.Checked;
					txtEmailBodyContent.Enabled = !note_none_radio.Checked;
					// New profiles default to a 15-minute threshold.
					this.uc_alertThreshold1.LeadingEdgeThresholdValue = 15;
					this.uc_alertThreshold1.LeadingEdgeThresholdUnits = TimeSpanUnits.Minutes;
					automatic_subject_radio.Checked = true;
					note_none_radio.Checked = true;
				}
					
				if(excludedItems.Items.Count > 0)	excludedItems.SelectedIndex = 0;
				if(includedItems.Items.Count > 0)	includedItems.SelectedIndex = 0;
				
				string columns			= "";
				// A new profile starts enabled, with the install-type default fields.
				if(!isEdit)
				{
                    chkEnable.Checked = true;

					if (GS.gs_installType>1)
					{
						columns = DefaultIncludeFieldsWebPageInstalled;
					}
					else
                    {
                        columns = DefaultIncludeFields;
                    }
				}
                else
                {
                    // Still inside the using block, because rdr remains positioned on the row read
                    // above.
                    columns = (string)rdr["snp_selectedColumns"];
					chkEnable.Checked = !rdr.GetBoolean(rdr.GetOrdinal("snp_disableProfile"));
                }

                populateIncludeExcludeFields(columns);
				if (excludedFields.Items.Count > 0)	excludedFields.SelectedIndex = 0;
				if (includedFields.Items.Count > 0)	includedFields.SelectedIndex = 0;
				
				//TS 26788
				string xamColumns				= "";
				if (isEdit)
				{
					xamColumns					= (string)rdr["snp_xamColumns"];
				}
                
				// A stored empty value leaves all asset-manager fields excluded.
				if (xamColumns.Length==0)
                {
                    xamColumns = "";   // new profile
                }
				populateIncludeExcludeXAMFields(xamColumns);
				if (excludedXAMFields.Items.Count > 0)	excludedXAMFields.SelectedIndex = 0;
				if (includedXAMFields.Items.Count > 0)	includedXAMFields.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// GetAllDataColumns - Puts report fields into a list in alphabetical order
		/// </summary>
		public SortedList Construct_AllDataFieldsSortedList()
		{															 
			Hashtable	fields			= Construct_AllDataFields();
			SortedList	sortedList		= new SortedList();
			
			foreach(DictionaryEntry entry in fields)
			{
				// if item already exists adding add a space in front of it to be unique
				// repeat until unique
				try
				{
					sortedList.Add(entry.Key, entry.Value);
				}
				catch(ArgumentException)
				{
					// key already exists, add space and try again
					System.Text.StringBuilder builder = new System.Text.StringBuilder(entry.Key.ToString());
					while(sortedList.Contains(builder))
					{
						builder.Append(" ");
					}

					sortedList.Add(builder, entry.Value);
				}
				catch(NotSupportedException)
				{				
					// key already exists, add space and try again
					System.Text.StringBuilder builder = new System.Text.StringBuilder(entry.Key.ToString());
					while(sortedList.Contains(builder))
					{
						builder.Append(" ");
					}
					sortedList.Add(builder, entry.Value);
				}
				catch(OutOfMemoryException)
				{	
					// key already exists, add space and try again
					System.Text.StringBuilder builder = new System.Text.StringBuilder(entry.Key.ToString());
					while(sortedList.Contains(builder))
					{
						builder.Append(" ");
					}
					sortedList.Add(builder, entry.Value);
				}
				catch(InvalidOperationException)
				{				
					// key already exists, add space and try again
					System.Text.StringBuilder builder = new System.Text.StringBuilder(entry.Key.ToString());
					while(sortedList.Contains(builder))
					{
						builder.Append(" ");
					}

					sortedList.Add(builder, entry.Value);
				}
			}
			
			return sortedList;
		}

		/// <summary>
		/// GetAllDataColumns - Puts report fields into a list in alphabetical order
		/// </summary>
		private Hashtable Construct_AllDataFields()
		{
			Hashtable				allFields				= new Hashtable();        

			allFields.Add("ipAddress",					LangObject.getString(LangID, "SDE_IP_ADDRESS"));
			allFields.Add("printerModel",				LangObject.getString(LangID, "SDE_PRINTER_MODEL"));
			allFields.Add("printServer",				LangObject.getString(LangID, "SDE_PRINT_SERVER"));
			allFields.Add("printerStatus",				LangObject.getString(LangID, "SDE_PRINTER_STATUS1"));
			allFields.Add("DNSName",					LangObject.getString(LangID, "SDE_DNS_NAME"));
			allFields.Add("sysName",					LangObject.getString(LangID, "SDE_SYSTEM_NAME"));
			allFields.Add("MACAddress",					LangObject.getString(LangID, "SDE_MAC_ADDRESS"));
			allFields.Add("printerLocation",			LangObject.getString(LangID, "SDE_PRINTER_LOCATION"));
			allFields.Add("manufacturer",				LangObject.getString(LangID, "SDE_MANUFACTURER"));
			allFields.Add("pageCount",					LangObject.getString(LangID, "SDE_PAGE_COUNT"));
			allFields.Add("discoveryDate",				LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"));
			allFields.Add("statusDate",					LangObject.getString(LangID, "SDE_STATUS_DATE"));
			allFields.Add("lastStatusAttempt",			LangObject.getString(LangID, "SDE_LAST_STATUS_ATTEMPT"));
			allFields.Add("serialNumber",				LangObject.getString(LangID, "SDE_SERIAL_NUMBER"));
			allFields.Add("shareName",					LangObject.getString(LangID, "SDE_SHARE_NAME"));
			allFields.Add("queueStatus",				LangObject.getString(LangID, "SDE_QUEUE_STATUS"));
			allFields.Add("lastKnownIP",				LangObject.getString(LangID, "SDE_LAST_KNOWN_IP"));
			allFields.Add("colorPPM",					LangObject.getString(LangID, "SDE_COLOR_RATED_PPM"));
			allFields.Add("ipGateway",					LangObject.getString(LangID, "SDE_DEFAULT_GATEWAY"));
			allFields.Add("subnetMask",					LangObject.getString(LangID, "SDE_SUBNET_MASK"));
            allFields.Add("discoveryType",              LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"));


			string custom = "(" + LangObject.getString(LangID, "SDE_CUSTOM") + ")";

            // Checking for the disable customer column, if yes don't add it to allFields
            string[] expectedDisableCols = getDisabledCustomColumns().Split(new char[] { ',' });
            bool bCust1Disabled = false;
            bool bCust2Disabled = false;
            bool bCust3Disabled = false;
            bool bCust4Disabled = false;
            bool bCust5Disabled = false;

            for (int i = 0; i < expectedDisableCols.Length; i++)
            {
                if (expectedDisableCols[i].ToString() == "pcc_Cust1")
                {
                    bCust1Disabled = true;
                    continue;
                }
                if (expectedDisableCols[i].ToString() == "pcc_Cust2")
                {
                    bCust2Disabled = true;
                    continue;
                }
                if (expectedDisableCols[i].ToString() == "pcc_Cust3")
                {
                    bCust3Disabled = true;
                    continue;
                }
                if (expectedDisableCols[i].ToString() == "pcc_Cust4")
                {
                    bCust4Disabled = true;
                    continue;
                }
                if (expectedDisableCols[i].ToString() == "pcc_Cust5")
                {
                    bCust5Disabled = true;
                    continue;
                }

            }

            if (!bCust1Disabled) allFields.Add("cust1", LangObject.getString(LangID, "SDE_CUSTPROP_1") + custom);
            if (!bCust2Disabled) allFields.Add("cust2", LangObject.getString(LangID, "SDE_CUSTPROP_2") + custom);
            if (!bCust3Disabled) allFields.Add("cust3", LangObject.getString(LangID, "SDE_CUSTPROP_3") + custom);
            if (!bCust4Disabled) allFields.Add("cust4", LangObject.getString(LangID, "SDE_CUSTPROP_4") + custom);
            if (!bCust5Disabled) allFields.Add("cust5", LangObject.getString(LangID, "SDE_CUSTPROP_5") + custom);

            allFields.Add("queueStatusDate", LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"));
			allFields.Add("lastQueueStatusAttempt",		LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"));
			allFields.Add("printWebServer",				LangObject.getString(LangID, "SDE_PRINTER_WEB_PAGE1"));
			
			if (GS.gs_installType>1)
			{
				allFields.Add("displayQueues",			LangObject.getString(LangID, "SDE_DETAILED_QUEUE_PROPERTIES"));
			}

			allFields.Add("ipXNetwork",					LangObject.getString(LangID, "SDE_IPX_NETWORK"));
			allFields.Add("ipXAddress",					LangObject.getString(LangID, "SDE_IPX_ADDRESS"));
			allFields.Add("siteName",					LangObject.getString(LangID, "SDE_SITE_NAME"));
			allFields.Add("colorCapable",				LangObject.getString(LangID, "SDE_COLOR_CAPABLE1"));
			allFields.Add("duplexCapable",				LangObject.getString(LangID, "SDE_DUPLEX_CAPABLE"));
			allFields.Add("ratedPPM",					LangObject.getString(LangID, "SDE_BLACK_RATED_PPM"));
			allFields.Add("firmwareLevel",				LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL"));
			allFields.Add("queueName",					LangObject.getString(LangID, "SDE_QUEUE_NAME"));
			allFields.Add("queueLocation",				LangObject.getString(LangID, "SDE_QUEUE_LOCATION"));
			allFields.Add("queueShared",				LangObject.getString(LangID, "SDE_QUEUE_SHARED"));
			allFields.Add("finishing",					LangObject.getString(LangID, "SDE_FINISHING_OPTIONS"));
			
			allFields.Add("ipXServerName",				LangObject.getString(LangID, "SDE_IPX_PRINT_SERVER"));
			allFields.Add("colorPageCount",				LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"));
			allFields.Add("monoPageCount",				LangObject.getString(LangID, "SDE_BLACK_IMPRESSIONS"));
			allFields.Add("duplexPageCount",			LangObject.getString(LangID, "SDE_2_SIDED_SHEETS"));
			allFields.Add("printCount",					LangObject.getString(LangID, "SDE_PRINTED_IMPRESSIONS"));
			allFields.Add("colorPrintCount",			LangObject.getString(LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"));
			allFields.Add("monoPrintCount",				LangObject.getString(LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"));
			allFields.Add("duplexPrintCount",			LangObject.getString(LangID, "SDE_PRINTED_2_SIDED1"));
			allFields.Add("copyCount",					LangObject.getString(LangID, "SDE_COPIED_IMPRESSIONS"));
			allFields.Add("colorCopyCount",				LangObject.getString(LangID, "SDE_COLOR_COPIED_IMPRESSIONS"));
			allFields.Add("monoCopyCount",				LangObject.getString(LangID, "SDE_BLACK_COPIED_IMPRESSIONS"));
			allFields.Add("duplexCopyCount",			LangObject.getString(LangID, "SDE_COPIED_2_SIDED"));
			allFields.Add("analogfaxCount",				LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"));
			allFields.Add("analogfaxSentCount",			LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMAGES"));
			allFields.Add("analogfaxReceivedCount",		LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"));
			allFields.Add("scanCount",					LangObject.getString(LangID, "SDE_IMAGES_SENT"));
			allFields.Add("scanToFileCount",			LangObject.getString(LangID, "SDE_NETWORK_SCANNING_IMAGES"));
			allFields.Add("scanToEmailCount",			LangObject.getString(LangID, "SDE_EMAIL_IMAGES_SENT"));
			allFields.Add("scanToServerFaxCount",		LangObject.getString(LangID, "SDE_SERVER_FAX_IMAGES"));
			allFields.Add("scanToInternetFaxCount",		LangObject.getString(LangID, "SDE_INTERNET_FAX_IMAGES"));
			
			allFields.Add("subnetAddress",				LangObject.getString(LangID, "SDE_SUBNET_ADDRESS"));
			allFields.Add("portName",					LangObject.getString(LangID, "SDE_PORT_NAME"));
			allFields.Add("portMonitorName",			LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"));
			allFields.Add("portNetworkAddress",			LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"));
			allFields.Add("portIpAddress",				LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"));
			allFields.Add("printerDriver",				LangObject.getString(LangID, "SDE_PRINTER_DRIVER"));
			allFields.Add("portType",					LangObject.getString(LangID, "SDE_PORT_TYPE"));
			allFields.Add("printerMibLang",				LangObject.getString(LangID, "SDE_PRINTER_MIB_LANGUAGE"));
			allFields.Add("consoleLang",				LangObject.getString(LangID, "SDE_CONSOLE_LANGUAGE"));
			allFields.Add("markingTech",				LangObject.getString(LangID, "SDE_MARKING_TECHNOLOGY"));
			
			allFields.Add("physicalMemory",				LangObject.getString(LangID, "SDE_PHYSICAL_MEMORY_TOTAL1"));
			allFields.Add("printerWebServerEnabled",	LangObject.getString(LangID, "SDE_PRINTER_WEB_SERVER"));
			allFields.Add("scannerInstalled",			LangObject.getString(LangID, "SDE_SCANNER_INSTALLED"));
			allFields.Add("analogFaxModem",				LangObject.getString(LangID, "SDE_ANALOG_FAX_MODEM"));
			allFields.Add("analogfaxCapable",			LangObject.getString(LangID, "SDE_ANALOG_FAX_CAPABLE"));
			allFields.Add("trapsEnabled",				LangObject.getString(LangID, "SDE_TRAPS_ENABLED"));
			allFields.Add("trapsSupported",				LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED"));
			allFields.Add("sysContact",					LangObject.getString(LangID, "SDE_SYSTEM_CONTACT"));
			allFields.Add("pageCountPowerOn",			LangObject.getString(LangID, "SDE_PAGE_COUNT_SINCE"));
			allFields.Add("machineUpTime",				LangObject.getString(LangID, "SDE_MACHINE_UP_TIME"));
			allFields.Add("hardDiskPresent",			LangObject.getString(LangID, "SDE_HARD_DISK_PRESENT"));
			allFields.Add("hardDiskSize",				LangObject.getString(LangID, "SDE_HARD_DISK_SIZE"));
			allFields.Add("advFinishSupport",			LangObject.getString(LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"));
			allFields.Add("scanFileCapable",			LangObject.getString(LangID, "SDE_SCAN_FILE_CAPABLE"));
			allFields.Add("scanEmailCapable",			LangObject.getString(LangID, "SDE_SCAN_EMAIL_CAPABLE"));
			allFields.Add("scanLanFaxCapable",			LangObject.getString(LangID, "SDE_SCAN_LAN_FAX"));
			allFields.Add("scanIFaxCapable",			LangObject.getString(LangID, "SDE_SCAN_INTERNET_FAX2"));
			allFields.Add("discoveryMethod",			LangObject.getString(LangID, "SDE_LAST_DISCOVERY_METHOD"));
			
			allFields.Add("faxPhoneNumber",				LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE"));
			allFields.Add("faxDescription",				LangObject.getString(LangID, "SDE_ANALOG_FAX_DESCRIPTION"));
			allFields.Add("scannerDescription",			LangObject.getString(LangID, "SDE_SCANNER_DESCRIPTION"));
			allFields.Add("queueComment",				LangObject.getString(LangID, "SDE_QUEUE_COMMENT"));
			allFields.Add("printServerOS",				LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"));
			allFields.Add("activeDirectory",			LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"));

            // Professional-only fields. For other editions, stored keys among these are filtered
            // out again in populateIncludeExcludeFields.
            if (CWWPro) //********* PROFESSIONAL ONLY *************
            {
                allFields.Add("targetVolume", LangObject.getString(LangID, "SDE_TARGET_VOLUME"));
                allFields.Add("utilPercentage", LangObject.getString(LangID, "SDE_UTILIZATION_PERCENTAGE"));
                allFields.Add("duplexPct", LangObject.getString(LangID, "SDE_DUPLEX_PERCENTAGE"));
                allFields.Add("ipAddressChanged", LangObject.getString(LangID, "SDE_IPIPV4_ADDRESS_CHANGED"));
                allFields.Add("jobTracking", LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"));
                allFields.Add("obrefenAssetNumber", LangObject.getString(LangID, "SDE_OBREFEN_ASSET_NUMBER"));
            }

			allFields.Add("customerAssetNumber", LangObject.getString(LangID, "SDE_CUSTOMER_ASSET_NUMBER"));   /* New for release 4.3 */

            if (CWWPro) //********* PROFESSIONAL ONLY *************
            {
                allFields.Add("supplyLevels", LangObject.getString(LangID, "SDE_SUPPLY_LEVELS"));   /* New for release 4.7 */
            }

            allFields.Add("discoveryProtocol", LangObject.getString(LangID, "SDE_PROTOCOL_VERSION"));
            allFields.Add("IPAddressSource", LangObject.getString(LangID, "SDE_IP_SOURCE"));
	        allFields.Add("largePageCount", LangObject.getString(LangID, "SDE_LARGE_IMPRESSIONS"));

            // Release 5.0
            allFields.Add("largePageCountColor", LangObject.getString(LangID, "SDE_COLOR_LARGE_IMPRESSIONS"));
            allFields.Add("largePageCountMono", LangObject.getString(LangID, "SDE_BLACK_LARGE_IMPRESSIONS"));
            allFields.Add("largePrintCountColor",           LangObject.getString(LangID, "SDE_COLOR_PRINTED_LARGE"));
            allFields.Add("largePrintCountMono", LangObject.getString(LangID, "SDE_BLACK_PRINTED_LARGE"));
            allFields.Add("largeCopyCountColor", LangObject.getString(LangID, "SDE_COLOR_COPIED_LARGE"));
            allFields.Add("largeCopyCountMono", LangObject.getString(LangID, "SDE_BLACK_COPIED_LARGE"));
            allFields.Add("largeAnalogFaxCount", LangObject.getString(LangID, "SDE_EMBEDDED_FAX_LARGE"));

            if (CWWPro) //********* PROFESSIONAL ONLY *************
            {
                allFields.Add("managed", LangObject.getString(LangID, "SDE_MANAGED"));
            }

			return allFields;
        }
		/// <summary>
		/// Sets intProfileID from the query string as a side effect; Construct_DataFields depends
		/// on it. The profile name is HTML-encoded in the title. A profileID that is not numeric
		/// throws.
		/// </summary>
		private void Setup_PageTitle()
		{
			if (Request.QueryString["profileID"] != null)
			{
				intProfileID				= Convert.ToInt32(Request.QueryString["profileID"].ToString());
				using(IDataReader rdr = new ServerNotifyProfilesDB(GS.Dsn).getServerNotifyProfilesByProfileID(intProfileID))
				{
					if(rdr.Read())
					{
									 
                        MasterPage.Title = LangObject.getString(LangID, "SDE_EDIT_QUEUE_EMAIL") + ": " + Server.HtmlEncode(rdr["snp_displayName"].ToString());
					}
				}
			}
			else
			{
				MasterPage.Title				= LangObject.getString(LangID, "SDE_NEW_QUEUE_EMAIL");
			}
		}

		/// <summary>
		/// The initial form fill happens only on the first request. On postbacks the view state and
		/// the save or restore handlers keep the lists.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.MasterPage.DisableSmartNav = false;
			RegisterJavaScript();
			if (Page.IsPostBack == false)
			{
                uc_alertThreshold1.TailingEdgeVisible = false;
				Setup_PageTitle();
				bbfn_Fields_Amount_Note.Text = getString("SDE_CAUTION_AMOUNT_INFORMATION1"); 
				disabledAletsWarning.Visible = false;
				// Warnings add up in one label, so both can show together.
				if (GS.gs_emailAlertsEnabled == false)
				{
					lbl_DisabledWarning.Text += genErrorText(getString("SDE_ALL_EMAIL_ALERTS").Replace("%s", "<a rel=\"noopener noreferrer\" href=\""+this.Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx")+"\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"),	IconType.Warning);
					disabledAletsWarning.Visible = true;
				}
				if (GS.gs_smtpServer == null || GS.gs_smtpServer.Length == 0 || GS.gs_smtpFromAddress == null || GS.gs_smtpFromAddress.Length == 0)
				{
					lbl_DisabledWarning.Text += genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a rel=\"noopener noreferrer\" href=\""+this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx")+"\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"),	IconType.Warning);
					disabledAletsWarning.Visible = true;
				}
				
				if(CWWPro)
				{
					trNoteSupplyLevels.Visible = true;
					footnote_IncludedPrinterFields.Visible = true;
					footnote_IncludedXAMFields.Visible = true;
				}
				else
				{	
					trNoteSupplyLevels.Visible = false;
					footnote_IncludedPrinterFields.Visible = false;
					footnote_IncludedXAMFields.Visible = false;
				}
 
				((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text) noteImageSupplyLevels).Text = "<img src=\"" + this.Page.ResolveUrl("~/images/warning.gif") + "\"></img>";
				((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text) noteMessageSupplyLevels).Text = getString("SDE_SUPPLY_LEVELS_CONTAINS");

				//TS 26788
				XAMFieldsNote.Text				= LangObject.getString(LangID, "SDE_TO_SPECIFY_FIELDS")
					.Replace("%s", "<a rel=\"noopener noreferrer\" href=\""+this.Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx")+"\">" + LangObject.getString(LangID, "SDE_ASSET_MANAGER") + "</a>");
				Construct_DataFields();
			}
			
			// This runs on every request, so m_bPro is always current for data-binding.
			m_bPro								= CWWPro;

			//TS 26788
			boxXAM.Visible						= false;
			bool								assetMgrWebService	= GS.gs_assetMgrWebService;
			bool								assetMgrPushEnabled	= GS.gs_assetMgrPushEnabled;
			// The asset-manager controls work only when both the web service and push are enabled.
			// The box is hidden regardless.
			boxXAM.Enabled						= (assetMgrWebService && assetMgrPushEnabled);
			btnIncludeXAMFields.Enabled			= (assetMgrWebService && assetMgrPushEnabled);
			btnExcludeXAMFields.Enabled			= (assetMgrWebService && assetMgrPushEnabled);
			btnIncludeAllXAMFields.Enabled		= (assetMgrWebService && assetMgrPushEnabled);
			btnExcludeAllXAMFields.Enabled		= (assetMgrWebService && assetMgrPushEnabled);
			btnMoveUpXAM.Enabled				= (assetMgrWebService && assetMgrPushEnabled);
			btnMoveDownXAM.Enabled				= (assetMgrWebService && assetMgrPushEnabled);
			btnMoveTopXAM.Enabled				= (assetMgrWebService && assetMgrPushEnabled);
			btnMoveBottomXAM.Enabled			= (assetMgrWebService && assetMgrPushEnabled);

			// Must run before DataBind so the buttons get script that references the current
			// client IDs.
			Setup_ImageClicks();
			Page.DataBind();

            if (Page.IsPostBack == false)
			{
                SetFocusJS(txtProfileName);
			}
            // Subscribed on each load, so the client variables are emitted once per request.
            PreRender += OnPreRender;
		}

		private void RegisterJavaScript()
		{
            if(!Page.ClientScript.IsClientScriptBlockRegistered("legalEmailAddress"))
            {
                string emailAddressFunction = new Common().getEmailAddressValidation();
                Page.ClientScript.RegisterClientScriptBlock(GetType(),
                    "legalEmailAddress",
                    emailAddressFunction);
            }
		}
		
		/// <summary>
		/// Wires each move button to the shared client functions by the list boxes' ClientIDs. The
		/// same functions serve both the device-field lists and the asset-manager lists.
		/// </summary>
		protected void Setup_ImageClicks()
		{
			btnIncludeFields.JavaScript		= string.Format("includeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
			btnExcludeFields.JavaScript		= string.Format("excludeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
			btnIncludeAllFields.JavaScript	= string.Format("includeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
			btnExcludeAllFields.JavaScript	= string.Format("excludeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
			btnMoveUp.JavaScript			= string.Format("moveUp('{0}')", includedFields.ClientID);
			btnMoveDown.JavaScript			= string.Format("moveDown('{0}')", includedFields.ClientID);		
			btnMoveTop.JavaScript			= string.Format("moveTop('{0}')", includedFields.ClientID);
			btnMoveBottom.JavaScript		= string.Format("moveBottom('{0}')", includedFields.ClientID);
			
			btnIncludeXAMFields.JavaScript	= string.Format("includeFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
			btnExcludeXAMFields.JavaScript	= string.Format("excludeFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
			btnIncludeAllXAMFields.JavaScript=string.Format("includeAllFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
			btnExcludeAllXAMFields.JavaScript=string.Format("excludeAllFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
			btnMoveUpXAM.JavaScript			= string.Format("moveUp('{0}')", includedXAMFields.ClientID);
			btnMoveDownXAM.JavaScript		= string.Format("moveDown('{0}')", includedXAMFields.ClientID);		
			btnMoveTopXAM.JavaScript		= string.Format("moveTop('{0}')", includedXAMFields.ClientID);
			btnMoveBottomXAM.JavaScript		= string.Format("moveBottom('{0}')", includedXAMFields.ClientID);
		}
		#region Web Form Designer generated code
		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

        // Add client side variables to the page
        private void OnPreRender(object sender, EventArgs e)
        {
            // Exposes the form controls as global script variables under fixed names, which the
            // client functions use. A control added to the client logic needs an entry here.
            string strState = @"
<script language='javascript'>
txtProfileName = eval('document." + "forms[0]." + txtProfileName.ClientID + @"');
cbIncludedItems = eval('document." + "forms[0]." + includedItems.ClientID + @"');
cbIncludedFields = eval('document." + "forms[0]." + includedFields.ClientID + @"');
cbExcludedItems = eval('document." + "forms[0]." + excludedItems.ClientID + @"');
cbExcludedFields = eval('document." + "forms[0]." + excludedFields.ClientID + @"');
txtNewRecipient = eval('document." + "forms[0]." + newRecipient.ClientID + @"');
cbCurrentRecipients = eval('document." + "forms[0]." + currentRecipients.ClientID + @"');
cbIncludedXAMFields = eval('document." + "forms[0]." + includedXAMFields.ClientID + @"');
cbExcludedXAMFields = eval('document." + "forms[0]." + excludedXAMFields.ClientID + @"');
</script>";

            this.ClientScript.RegisterStartupScript(this.GetType(), "Variables", strState);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
