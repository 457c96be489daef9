using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using XSMController;

namespace Obrefen.CWW
{
	public class directoryEmailAlerts : CWWBasePage
	{
		protected MasterPageTitleMainFrame 				MasterPage;
		public int 										intProfileID;
		protected HtmlInputHidden 						dataPosted;
		protected HtmlInputHidden 						dataFieldColumns;
		protected HtmlInputHidden						dataAlertItems;
		protected HtmlInputHidden 						allEmailAddresses;
		protected HtmlInputHidden						displayName;
		protected HtmlInputHidden						xamFieldColumns;

		protected System.Web.UI.WebControls.Table					disabledAlertsWarning;
		protected StyledLabel			lbl_DisabledWarning;
		protected TextBox 				txtProfileName;
		
		protected CustomValidator 		profileDuplicateValidator;
		protected CustomValidator		profileNameValidator;
		
		protected	HtmlInputCheckBox		chkEnable;
		
		protected	CustomValidator		valIncludedAlerts;

		protected	ListBox				excludedItems;
		protected	ListBox				includedItems;

		protected	uc_alertThreshold	uc_alertThreshold1;

		protected	BoundBox			prtFields;
		protected	StyledButton		restoreButton;
		protected	ListBox				excludedFields;
		protected	StyledButton		btnIncludeAllFields;
		protected	StyledButton		btnIncludeFields;
		protected	StyledButton		btnExcludeFields;
		protected	StyledButton		btnExcludeAllFields;
		protected	ListBox				includedFields;
		protected	StyledButton		btnMoveTop;
		protected	StyledButton		btnMoveUp;
		protected	StyledButton		btnMoveDown;
		protected	StyledButton		btnMoveBottom;

		protected	System.Web.UI.WebControls.Table noteMessageTable;
		protected	TableRow trNoteSupplyLevels;
		protected	StyledLabel	noteImageSupplyLevels;
		protected	StyledLabel	noteMessageSupplyLevels;
		protected	BoundBox_Foot_Note footnote_IncludedPrinterFields;
		protected	BoundBox_Foot_Note bbfn_Fields_Amount_Note;

		protected	BoundBox		boxXAM;
		protected	StyledButton	restoreXAMButton;
		protected	ListBox			excludedXAMFields;
		protected	StyledButton	btnIncludeAllXAMFields;
		protected	StyledButton	btnIncludeXAMFields;
		protected	StyledButton	btnExcludeXAMFields;
		protected	StyledButton	btnExcludeAllXAMFields;

		protected	ListBox			includedXAMFields;
		protected	StyledButton	btnMoveTopXAM;
		protected	StyledButton	btnMoveUpXAM;
		protected	StyledButton	btnMoveDownXAM;
		protected	StyledButton	btnMoveBottomXAM;
		
		protected	BoundBox_Foot_Note	XAMFieldsNote;
		protected	BoundBox_Foot_Note footnote_IncludedXAMFields;

		protected	CheckBox		chk_Email_Enable;
		protected	TextBox			newRecipient;
		protected	StyledButton	btnAdd;
		protected	ListBox			currentRecipients;
		protected	CustomValidator	emailCount;
		protected 	CustomValidator	emailSend;
		protected	StyledButton	btnDelete;
		protected	StyledButton	btnDeleteAll;

		protected	RadioButton		automatic_subject_radio;
		protected	RadioButton		custom_subject_radio;

		protected	TextBox 			txtCustomSubject;
		protected	CustomValidator		customSubjectValidator;

		protected	RadioButton	note_none_radio;
		protected	RadioButton	note_front_radio;
		protected	RadioButton	note_back_radio;
		protected	RadioButton	note_replace_radio;

		protected	StyledLabel StyledLabel1;

		protected	StyledLabel		lblContent;
		protected	TextBox			txtEmailBodyContent;
		protected	CustomValidator customNoteValidator;
		protected	CustomValidator commentTooLong;

		protected	ButtonContainer		buttonContainer;
		protected	StyledButton		btnSave;
		protected	StyledButton		Styledbutton2;

		protected string _strXAMDisabled = "false";
		protected bool					m_bPro        = false;

		private const string  DefaultIncludeFieldsWebPageInstalled = "ipAddress,printerModel,MACAddress,sysName,printerStatus,printServer,queueStatus,queueName,displayQueues";
		private const string DefaultIncludeFields = "MACAddress,sysName,printerStatus,queueStatus,queueName";


		//***************************************************************************************************************
		//	public directoryEmailAlerts()
		//***************************************************************************************************************
		public directoryEmailAlerts()
		{
			// Page_Init is wired here rather than by designer code, so InitializeComponent runs
			// from the constructor's subscription.
			Page.Init += new EventHandler(Page_Init);
		}

		//***************************************************************************************************************
		//	public bool duplicateProfileName(string strProfName)
		//***************************************************************************************************************
		public bool duplicateProfileName (string strProfName)
		{
			// A name counts as a duplicate only when another profile in the same directory already
			// uses it with an exact, case-sensitive match.
			bool bDup = false;

			DirectoryNotifyProfilesDB xDirectoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(GS.Dsn);

			// The lookup is limited to the current directory, so the same name may exist under
			// other directories.
			using (IDataReader xDbReader = xDirectoryNotifyProfilesDB.getAllDirectoryNotifyProfilesByDirectoryID(int.Parse(DirectoryID)))
			{
				while (xDbReader.Read())
				{
					if (strProfName == xDbReader["dnp_displayName"].ToString())
					{
						if (Request.QueryString["profileID"] != null)
						{
							// When editing, the row for the profile being edited is skipped so
							// that saving it under its own unchanged name is not rejected.
							if (Request.QueryString["profileID"].ToString() == xDbReader["dnp_profileID"].ToString())
							{
								bDup = false;
								continue;
							}
						}
						
						// The first match on any other profile stops the scan; later rows cannot
						// clear the flag.
						bDup = true;
						break;
					}
				}
			}
			
			return bDup;
		}

		//***************************************************************************************************************
		//	private bool validFields()
		//***************************************************************************************************************
		private bool validFields()
		{
			// Each failing rule sets its own validator, so every problem is reported in one round
			// trip rather than only the first.
			bool isValid = true;

			string	includedItemsToUse;

			string	customSubject = txtCustomSubject.Text.Trim();
			
			// The empty-name check runs first; the duplicate lookup runs only for a non-empty
			// name, so a blank name never reaches the database.
			if(txtProfileName.Text.Trim().Length == 0)
			{
				isValid = false;
				profileNameValidator.IsValid = false;
				profileNameValidator.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_PROFILE_IDENTITY_NAME"), IconType.ExclamationPoint);
			}
			else if(duplicateProfileName(txtProfileName.Text.Trim()) == true)
			{
				isValid = false;
				profileDuplicateValidator.IsValid = false;
				profileDuplicateValidator.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_CANNOT_HAVE_DUPLICATE1"), IconType.ExclamationPoint);
			}
			//============================================================
			//	Aggregate Included items before validating
			//============================================================
			includedItemsToUse = dataAlertItems.Value;
			// When the client script has posted "save", the hidden fields hold the lists the user
			// built in the browser; otherwise the server-side list boxes are the only source.
			if(	!dataPosted.Value.Equals("save"))
			{
				includedItemsToUse = getListBoxItems(includedItems);
			}
			// At least one alert condition must be included, or the profile would never match any
			// queue state.
			if(includedItemsToUse.Length == 0)
			{
				isValid = false;
				valIncludedAlerts.IsValid = false;
				valIncludedAlerts.ErrorMessage = genErrorText (getString("SDE_MIN1_ALERT_FIELD"), IconType.ExclamationPoint);
			} 

			// A custom subject is required only when the custom option is chosen; whitespace alone
			// counts as empty.
			if((custom_subject_radio.Checked)&&(customSubject.Length == 0))
			{
				isValid = false;
				customSubjectValidator.IsValid = false;
				customSubjectValidator.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_IF_CUSTOM_SUBJECT"), IconType.ExclamationPoint);
			}
			// Front and back notes need text to add; the replace option is not checked here.
			if ((note_back_radio.Checked)||(note_front_radio.Checked))
			{
				if(txtEmailBodyContent.Text.Trim().Length == 0)
				{
					isValid = false;
					customNoteValidator.IsValid = false;
					customNoteValidator.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_IF_CUSTOM_NOTE"), IconType.ExclamationPoint);
				}
			}
			// The 1024-character limit applies to the untrimmed text, so surrounding spaces count
			// toward it.
			if (txtEmailBodyContent.Text.Length > 1024)
			{
				isValid = false;
				commentTooLong.IsValid = false;
				commentTooLong.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_ADDITIONAL_BODY_TEXT1"), IconType.ExclamationPoint);
			}
			//============================================================
			//	Aggregate Recipients before validating
			//============================================================
			string strEmailAddrs = allEmailAddresses.Value;

			// Recipients come from the same source rule as the alert items: hidden field after a
			// client "save", list box otherwise.
			if(!dataPosted.Value.Equals("save"))
			{
				strEmailAddrs = getListBoxItems(currentRecipients);
			}

			// Recipients are required only while email sending is enabled; a profile with email
			// turned off may be saved with none.
			if (chk_Email_Enable.Checked)
			{
				if (strEmailAddrs.Length == 0)
				{
					isValid = false;
					emailCount.IsValid = false;
					emailCount.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.ExclamationPoint);
				}
			}

			return isValid;
		}

		//***************************************************************************************************************
		//	string getListBoxItems(ListBox lstTemp)
		//***************************************************************************************************************
		private string getListBoxItems(ListBox lstTemp)
		{
			// Joins the item values with commas and no spaces, e.g. values a, b and c give
			// "a,b,c"; an empty list gives an empty string.
			string strUserPrinterPairs = "";

			for (int j=0;j<lstTemp.Items.Count;j++)
			{
				if(j != 0)
				{
					strUserPrinterPairs += ",";
				}
				strUserPrinterPairs += lstTemp.Items[j].Value.ToString();
			}
			return strUserPrinterPairs;
		}

		//***************************************************************************************************************
		//	protected void btnSave_Click(object sender, System.EventArgs e)
		//***************************************************************************************************************
		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			// Smart navigation is turned off for the save postback, which ends in a redirect on
			// success.
			MasterPage.DisableSmartNav = true;

			string strFieldColumnsXAM = xamFieldColumns.Value;
			string strFieldColumns    = dataFieldColumns.Value;
			string strEmailAddrs      = allEmailAddresses.Value;
			string strAlertItems      = dataAlertItems.Value;
			string strDisplayName     = displayName.Value;

			// All four lists are read from the list boxes unless the client script has already
			// packed them into the hidden fields and posted "save".
			if(!dataPosted.Value.Equals("save"))
			{
				strFieldColumns = getListBoxItems(includedFields);
				strEmailAddrs   = getListBoxItems(currentRecipients);
				strAlertItems   = getListBoxItems(includedItems);
				strFieldColumnsXAM = getListBoxItems(includedXAMFields);
			}

			// The display name always comes from the text box; the hidden displayName value is
			// overwritten.
			strDisplayName = txtProfileName.Text;

			// Both the page rules and the threshold control must pass before anything is written.
			if (validFields() == true && uc_alertThreshold1.IsValid == true)
			{		
				//============================================================
				//	Covert the strings to StatusType value
				//============================================================
				string[] itemsIncluded = strAlertItems.Split(',');
				
				//============================================================
				//	Used in the DAL to assemble the Value Object
				//============================================================
				QueueStatusType statusMask = QueueStatusType.Ready;

				// Each known token adds one flag to the mask; unknown or empty tokens are ignored,
				// so an empty alert string leaves the mask at NULL.
				for (int j=0;j<itemsIncluded.Length;j++)
				{
					switch (itemsIncluded[j].ToString())
					{
						case "unknown" :
							statusMask |= QueueStatusType.UnKnown;
							break;
						case "error" : 
							statusMask |= QueueStatusType.Error;
							break;
						case "punt" : 
							statusMask |= QueueStatusType.Punt;
							break;
						case "noMemory" : 
							statusMask |= QueueStatusType.NoMemory;
							break;
						case "paused" : 
							statusMask |= QueueStatusType.Paused;
							break;
						case "unavailable" : 
							statusMask |= QueueStatusType.UnAvail;
							break;
						case "paperJam" : 
							statusMask |= QueueStatusType.PaperJam;
							break;
						case "noToner" : 
							statusMask |= QueueStatusType.NoToner;
							break;
						case "noPaper" : 
							statusMask |= QueueStatusType.NoPaper;
							break;
						case "doorOpen" : 
							statusMask |= QueueStatusType.DoorOpen;
							break;
						case "binFull" : 
							statusMask |= QueueStatusType.BinFull;
							break;
						case "intervention" : 
							statusMask |= QueueStatusType.Intervention;
							break;
						case "manualFeed" : 
							statusMask |= QueueStatusType.ManualFeed;
							break;
						case "offline" : 
							statusMask |= QueueStatusType.UseOffline;
							break;
						case "tonerLow" : 
							statusMask |= QueueStatusType.TonerLow;
							break;
						case "paperProb" : 
							statusMask |= QueueStatusType.PaperProb;
							break;
						default :
							break;
					}
				}
				
				//============================================
				//Subject Line
				//============================================
				string customSubject = "";
				// The subject text is saved even when the automatic subject is chosen, so
				// switching back to custom later restores it.
				bool autoSubject = true;
				if(custom_subject_radio.Checked)
				{
					autoSubject = false;
				}
				customSubject = txtCustomSubject.Text.Trim().ToString();

				//============================================
				//Message Body
				//============================================
				string messageBody = "";
				// If no note option is checked, noteType stays 0.
				int noteType = 0;
				if(note_none_radio.Checked)
				{
					noteType = (int)EmailCustomNoteType.NONE;
				}
				else if (note_front_radio.Checked)
				{
					noteType = (int)EmailCustomNoteType.APPEND_NOTE_FRONT;
				}
				else if (note_back_radio.Checked)
				{
					noteType = (int)EmailCustomNoteType.APPEND_NOTE_BACK;
				}
				else if (note_replace_radio.Checked)
				{
					noteType = (int)EmailCustomNoteType.REPLACE_NOTE;
				}
				messageBody = txtEmailBodyContent.Text.Trim().ToString();

				bool	disabled = false;
				// The database stores a disabled flag, the inverse of the enable box.
				if(chkEnable.Checked)
				{
					disabled = false;
				}else
				{
					disabled = true;
				}

				// An edit is detected again from the query string here, because intProfileID is
				// set by Setup_PageTitle only on the first request.
				if (Request.QueryString["profileID"] != null)
				{
					intProfileID = Convert.ToInt32(Request.QueryString["profileID"].ToString());
				}

				DirectoryNotifyProfilesDB xDirectoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(this.GS.Dsn);

				// CONVERT VALUE USED IN THROTTLEFOR CHILD TABLE. This is not the same value as thresholdInMinutes because Alert reporting only throttles
				//by hours to minimize noise. Initially I tried minutes, but since alert reporting fires at intevals of more than 10 min, this value automatically
				//becomes rounded.
				int threshold = Obrefen.CWW.CWWLib.Common.TimeSpanUnitsToMinutes(uc_alertThreshold1.LeadingEdgeThresholdValue, uc_alertThreshold1.LeadingEdgeThresholdUnits);

				// Alert history retention is kept in days; it is converted to minutes to compare
				// with the threshold.
				int ThresholdMaxMins = Obrefen.CWW.CWWLib.Common.getAlertThresholdDaysToKeep() * 24 * 60; //Convert days to minutes

				// If the throttle window would reach past the kept history, retention is widened.
				// Example: a 3-day threshold is 4320 minutes; with 2 days kept (2880 minutes)
				// retention becomes 4320/24/60 + 1 = 4 days.
				if(threshold >= ThresholdMaxMins)
				{
					Obrefen.CWW.CWWLib.Common.setAlertThresholdDaysToKeep(threshold/24/60 + 1); //Convert minutes to days, and add one to bump above what ever was chosen
				}

				bool emailEnabled = chk_Email_Enable.Checked;
				// A non-zero id means update in place; zero means insert a new row.
				if (intProfileID != 0)
				{
					xDirectoryNotifyProfilesDB.updateDirectoryNotifyProfilesNoCategories(intProfileID, 
					strDisplayName, int.Parse(DirectoryID), (long)statusMask, 
					strEmailAddrs, LangID, 
					strFieldColumns, false, 
					autoSubject, customSubject, noteType, 
					messageBody, disabled, strFieldColumnsXAM, 
					threshold, (int)uc_alertThreshold1.LeadingEdgeThresholdUnits, emailEnabled, false);
					// The action log records an update under a different entry from a new profile.
					ActionLog.addActionLog(GS, "SDE_DEVICES","SDE_QUEUES","SDE_GROUP_EMAIL_ALERT",getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
				}
				else
				{
					//===========================
					//add DNP profile
					//===========================
					intProfileID = xDirectoryNotifyProfilesDB.addDirectoryNotifyProfiles(strDisplayName, 
					int.Parse(DirectoryID), (long)statusMask, 
					strEmailAddrs, LangID, 
					strFieldColumns, false, 
					autoSubject, customSubject, noteType, 
					messageBody, disabled, strFieldColumnsXAM, 
					Obrefen.CWW.CWWLib.Common.TimeSpanUnitsToMinutes(uc_alertThreshold1.LeadingEdgeThresholdValue, uc_alertThreshold1.LeadingEdgeThresholdUnits), (int)uc_alertThreshold1.LeadingEdgeThresholdUnits, emailEnabled, false, 
					0, 0, 0);
					//===========================
					//notify email required Instances
					//===========================
					new EmailAlerts(GS).notifyEmailsForNewNotifyProfile(AlertThresholdType.SPECIFIC_PROFILE_TRAP, intProfileID, (long)statusMask, 0, int.Parse(DirectoryID));

					// Creation is logged after the instances for the new profile have been
					// notified.
					ActionLog.addActionLog(GS, "SDE_DEVICES","SDE_QUEUES","SDE_STATUS_ALERTS_CONIGURED",getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
				}

				// On success the user is sent back; the redirect ends the request, so nothing
				// after it runs.
				returnCaller();
			}
			else
			{
				// On failure the lists are rebuilt from the posted values so that the user's
				// choices survive the round trip.
				retainFields(sender, e);
			}
		}

		//***************************************************************************************************************
		//	public void retainFields(object sender, System.EventArgs e)
		//***************************************************************************************************************
		/*	Performs the retain field values from the postback.
		 */
		public void retainFields(object sender, System.EventArgs e)
		{
			// Mirrors the source rule in btnSave_Click: hidden fields after a client "save", list
			// boxes otherwise.
			string strFieldColumnsXAM = xamFieldColumns.Value;
			string strFieldColumns    = dataFieldColumns.Value;
			string strEmailAddrs      = allEmailAddresses.Value;
			string strAlertItems      = dataAlertItems.Value;

			if(!dataPosted.Value.Equals("save"))
			{
				strFieldColumns = getListBoxItems(includedFields);
				strEmailAddrs   = getListBoxItems(currentRecipients);
				strAlertItems   = getListBoxItems(includedItems);
				strFieldColumnsXAM = getListBoxItems(includedXAMFields);
			}

			//============================================================
			//	Fill the Data Fields list box.
			//============================================================
			includedFields.Items.Clear();
			// Both boxes are cleared first because populateIncludeExcludeFields only adds items.
			excludedFields.Items.Clear();

			populateIncludeExcludeFields(strFieldColumns);

			// The first item is selected whenever a box is non-empty, so the move buttons always
			// have a target.
			if (excludedFields.Items.Count > 0)
				excludedFields.SelectedIndex = 0;
			if (includedFields.Items.Count > 0)
				includedFields.SelectedIndex = 0;

			//============================================================
			//	Fill the XAM Data Fields list box.
			//============================================================
			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();

			populateIncludeExcludeXAMFields(strFieldColumnsXAM);

			if (excludedXAMFields.Items.Count > 0)
			{
				excludedXAMFields.SelectedIndex = 0;
			}
			if (includedXAMFields.Items.Count > 0)
			{
				includedXAMFields.SelectedIndex = 0;
			}

			//============================================================
			//	Populate email list
			//============================================================
			currentRecipients.Items.Clear();

			// A null or blank string leaves the recipient list empty rather than adding one empty
			// entry.
			if (strEmailAddrs != null && strEmailAddrs.Trim().Length != 0)
			{
				//============================================================
				//  Fix the email address string.
				//============================================================
				string[] newaddrs = strEmailAddrs.Split(',');

				for (int i = 0; i < newaddrs.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(newaddrs[i]));
				}
			}

			//============================================================
			//Populate included/excluded alert items
			//============================================================
			resetIncludedExcludedAlerts(strAlertItems);

			//=============================================
			//Fix subject line enabling issue
			//=============================================
			if(custom_subject_radio.Checked == true)
			{
				// The text box enabled state must follow the radio after a postback, since the
				// server rebuilds it.
				txtCustomSubject.Enabled = true;	
			}else
			{
				txtCustomSubject.Enabled = false;	
			}

			//=============================================
			//Fix email body content enabling issue
			//=============================================
			if(note_none_radio.Checked == false)
			{
				txtEmailBodyContent.Enabled = true;	
			}else
			{
				txtEmailBodyContent.Enabled = false;	
			}
		}

		//***************************************************************************************************************
		//	private void resetIncludedExcludedAlerts(string alertItems)
		//***************************************************************************************************************
		private void resetIncludedExcludedAlerts(string alertItems)
		{
			//============================================================
			//Populate included/excluded alert items
			//============================================================
			includedItems.Items.Clear();
			// Both alert boxes are emptied first; with a null string they stay empty and no
			// condition is listed at all.
			excludedItems.Items.Clear();

			if (alertItems == null)
				return;

			//============================================================
			// "Unknown"
			//============================================================
			if (alertItems.IndexOf("unknown")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_SERVER_STATUS_UNKNOWN")			, "unknown"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_SERVER_STATUS_UNKNOWN")			, "unknown"));

			//============================================================
			// "Error"
			//============================================================
			if (alertItems.IndexOf("error")				!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNSPECIFIED_ERROR")				, "error"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNSPECIFIED_ERROR")				, "error"));

			//============================================================
			// "Page Punt"
			//============================================================
			if (alertItems.IndexOf("punt")				!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAGE_PUNT")						, "punt"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAGE_PUNT")						, "punt"));

			//============================================================
			// "Out of Memory"
			//============================================================
			if (alertItems.IndexOf("noMemory")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_MEMORY")					, "noMemory"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_MEMORY")					, "noMemory"));

			//============================================================
			// "Paused"
			//============================================================
			if (alertItems.IndexOf("paused")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAUSED")							, "paused"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAUSED")							, "paused"));

			//============================================================
			// "Unavailable"
			//============================================================
			if (alertItems.IndexOf("unavailable")		!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNAVAILABLE_ANY_USE")				, "unavailable"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNAVAILABLE_ANY_USE")				, "unavailable"));

			//============================================================
			// "Paper Jam"
			//============================================================
			if (alertItems.IndexOf("paperJam")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_JAMMED")					, "paperJam"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_JAMMED")					, "paperJam"));

			//============================================================
			// "No Toner"
			//============================================================
			if (alertItems.IndexOf("noToner")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_NO_TONER")						, "noToner"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_NO_TONER")						, "noToner"));

			//============================================================
			// "No Paper"
			//============================================================
			if (alertItems.IndexOf("noPaper")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")					, "noPaper"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")					, "noPaper"));

			//============================================================
			// "Door Open"
			//============================================================
			if (alertItems.IndexOf("doorOpen")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_DOOR_OPEN")						, "doorOpen"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_DOOR_OPEN")						, "doorOpen"));

			//============================================================
			// "Output Bin Full"
			//============================================================
			if (alertItems.IndexOf("binFull")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")				, "binFull"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")				, "binFull"));

			//============================================================
			// "User Intervention Required"
			//============================================================
			if (alertItems.IndexOf("intervention")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_USER_INTERVENTION_REQUIRED"),	"intervention"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_USER_INTERVENTION_REQUIRED"),	"intervention"));

			//============================================================
			// "Manual Feed Required"
			//============================================================
			if (alertItems.IndexOf("manualFeed")		!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_MANUAL_FEED_REQUIRED")			, "manualFeed"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_MANUAL_FEED_REQUIRED")			, "manualFeed"));

			//============================================================
			// "Offline"
			//============================================================
			if (alertItems.IndexOf("offline")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OFFLINE")							, "offline"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OFFLINE")							, "offline"));

			//============================================================
			// "Toner Low"
			//============================================================
			if (alertItems.IndexOf("tonerLow")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_TONER_LOW")						, "tonerLow"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_TONER_LOW")						, "tonerLow"));

			//============================================================
			// "Paper Problem"
			//============================================================
			if (alertItems.IndexOf("paperProb")			!= -1)
				includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_PROBLEM")					, "paperProb"));
			else
				excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_PROBLEM")					, "paperProb"));

			// Selecting the first item keeps the include and exclude buttons usable after a
			// rebuild.
			if (excludedItems.Items.Count > 0)
				excludedItems.SelectedIndex = 0;
			if (includedItems.Items.Count > 0)
				includedItems.SelectedIndex = 0;
		}

		//***************************************************************************************************************
		//	private void populateIncludeExcludeFields(string strColumns)
		//***************************************************************************************************************
		private void populateIncludeExcludeFields(string strColumns)
		{
			String[] strValues = null;

			// A null or blank column string means nothing is included and every field goes to the
			// excluded box.
			if (strColumns != null && strColumns.Trim().Length != 0)
			{
				strValues = strColumns.Split(',');
			}

			// A sorted list is used so the leftover fields appear in key order in the excluded
			// box.
			SortedList fieldList = Construct_AllDataFieldsSortedList();
			bool bFieldDisabled = false;

			// Custom columns switched off in the custom properties are dropped even if a saved
			// profile still lists them.
			string[] custompropsdisabledfields = getDisabledCustomColumns().Split(',');

			if (strValues != null)
			{
				foreach (string field in strValues)
				{
					// The flag is recomputed for each field by the loop, so it reflects only the
					// current field.
					for (int j=0;j<custompropsdisabledfields.Length;j++)
					{
						if(custompropsdisabledfields[j].ToString() == field)
						{
							bFieldDisabled = true;
							break;
						}
						else
						{
							bFieldDisabled = false;
						}
					}
					if(!bFieldDisabled)
					{
						// Without the Pro edition these fields are neither included nor excluded,
						// since the full list does not contain them either.
						if (CWWPro == false)
						{
							if (!(field.Equals("targetVolume") || field.Equals("utilPercentage")
								|| field.Equals("ipAddressChanged") || field.Equals("jobTracking") 
								|| field.Equals("obrefenAssetNumber")))
							{
								// Labels and values are passed through the sanitizer because the
								// column string can come from posted data.
								includedFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)fieldList[field]), SanitizerCenter.GetSafeHtmlFragment(field)));
							
								// Removing the included field leaves only the remaining fields for
								// the excluded box.
								fieldList.Remove(field);
							}
						}
						else
						{
							includedFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)fieldList[field]), SanitizerCenter.GetSafeHtmlFragment(field)));
							fieldList.Remove(field);
						}
					}
				}				
			}

			//============================================================
			//	Fill the excluded fields with the remaining fields
			//============================================================

			IDictionaryEnumerator enumerator = fieldList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				excludedFields.Items.Add(new ListItem((string)enumerator.Value, (string)enumerator.Key));
			}
		}

		//***************************************************************************************************************
		//	private void populateIncludeExcludeXAMFields(string strColumns)
		//***************************************************************************************************************
		private void populateIncludeExcludeXAMFields(string strColumns)
		{
			String[] strValues = null;

			if (strColumns != null && strColumns.Trim().Length != 0)
			{
				strValues = strColumns.Split(',');
			}

			// The XAM field list comes from NotifyProfiles in the current language, sorted by key.
			SortedList fieldList = new NotifyProfiles(GS).Construct_AllXAMDataFieldsSortedList(LangID);

			if (strValues != null)
			{
				foreach (string field in strValues)
				{
					// Each saved XAM field is included in the saved order; removing it keeps it
					// out of the excluded box.
					includedXAMFields.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((string)fieldList[field]), SanitizerCenter.GetSafeHtmlFragment(field)));
					fieldList.Remove(field);
				}
			}

			//============================================================
			//	Fill the excluded fields with the remaining fields
			//============================================================

			IDictionaryEnumerator enumerator = fieldList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				excludedXAMFields.Items.Add(new ListItem((string)enumerator.Value, (string)enumerator.Key));
			}
		}

		//***************************************************************************************************************
		//	private void returnCaller()
		//***************************************************************************************************************
		private void returnCaller()
		{			
			// The return target comes from the redir query value and falls back to the profiles
			// list page when missing, empty or not local.
			string strReferer = Request.QueryString["redir"];
			if ( strReferer == null || strReferer.Length == 0 || !isLocalRedirectUrl(strReferer) )
			{
				strReferer = "directoryEmailAlertsProfiles.aspx";
			}

			// The directory id is always appended so that the list page reopens on the same
			// directory.
			strReferer = strReferer + "?directoryID=" + Request.QueryString["directoryID"];

			Response.Redirect(strReferer, true);
		}

		//***************************************************************************************************************
		//	private bool isLocalRedirectUrl(string url)
		//***************************************************************************************************************
		private bool isLocalRedirectUrl(string url)
		{
			// Leading "//", "/\" and "\" are rejected because browsers may treat them as a link to
			// another host.
			string strUrl = url.Trim();
			if (strUrl.StartsWith("//") || strUrl.StartsWith("/\\") || strUrl.StartsWith("\\"))
			{
				return false;
			}

			Uri uri;
			if (!Uri.TryCreate(strUrl, UriKind.RelativeOrAbsolute, out uri))
			{
				return false;
			}

			// A relative URL stays on this site, so it is accepted.
			if (!uri.IsAbsoluteUri)
			{
				return true;
			}

			// An absolute URL is accepted only for http or https and only when its host matches
			// this request's host, ignoring case.
			return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				&& string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
		}
		
		//***************************************************************************************************************
		//	protected void btnCancel_Click(object sender, System.EventArgs e)
		//***************************************************************************************************************
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel discards all edits and returns without validating.
			returnCaller();
		}

		//***************************************************************************************************************
		//	protected void btnRestoreXAM_Click(object sender, System.EventArgs e)
		//***************************************************************************************************************
		protected void btnRestoreXAM_Click(object sender, System.EventArgs e)
		{
			new NotifyProfiles(GS).LangObject = LangObject;

			// An empty column string moves every XAM field to the excluded box; restoring XAM
			// defaults means nothing included.
			string strXAMDefaultColumns = "";

			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();

			populateIncludeExcludeXAMFields(strXAMDefaultColumns);

			if (excludedXAMFields.Items.Count > 0)
			{
				excludedXAMFields.SelectedIndex = 0;
			}

			if (includedXAMFields.Items.Count > 0)
			{
				includedXAMFields.SelectedIndex = 0;
			}

			//make sure the DATA Fields list box is returned in case it was toggled
			string strFieldColumns = dataFieldColumns.Value;
			// When the hidden field is empty, the current list box contents are used, so the other
			// field list keeps the user's choices.
			if (strFieldColumns.Length==0 || strFieldColumns==null) //if this is not a postback then use the ListBox itself.
			{
				strFieldColumns = getListBoxItems(includedFields);
			}

			includedFields.Items.Clear();
			excludedFields.Items.Clear();

			populateIncludeExcludeFields(strFieldColumns);

			if (excludedFields.Items.Count > 0)
				excludedFields.SelectedIndex = 0;
			if (includedFields.Items.Count > 0)
				includedFields.SelectedIndex = 0;

			string strEmailAddrs      = allEmailAddresses.Value;
			string strAlertItems      = dataAlertItems.Value;

			// Recipients and alert items follow the same source rule as in the save handler.
			if(!dataPosted.Value.Equals("save"))
			{
				strEmailAddrs         = getListBoxItems(currentRecipients);
				strAlertItems         = getListBoxItems(includedItems);
			}

			//============================================================
		    //	Populate email list
			//============================================================
			currentRecipients.Items.Clear();

			if (strEmailAddrs != null && strEmailAddrs.Trim().Length != 0)
			{
				//============================================================
				//  Fix the email address string.
				//============================================================
				string[] newaddrs = strEmailAddrs.Split(',');

				for (int i = 0; i < newaddrs.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(newaddrs[i]));
				}
			}

			//============================================================
			//Populate included/excluded alert items
			//============================================================
			resetIncludedExcludedAlerts(strAlertItems);

			// DataBind runs again so bound expressions pick up the rebuilt lists.
			DataBind();
		}

		//***************************************************************************************************************
		//	protected void btnRestore_Click(object sender, System.EventArgs e)
		//***************************************************************************************************************
		protected void btnRestore_Click(object sender, System.EventArgs e)
		{
			string strDefaultColumns = "";
			includedFields.Items.Clear();
			excludedFields.Items.Clear();

			// Install types above 1 get the longer default set, which includes displayQueues; that
			// field exists in the full list only for those install types.
			if (GS.gs_installType > 1)
				strDefaultColumns = DefaultIncludeFieldsWebPageInstalled;
			else
				strDefaultColumns = DefaultIncludeFields;

			// Only the printer data fields are reset to defaults; the XAM fields, recipients and
			// alert items are rebuilt from the posted state.
			populateIncludeExcludeFields(strDefaultColumns);
			includedFields.SelectedIndex=0;
			excludedFields.SelectedIndex = 0;

			//make sure the XAM Data Fields list box is returned in case it was toggled
			string strXAMFieldColumns = xamFieldColumns.Value;
			// Falls back to the current XAM list box when the hidden field carries nothing.
			if (strXAMFieldColumns.Length==0 || strXAMFieldColumns==null) //if this is not a postback then use the ListBox itself.
			{
				strXAMFieldColumns = getListBoxItems(includedXAMFields);
			}
			includedXAMFields.Items.Clear();
			excludedXAMFields.Items.Clear();
			populateIncludeExcludeXAMFields(strXAMFieldColumns);

			if (excludedXAMFields.Items.Count > 0) {
				excludedXAMFields.SelectedIndex = 0;
			}

			if (includedXAMFields.Items.Count > 0) {
				includedXAMFields.SelectedIndex = 0;
			}

			string strEmailAddrs      = allEmailAddresses.Value;
			string strAlertItems      = dataAlertItems.Value;

			if(!dataPosted.Value.Equals("save"))
			{
				strEmailAddrs         = getListBoxItems(currentRecipients);
				strAlertItems         = getListBoxItems(includedItems);
			}

			//============================================================
			//	Populate email list
			//============================================================
			currentRecipients.Items.Clear();

			if (strEmailAddrs != null && strEmailAddrs.Trim().Length != 0)
			{
				//============================================================
				//  Fix the email address string.
				//============================================================
				string[] newaddrs = strEmailAddrs.Split(',');

				for (int i = 0; i < newaddrs.Length; i++)
				{
					currentRecipients.Items.Add(new ListItem(newaddrs[i]));
				}
			}

			//============================================================
			//Populate included/excluded alert items
			//============================================================
			resetIncludedExcludedAlerts(strAlertItems);
		}

		//==============================================================================================================
		// private void Construct_DataFields()
		//==============================================================================================================
		/*	Setup and populate the included and excluded columns list boxes that the user can change.
		 */
		private void Construct_DataFields()
		{
			// Stays false for a new profile, so the defaults branch runs.
			bool	bDnpFound = false;

			DirectoryNotifyProfilesDB xDirectoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(GS.Dsn);
			using (IDataReader xDbReader = xDirectoryNotifyProfilesDB.getDirectoryNotifyProfilesByProfileID(intProfileID))
			{
				// The reader is opened even for id 0, but a row is read only for an existing
				// profile.
				if ( this.intProfileID != 0 )
				{
					bDnpFound = xDbReader.Read();
				}

				if (bDnpFound == true)
				{                                
					txtProfileName.Text = xDbReader["dnp_displayName"].ToString();
		
					//============================================================
					//  Set the subject line
					//============================================================
					custom_subject_radio.Checked = !xDbReader.GetBoolean(xDbReader.GetOrdinal("dnp_automaticSubject"));
					automatic_subject_radio.Checked = xDbReader.GetBoolean(xDbReader.GetOrdinal("dnp_automaticSubject"));
					txtCustomSubject.Text = getDBString(xDbReader, "dnp_customSubjectText");
					if(custom_subject_radio.Checked == true)
					{
						txtCustomSubject.Enabled = true;	
					}else
					{
						txtCustomSubject.Enabled = false;	
					}

					//============================================================
					//  Set the Alert Throtling "Leading Edge"
					//============================================================
					int threshold = getDBInt32(xDbReader, "dnp_thresholdValue");
					int unitType = getDBInt32(xDbReader, "dnp_thresholdUnits");

					//This needs to make sure that the value is ready to be displayed based on the
					//unit size.  Since we are storing the value in minutes 60 will not be displayed
					//as 1 hour.  Also note that we are not currently restricting the value the user
					//can enter.  Therefore we cannot assume that the stored value is divisible by
					//either alert type and display them correctly.
					threshold = Obrefen.CWW.CWWLib.Common.TimeSpanUnitsFromMinutes(threshold, (TimeSpanUnits)unitType);

					//Set the value and the selected unit.
					uc_alertThreshold1.LeadingEdgeThresholdValue = threshold;
					uc_alertThreshold1.LeadingEdgeThresholdUnits = (TimeSpanUnits)unitType;

					//============================================================
					//  Set the Email Controls
					//============================================================
					chk_Email_Enable.Checked = getDBBit(xDbReader, "dnp_emailEnabled");

					//============================================================
					//  Set the Custom Email Body Text
					//============================================================
					switch(Convert.ToInt32(xDbReader["dnp_customNoteType"]))
					{
						case (int)Obrefen.CWW.CWWLib.EmailCustomNoteType.NONE : 
						{
							note_none_radio.Checked = true;
							break;
						}
						case (int)Obrefen.CWW.CWWLib.EmailCustomNoteType.APPEND_NOTE_FRONT : 
						{
							note_front_radio.Checked = true;						
							break;
						}
						case (int)Obrefen.CWW.CWWLib.EmailCustomNoteType.APPEND_NOTE_BACK : 
						{
							note_back_radio.Checked = true;
							break;
						}
						case (int)Obrefen.CWW.CWWLib.EmailCustomNoteType.REPLACE_NOTE : 
						{
							note_replace_radio.Checked = true;
							break;
						}
						default : 
						{
							break;
						}
					}
					txtEmailBodyContent.Text = xDbReader["dnp_customBodyText"].ToString();

					if(note_none_radio.Checked == false)
					{
						txtEmailBodyContent.Enabled = true;	
					}else
					{
						txtEmailBodyContent.Enabled = false;	
					}

					// Replacing the note replaces the field list in the message, so the printer
					// field box is disabled.
					if(note_replace_radio.Checked == true)
					{
						prtFields.Enabled = false;
					}
					else
					{
						prtFields.Enabled = true;
					}

					//============================================================
					//	Email Addresses List
					//============================================================
					string strEmailAddrs = ((string)xDbReader["dnp_emailAddresses"]).Trim();

					if (strEmailAddrs != "")
					{
						string[] addrs = strEmailAddrs.Split(',');

						for (int i = 0; i < addrs.Length; i++)
						{
							currentRecipients.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(addrs[i])));
						}
					}
			
					//============================================================
					//	Alert Fields
					//============================================================
					int	statusMask = (int)Convert.ToInt64(xDbReader["dnp_statusMask"]);

					// "Unknown"
					if ((statusMask & (int)QueueStatusType.UnKnown) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_SERVER_STATUS_UNKNOWN")			, "unknown"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_SERVER_STATUS_UNKNOWN")			, "unknown"));

					// "Error"
					if ((statusMask & (int)QueueStatusType.Error) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNSPECIFIED_ERROR")				, "error"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNSPECIFIED_ERROR")				, "error"));

					// "Page Punt"
					if ((statusMask & (int)QueueStatusType.Punt) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAGE_PUNT")						, "punt"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAGE_PUNT")						, "punt"));

					// "Out of Memory"
					if ((statusMask & (int)QueueStatusType.NoMemory) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_MEMORY")					, "noMemory"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_MEMORY")					, "noMemory"));

					// "Paused"
					if ((statusMask & (int)QueueStatusType.Paused) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAUSED")							, "paused"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAUSED")							, "paused"));

					// "Unavailable"
					if ((statusMask & (int)QueueStatusType.UnAvail) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNAVAILABLE_ANY_USE")				, "unavailable"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNAVAILABLE_ANY_USE")				, "unavailable"));

					// "Paper Jam"
					if ((statusMask & (int)QueueStatusType.PaperJam) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_JAMMED")					, "paperJam"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_JAMMED")					, "paperJam"));

					// "No Toner"
					if ((statusMask & (int)QueueStatusType.NoToner) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_NO_TONER")						, "noToner"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_NO_TONER")						, "noToner"));

					// "No Paper"
					if ((statusMask & (int)QueueStatusType.NoPaper) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")					, "noPaper"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")					, "noPaper"));

					// "Door Open"
					if ((statusMask & (int)QueueStatusType.DoorOpen) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_DOOR_OPEN")						, "doorOpen"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_DOOR_OPEN")						, "doorOpen"));

					// "Output Bin Full"
					if ((statusMask & (int)QueueStatusType.BinFull) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")				, "binFull"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")				, "binFull"));

					// "User Intervention Required"
					if ((statusMask & (int)QueueStatusType.Intervention) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_USER_INTERVENTION_REQUIRED"	),"intervention"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_USER_INTERVENTION_REQUIRED")	,"intervention"));

					// "Manual Feed Required"
					if ((statusMask & (int)QueueStatusType.ManualFeed) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_MANUAL_FEED_REQUIRED")			, "manualFeed"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_MANUAL_FEED_REQUIRED")			, "manualFeed"));

					// "Offline"
					if ((statusMask & (int)QueueStatusType.UseOffline) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OFFLINE")							, "offline"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OFFLINE")							, "offline"));

					// "Toner Low"
					if ((statusMask & (int)QueueStatusType.TonerLow) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_TONER_LOW")						, "tonerLow"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_TONER_LOW")						, "tonerLow"));

					// "Paper Problem"
					if ((statusMask & (int)QueueStatusType.PaperProb) != 0)
						includedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_PROBLEM")					, "paperProb"));
					else
						excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_PROBLEM")					, "paperProb"));
				}
				else if (this.intProfileID == 0)
				{
					//============================================================
					//	NEW PROFILE
					//============================================================
					// "Unknown"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_SERVER_STATUS_UNKNOWN")				, "unknown"));

					// "Error"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNSPECIFIED_ERROR")					, "error"));

					// "Page Punt"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAGE_PUNT")							, "punt"));

					// "Out of Memory"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_MEMORY")						, "noMemory"));

					// "Paused"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAUSED")								, "paused"));

					// "Unavailable"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_UNAVAILABLE_ANY_USE")					, "unavailable"));

					// "Paper Jam"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_JAMMED")						, "paperJam"));

					// "No Toner"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_NO_TONER")							, "noToner"));

					// "No Paper"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")						, "noPaper"));

					// "Door Open"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_DOOR_OPEN")							, "doorOpen"));

					// "Output Bin Full"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")						, "binFull"));

					// "User Intervention Required"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_USER_INTERVENTION_REQUIRED")			, "intervention"));

					// "Manual Feed Required"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_MANUAL_FEED_REQUIRED")				, "manualFeed"));

					// "Offline"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_OFFLINE")								, "offline"));

					// "Toner Low"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_TONER_LOW")							, "tonerLow"));

					// "Paper Problem"
					excludedItems.Items.Add(new ListItem(LangObject.getString(LangID,"SDE_PAPER_PROBLEM")						, "paperProb"));

					note_none_radio.Checked = true;

					if(custom_subject_radio.Checked == true)
					{
						txtCustomSubject.Enabled = true;	
					}else
					{
						txtCustomSubject.Enabled = false;	
					}

					if(note_none_radio.Checked == false)
					{
						txtEmailBodyContent.Enabled = true;	
					}else
					{
						txtEmailBodyContent.Enabled = false;	
					}
					//============================================================
					//  Set the Alert Throtling "Leading Edge"
					//============================================================
					uc_alertThreshold1.LeadingEdgeThresholdValue = 15;
					uc_alertThreshold1.LeadingEdgeThresholdUnits = Obrefen.CWW.CWWLib.TimeSpanUnits.HOURS;

					automatic_subject_radio.Checked = true;
					note_none_radio.Checked = true;
				}

				//============================================================
				//	Set up the Included Items
				//============================================================
				if (excludedItems.Items.Count > 0)
					excludedItems.SelectedIndex = 0;
				if (includedItems.Items.Count > 0)
					includedItems.SelectedIndex = 0;

				//============================================================
				//	Set up the Included Fields
				//============================================================
				string strColumns = "";

				// Saved profiles use their stored columns and enable flag; new ones get the
				// install-type default set and start enabled.
				if (bDnpFound == true)
				{
					strColumns = (string)xDbReader["dnp_selectedColumns"];
					chkEnable.Checked = !xDbReader.GetBoolean(xDbReader.GetOrdinal("dnp_disableProfile"));
				}
				else
				{
					if (GS.gs_installType > 1) 
						strColumns = DefaultIncludeFieldsWebPageInstalled;
					else 
						strColumns = DefaultIncludeFields;
					chkEnable.Checked = true;
				}

				populateIncludeExcludeFields(strColumns);
				if (excludedFields.Items.Count > 0)
					excludedFields.SelectedIndex = 0;
				if (includedFields.Items.Count > 0)
					includedFields.SelectedIndex = 0;

				//==================================
				//  XAM Field Columns
				//==================================
				string strXAMColumns = "";

				if (bDnpFound == true)
				{
					strXAMColumns = (string)xDbReader["dnp_xamColumns"];
				}

				// An empty XAM column string leaves every XAM field excluded.
				if (strXAMColumns.Length == 0)
				{
					strXAMColumns = "";
				}

				populateIncludeExcludeXAMFields(strXAMColumns);

				if (excludedXAMFields.Items.Count > 0)
				{
					excludedXAMFields.SelectedIndex = 0;
				}

				if (includedXAMFields.Items.Count > 0)
				{
					includedXAMFields.SelectedIndex = 0;
				}
			}
		}

		//==============================================================================================================
		// public SortedList Construct_AllDataFieldsSortedList()
		//==============================================================================================================
		public SortedList Construct_AllDataFieldsSortedList()
		{
			// Builds the full field table, then reorders it by key for display.
			Hashtable	fieldList = Construct_AllDataFields();

			SortedList sortedList = new SortedList();

			foreach (DictionaryEntry de in fieldList)
			{
				// If adding an entry fails, it is retried under a key built from the original text
				// with spaces appended until the key is unused.
				try
				{
					sortedList.Add(de.Key, de.Value);
				}
				catch (System.ArgumentNullException)
				{
					object	oKey = new StringBuilder(de.Key.ToString());
					while (sortedList.Contains(oKey))
					{
						((StringBuilder)oKey).Append(" ");
					}
					sortedList.Add(oKey, de.Value);
				}
				catch (System.ArgumentException)
				{
					object	oKey = new StringBuilder(de.Key.ToString());
					while (sortedList.Contains(oKey))
					{
						((StringBuilder)oKey).Append(" ");
					}
					sortedList.Add(oKey, de.Value);
				}
				catch (System.NotSupportedException)
				{
					object	oKey = new StringBuilder(de.Key.ToString());
					while (sortedList.Contains(oKey))
					{
						((StringBuilder)oKey).Append(" ");
					}
					sortedList.Add(oKey, de.Value);
				}
				catch (System.OutOfMemoryException)
				{
					object	oKey = new StringBuilder(de.Key.ToString());
					while (sortedList.Contains(oKey))
					{
						((StringBuilder)oKey).Append(" ");
					}
					sortedList.Add(oKey, de.Value);
				}
				catch (System.InvalidOperationException)
				{
					object	oKey = new StringBuilder(de.Key.ToString());
					while (sortedList.Contains(oKey))
					{
						((StringBuilder)oKey).Append(" ");
					}
					sortedList.Add(oKey, de.Value);
				}
			}
			return sortedList;
		}

		//==============================================================================================================
		// private Hashtable Construct_AllDataFields()
		//==============================================================================================================
		/*	Fill in the all fields hashtable.
		 */
		private Hashtable Construct_AllDataFields()
		{
			// Keys are the column tokens stored in profiles; values are the translated labels
			// shown to the user.
			Hashtable	fieldList = new Hashtable();

			fieldList.Add("ipAddress",				LangObject.getString(LangID,"SDE_IP_ADDRESS"));
			fieldList.Add("printerModel",			LangObject.getString(LangID,"SDE_PRINTER_MODEL"));
			fieldList.Add("printServer", 			LangObject.getString(LangID,"SDE_PRINT_SERVER"));
			fieldList.Add("printerStatus", 			LangObject.getString(LangID,"SDE_PRINTER_STATUS1"));
			fieldList.Add("DNSName", 				LangObject.getString(LangID,"SDE_DNS_NAME"));
			fieldList.Add("sysName", 				LangObject.getString(LangID,"SDE_SYSTEM_NAME"));
			fieldList.Add("MACAddress", 			LangObject.getString(LangID,"SDE_MAC_ADDRESS"));
			fieldList.Add("printerLocation",		LangObject.getString(LangID,"SDE_PRINTER_LOCATION"));
			fieldList.Add("manufacturer", 			LangObject.getString(LangID,"SDE_MANUFACTURER"));

			fieldList.Add("pageCount", 				LangObject.getString(LangID,"SDE_PAGE_COUNT"));
			fieldList.Add("totalImpressionsCount",	LangObject.getString(LangID,"SDE_TOTAL_IMPRESSIONS"));
			fieldList.Add("discoveryDate", 			LangObject.getString(LangID,"SDE_INITIAL_DISCOVERY_DATE"));
			fieldList.Add("statusDate", 			LangObject.getString(LangID,"SDE_STATUS_DATE"));
			fieldList.Add("lastStatusAttempt", 		LangObject.getString(LangID,"SDE_LAST_STATUS_ATTEMPT"));
			fieldList.Add("serialNumber", 			LangObject.getString(LangID,"SDE_SERIAL_NUMBER"));
			fieldList.Add("shareName",				LangObject.getString(LangID,"SDE_SHARE_NAME"));
			fieldList.Add("queueStatus",			LangObject.getString(LangID,"SDE_QUEUE_STATUS"));
			fieldList.Add("lastKnownIP",			LangObject.getString(LangID,"SDE_LAST_KNOWN_IP"));

			string strCustomText = "(" + LangObject.getString(LangID,"SDE_CUSTOM") + ")";
			//==================================
			//  Do Not Display Custom Columns which are disabled from custom properties
			//==================================
			string[] custompropsdisabledfields = getDisabledCustomColumns().Split(',');
			bool bCust1Disabled = false;
			bool bCust2Disabled = false;
			bool bCust3Disabled = false;
			bool bCust4Disabled = false;
			bool bCust5Disabled = false;

			for (int j=0;j<custompropsdisabledfields.Length;j++)
			{
				if(custompropsdisabledfields[j].ToString() == "pcc_Cust1")
				{
					bCust1Disabled = true;
				}else if(custompropsdisabledfields[j].ToString() == "pcc_Cust2")
				{
					bCust2Disabled = true;
				}else if(custompropsdisabledfields[j].ToString() == "pcc_Cust3")
				{
					bCust3Disabled = true;
				}else if(custompropsdisabledfields[j].ToString() == "pcc_Cust4")
				{
					bCust4Disabled = true;
				}else if(custompropsdisabledfields[j].ToString() == "pcc_Cust5")
				{
					bCust5Disabled = true;
				}
			}
			//==================================
			//  Add Custom Columns If NOT Disabled from custom properties
			//==================================
			if(!bCust1Disabled)
			{
				fieldList.Add("cust1", LangObject.getString(LangID,"SDE_CUSTPROP_1") + strCustomText);
			}
			if(!bCust2Disabled)
			{
				fieldList.Add("cust2", LangObject.getString(LangID,"SDE_CUSTPROP_2") + strCustomText);
			}
			if(!bCust3Disabled)
			{
				fieldList.Add("cust3", LangObject.getString(LangID,"SDE_CUSTPROP_3") + strCustomText);
			}
			if(!bCust4Disabled)
			{
				fieldList.Add("cust4", LangObject.getString(LangID,"SDE_CUSTPROP_4") + strCustomText);
			}
			if(!bCust5Disabled)
			{
				fieldList.Add("cust5", LangObject.getString(LangID,"SDE_CUSTPROP_5") + strCustomText);
			}

			fieldList.Add("queueStatusDate",		LangObject.getString(LangID,"SDE_QUEUE_STATUS_DATE"));
			fieldList.Add("lastQueueStatusAttempt",	LangObject.getString(LangID,"SDE_LAST_QUEUE_STATUS"));

			fieldList.Add("printWebServer", 		LangObject.getString(LangID,"SDE_PRINTER_WEB_PAGE1"));
			// displayQueues exists only for install types above 1, matching the longer default
			// set.
			if (GS.gs_installType > 1) fieldList.Add("displayQueues", LangObject.getString(LangID,"SDE_DETAILED_QUEUE_PROPERTIES"));
			fieldList.Add("ipXNetwork",				LangObject.getString(LangID,"SDE_IPX_NETWORK"));
			fieldList.Add("ipXAddress", 			LangObject.getString(LangID,"SDE_IPX_ADDRESS"));
			fieldList.Add("siteName", 				LangObject.getString(LangID,"SDE_SITE_NAME"));
			fieldList.Add("colorCapable",			LangObject.getString(LangID,"SDE_COLOR_CAPABLE1"));
			fieldList.Add("duplexCapable",			LangObject.getString(LangID,"SDE_DUPLEX_CAPABLE"));
			fieldList.Add("ratedPPM",				LangObject.getString(LangID,"SDE_BLACK_RATED_PPM"));
			fieldList.Add("firmwareLevel",			LangObject.getString(LangID,"SDE_FIRMWARE_LEVEL"));

			fieldList.Add("queueName",				LangObject.getString(LangID,"SDE_QUEUE_NAME"));
			fieldList.Add("queueLocation",			LangObject.getString(LangID,"SDE_QUEUE_LOCATION"));
			fieldList.Add("queueShared",			LangObject.getString(LangID,"SDE_QUEUE_SHARED"));
			fieldList.Add("finishing",				LangObject.getString(LangID,"SDE_FINISHING_OPTIONS"));
			fieldList.Add("ipXServerName",			LangObject.getString(LangID,"SDE_IPX_PRINT_SERVER"));
			fieldList.Add("colorPageCount",			LangObject.getString(LangID,"SDE_COLOR_IMPRESSIONS"));
			fieldList.Add("monoPageCount",			LangObject.getString(LangID,"SDE_BLACK_IMPRESSIONS"));
			fieldList.Add("duplexPageCount",		LangObject.getString(LangID,"SDE_2_SIDED_SHEETS"));
			fieldList.Add("printCount",				LangObject.getString(LangID,"SDE_PRINTED_IMPRESSIONS"));
			fieldList.Add("colorPrintCount",		LangObject.getString(LangID,"SDE_COLOR_PRINTED_IMPRESSIONS"));
			fieldList.Add("monoPrintCount",			LangObject.getString(LangID,"SDE_BLACK_PRINTED_IMPRESSIONS"));
			fieldList.Add("duplexPrintCount",		LangObject.getString(LangID,"SDE_PRINTED_2_SIDED1"));
			fieldList.Add("copyCount",				LangObject.getString(LangID,"SDE_COPIED_IMPRESSIONS"));
			fieldList.Add("colorCopyCount",			LangObject.getString(LangID,"SDE_COLOR_COPIED_IMPRESSIONS"));
			fieldList.Add("monoCopyCount",			LangObject.getString(LangID,"SDE_BLACK_COPIED_IMPRESSIONS"));
			fieldList.Add("duplexCopyCount",		LangObject.getString(LangID,"SDE_COPIED_2_SIDED"));
			fieldList.Add("analogfaxCount", 		LangObject.getString(LangID,"SDE_FAX_IMPRESSIONS"));
			fieldList.Add("analogfaxSentCount",		LangObject.getString(LangID,"SDE_EMBEDDED_FAX_IMAGES"));
			fieldList.Add("analogfaxReceivedCount",	LangObject.getString(LangID,"SDE_EMBEDDED_FAX_IMPRESSIONS"));
			fieldList.Add("scanCount",				LangObject.getString(LangID,"SDE_IMAGES_SENT"));
			fieldList.Add("scanToFileCount", 		LangObject.getString(LangID,"SDE_NETWORK_SCANNING_IMAGES"));
			fieldList.Add("scanToEmailCount",		LangObject.getString(LangID,"SDE_EMAIL_IMAGES_SENT"));
			fieldList.Add("scanToServerFaxCount",	LangObject.getString(LangID,"SDE_SERVER_FAX_IMAGES"));
			fieldList.Add("scanToInternetFaxCount",	LangObject.getString(LangID,"SDE_INTERNET_FAX_IMAGES"));

			fieldList.Add("subnetAddress",			LangObject.getString(LangID,"SDE_SUBNET_ADDRESS"));
			fieldList.Add("portName",				LangObject.getString(LangID,"SDE_PORT_NAME"));
			fieldList.Add("portMonitorName",		LangObject.getString(LangID,"SDE_PORT_MONITOR_NAME"));
			fieldList.Add("portNetworkAddress",		LangObject.getString(LangID,"SDE_PORT_NETWORK_ADDRESS"));
			fieldList.Add("portIpAddress", 			LangObject.getString(LangID,"SDE_PORT_IP_ADDRESS"));
			fieldList.Add("printerDriver", 			LangObject.getString(LangID,"SDE_PRINTER_DRIVER"));
			fieldList.Add("portType", 				LangObject.getString(LangID,"SDE_PORT_TYPE"));

			fieldList.Add("printerMibLang",			LangObject.getString(LangID,"SDE_PRINTER_MIB_LANGUAGE"));
			fieldList.Add("consoleLang",			LangObject.getString(LangID,"SDE_CONSOLE_LANGUAGE"));
			fieldList.Add("markingTech",			LangObject.getString(LangID,"SDE_MARKING_TECHNOLOGY"));
			fieldList.Add("physicalMemory",			LangObject.getString(LangID,"SDE_PHYSICAL_MEMORY_TOTAL1"));
			fieldList.Add("printerWebServerEnabled",LangObject.getString(LangID,"SDE_PRINTER_WEB_SERVER"));
			fieldList.Add("scannerInstalled", 		LangObject.getString(LangID,"SDE_SCANNER_INSTALLED"));
			fieldList.Add("analogFaxModem", 		LangObject.getString(LangID,"SDE_ANALOG_FAX_MODEM"));
			fieldList.Add("analogfaxCapable",		LangObject.getString(LangID,"SDE_ANALOG_FAX_CAPABLE"));
			fieldList.Add("trapsEnabled",			LangObject.getString(LangID,"SDE_TRAPS_ENABLED"));
			fieldList.Add("trapsSupported",			LangObject.getString(LangID,"SDE_TRAPS_SUPPORTED"));

			fieldList.Add("sysContact", 			LangObject.getString(LangID,"SDE_SYSTEM_CONTACT"));
			fieldList.Add("pageCountPowerOn",		LangObject.getString(LangID,"SDE_PAGE_COUNT_SINCE"));
			fieldList.Add("machineUpTime",			LangObject.getString(LangID,"SDE_MACHINE_UP_TIME"));
			fieldList.Add("hardDiskPresent",		LangObject.getString(LangID,"SDE_HARD_DISK_PRESENT"));
			fieldList.Add("hardDiskSize",			LangObject.getString(LangID,"SDE_HARD_DISK_SIZE"));
			fieldList.Add("advFinishSupport",		LangObject.getString(LangID,"SDE_ADVANCED_FINISHING_SUPPORTED"));
			fieldList.Add("scanFileCapable",		LangObject.getString(LangID,"SDE_SCAN_FILE_CAPABLE"));
			fieldList.Add("scanEmailCapable",		LangObject.getString(LangID,"SDE_SCAN_EMAIL_CAPABLE")); 
			fieldList.Add("scanLanFaxCapable",		LangObject.getString(LangID,"SDE_SCAN_LAN_FAX"));
			fieldList.Add("scanIFaxCapable", 		LangObject.getString(LangID,"SDE_SCAN_INTERNET_FAX2"));

			fieldList.Add("discoveryMethod", 		LangObject.getString(LangID,"SDE_LAST_DISCOVERY_METHOD"));

			fieldList.Add("faxPhoneNumber", 		LangObject.getString(LangID,"SDE_ANALOG_FAX_PHONE"));
			fieldList.Add("faxDescription", 		LangObject.getString(LangID,"SDE_ANALOG_FAX_DESCRIPTION"));
			fieldList.Add("scannerDescription", 	LangObject.getString(LangID,"SDE_SCANNER_DESCRIPTION"));

			fieldList.Add("queueComment",			LangObject.getString(LangID,"SDE_QUEUE_COMMENT"));

			fieldList.Add("printServerOS",			LangObject.getString(LangID,"SDE_PRINT_SERVER_OS"));


			fieldList.Add("activeDirectory",		LangObject.getString(LangID,"SDE_ACTIVE_DIRECTORY"));
			// These fields exist only in the Pro edition; populateIncludeExcludeFields filters the
			// same tokens for other editions.
			if (CWWPro)
			{
				fieldList.Add("targetVolume",			LangObject.getString(LangID,"SDE_TARGET_VOLUME"));
				fieldList.Add("utilPercentage",			LangObject.getString(LangID,"SDE_UTILIZATION_PERCENTAGE"));
				fieldList.Add("duplexPct",				LangObject.getString(LangID,"SDE_DUPLEX_PERCENTAGE"));
				fieldList.Add("ipAddressChanged",		LangObject.getString(LangID,"SDE_IPIPV4_ADDRESS_CHANGED"));
				fieldList.Add("jobTracking",			LangObject.getString(LangID,"SDE_JOB_ACCOUNTING_QUEUE1"));
				fieldList.Add("obrefenAssetNumber",		LangObject.getString(LangID,"SDE_OBREFEN_ASSET_NUMBER"));
			}
			fieldList.Add("customerAssetNumber",	LangObject.getString(LangID,"SDE_CUSTOMER_ASSET_NUMBER"));
			fieldList.Add("colorPPM",				LangObject.getString(LangID,"SDE_COLOR_RATED_PPM"));

			fieldList.Add("ipGateway",				LangObject.getString(LangID,"SDE_DEFAULT_GATEWAY"));
			fieldList.Add("subnetMask",				LangObject.getString(LangID,"SDE_SUBNET_MASK"));

			if (CWWPro)
			{
				fieldList.Add("supplyLevels",			LangObject.getString(LangID,"SDE_SUPPLY_LEVELS"));
			}
			fieldList.Add("discoveryProtocol", 		LangObject.getString(LangID,"SDE_PROTOCOL_VERSION"));
			fieldList.Add("IPAddressSource", 		LangObject.getString(LangID,"SDE_IP_SOURCE"));
			fieldList.Add("largePageCount",			LangObject.getString(LangID,"SDE_LARGE_IMPRESSIONS"));
			fieldList.Add("largePageCountColor",	LangObject.getString(LangID,"SDE_COLOR_LARGE_IMPRESSIONS"));
			fieldList.Add("largePageCountMono",		LangObject.getString(LangID,"SDE_BLACK_LARGE_IMPRESSIONS"));
			fieldList.Add("largePrintCountColor",	LangObject.getString(LangID,"SDE_COLOR_PRINTED_LARGE"));
			fieldList.Add("largePrintCountMono",	LangObject.getString(LangID,"SDE_BLACK_PRINTED_LARGE"));
			fieldList.Add("largeCopyCountColor",	LangObject.getString(LangID,"SDE_COLOR_COPIED_LARGE"));
			fieldList.Add("largeCopyCountMono",		LangObject.getString(LangID,"SDE_BLACK_COPIED_LARGE"));
			fieldList.Add("largeAnalogFaxCount",	LangObject.getString(LangID,"SDE_EMBEDDED_FAX_LARGE"));
			if (CWWPro)
			{
				fieldList.Add("managed", 			LangObject.getString(LangID,"SDE_MANAGED"));
			}
			return fieldList;
		}

		//==============================================================================================================
		// private void Setup_PageTitle()
		//==============================================================================================================
		/*	Defines the text for the page title in the banner. 
		 */
		private void Setup_PageTitle()
		{
			string strPageTitle = "";

			// On an existing profile the title shows its name, HTML-encoded since it is user text.
			if (Request.QueryString["profileID"] != null)
			{
				//==================================
				//  EDIT PROFILE MODE
				//==================================
				intProfileID = Convert.ToInt32(Request.QueryString["profileID"].ToString());
 
				DirectoryNotifyProfilesDB xDirectoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(GS.Dsn);
				using (IDataReader xDbReader = xDirectoryNotifyProfilesDB.getDirectoryNotifyProfilesByProfileID(intProfileID))
				{
					if (xDbReader.Read())
					{
						strPageTitle =  LangObject.getString(LangID,"SDE_EDIT_ACTIVE_DIRECTORY") + ": " + Server.HtmlEncode( xDbReader["dnp_displayName"].ToString() );
					}
				}
			}
			else
			{
				//==================================
				//  CREATE NEW PROFILE MODE
				//==================================
				strPageTitle += LangObject.getString(LangID,"SDE_NEW_ACTIVE_DIRECTORY1");
			}

			MasterPage.Title = strPageTitle;
		}

		//***************************************************************************************************************
		//	protected void Page_Load(object sender, System.EventArgs e)
		//***************************************************************************************************************
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Smart navigation is turned back on for every normal load; the save handler turns it
			// off.
			MasterPage.DisableSmartNav = false;

			RegisterJavaScript();

			// Put user code to initialize the page here
			if (this.IsPostBack == false)
			{
				// Initial state is built only on the first request; postbacks keep the control
				// state and the handlers rebuild the lists.
				uc_alertThreshold1.TailingEdgeVisible = false;
				Setup_PageTitle();
				(bbfn_Fields_Amount_Note as WidgetWithSkin_Text).Text = getString("SDE_CAUTION_AMOUNT_INFORMATION1");

				disabledAlertsWarning.Visible = false;

					// The warning table is shown when alerts are switched off globally or when the
					// SMTP server or sender address is missing; the messages add up.
					if (!(this.GS.gs_emailAlertsEnabled))
					{
                        lbl_DisabledWarning.Text += genErrorText(getString("SDE_ALL_EMAIL_ALERTS").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + this.Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"), IconType.ExclamationTriangle);
						disabledAlertsWarning.Visible = true;
					}
					
					if (this.GS.gs_smtpServer == null || this.GS.gs_smtpServer.Length == 0 ||
					this.GS.gs_smtpFromAddress == null || this.GS.gs_smtpFromAddress.Length == 0)
					{
                        lbl_DisabledWarning.Text += genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.ExclamationTriangle);
						disabledAlertsWarning.Visible = true;
					}

					// The supply-level note and the Pro footnotes show only in the Pro edition.
					if (CWWPro == true)
					{
						trNoteSupplyLevels.Visible = true;
						(footnote_IncludedPrinterFields).Visible = true;
						footnote_IncludedXAMFields.Visible = true;
					}
					else
					{
						trNoteSupplyLevels.Visible = false;
						(footnote_IncludedPrinterFields).Visible = false;
						footnote_IncludedXAMFields.Visible = false;
					}

					((WidgetWithSkin_Text)noteImageSupplyLevels).Text = "<img src=\"" + this.Page.ResolveUrl("~/images/warning.gif") + "\"></img>";
					((WidgetWithSkin_Text)noteMessageSupplyLevels).Text = getString("SDE_SUPPLY_LEVELS_CONTAINS");

				((WidgetWithSkin_Text)XAMFieldsNote).Text = LangObject.getString(LangID, "SDE_TO_SPECIFY_FIELDS")
					.Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + this.Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx") + "\">" + LangObject.getString(LangID, "SDE_ASSET_MANAGER") + "</a>");

				// Field lists are built last, after Setup_PageTitle has set intProfileID.
				Construct_DataFields();
			} //end - if postback

			m_bPro = CWWPro;
			
			//assetmanager display or not depends on these settings
			boxXAM.Visible = false;
			// XAM fields can be chosen only when both the asset manager web service and push are
			// on; otherwise the client side is told through _strXAMDisabled.
			bool gs_assetMgrWebService, gs_assetMgrPushEnabled;
			gs_assetMgrWebService = this.GS.gs_assetMgrWebService;
			gs_assetMgrPushEnabled = this.GS.gs_assetMgrPushEnabled;
			bool bShowXamFields = gs_assetMgrWebService && gs_assetMgrPushEnabled;
			boxXAM.Enabled = bShowXamFields;

			if (!bShowXamFields)
			{
				_strXAMDisabled = "true";
			}
            // Client button scripts are rebuilt on every request because client ids are needed
            // each time.
            Setup_ImageClicks();

			DataBind();

			if (this.IsPostBack == false)
			{
				SetFocusJS(txtProfileName);
			}
			// The startup script handler is attached on each load, since handlers do not persist
			// between requests.
			this.PreRender += new EventHandler(OnPreRender);
		}

		private void RegisterJavaScript()
		{
			// The email check script is registered once per page under a fixed key.
			if(!Page.ClientScript.IsClientScriptBlockRegistered("legalEmailAddress"))
			{
				Common com = new Obrefen.CWW.CWWLib.Common();
				string strScript = com.getEmailAddressValidation();
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "legalEmailAddress", strScript);
			}
		}

        protected void Setup_ImageClicks()
        {
            (this.btnIncludeFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("includeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            (this.btnExcludeFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("excludeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            (this.btnIncludeAllFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("includeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            (this.btnExcludeAllFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("excludeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            (this.btnMoveUp as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveUp('{0}')", includedFields.ClientID);
            (this.btnMoveDown as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveDown('{0}')", includedFields.ClientID);
            (this.btnMoveTop as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveTop('{0}')", includedFields.ClientID);
            (this.btnMoveBottom as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveBottom('{0}')", includedFields.ClientID);

            (this.btnIncludeXAMFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("includeFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
            (this.btnExcludeXAMFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("excludeFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
            (this.btnIncludeAllXAMFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("includeAllFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
            (this.btnExcludeAllXAMFields as WidgetWithSkin_TextButton).JavaScript =
                String.Format("excludeAllFields('{0}', '{1}')", includedXAMFields.ClientID, excludedXAMFields.ClientID);
            (this.btnMoveUpXAM as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveUp('{0}')", includedXAMFields.ClientID);
            (this.btnMoveDownXAM as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveDown('{0}')", includedXAMFields.ClientID);
            (this.btnMoveTopXAM as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveTop('{0}')", includedXAMFields.ClientID);
            (this.btnMoveBottomXAM as WidgetWithSkin_TextButton).JavaScript =
                String.Format("moveBottom('{0}')", includedXAMFields.ClientID);

        }

		#region  Web Form Designer generated code
		//***************************************************************************************************************
		//	Page_Init(object sender, EventArgs e)
		//***************************************************************************************************************
		protected void Page_Init(object sender, EventArgs e) 
		{
			//============================================================
			//	Required for CWW Framework Web Designer
			//============================================================
			InitializeComponent();
		}

		//============================================================
		//OnPreRender
		//============================================================
		private void OnPreRender(object sender, System.EventArgs e)
		{
			// Exposes the list boxes and text boxes to the client script as globals under fixed
			// names, using the generated client ids.
			string clientScript = "\n" +
				"<script language='javascript'>\n" +
				"txtProfileName = eval('document.forms[0]." + txtProfileName.ClientID + "');\n" +
				"cbIncludedItems = eval('document.forms[0]." + includedItems.ClientID + "');\n" +
				"cbIncludedFields = eval('document.forms[0]." + includedFields.ClientID + "');\n" +
				"cbExcludedItems = eval('document.forms[0]." + excludedItems.ClientID + "');\n" +
				"cbExcludedFields = eval('document.forms[0]." + excludedFields.ClientID + "');\n" +
				"txtNewRecipient = eval('document.forms[0]." + newRecipient.ClientID + "');\n" +
				"cbCurrentRecipients = eval('document.forms[0]." + currentRecipients.ClientID + "');\n" +
				"cbIncludedXAMFields = eval('document.forms[0]." + includedXAMFields.ClientID + "');\n" +
				"cbExcludedXAMFields = eval('document.forms[0]." + excludedXAMFields.ClientID + "');\n" +
				"</script>";
			ClientScript.RegisterStartupScript(GetType(), "Variables", clientScript);
		}

		//***************************************************************************************************************
		//	InitializeComponent()
		//***************************************************************************************************************
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
