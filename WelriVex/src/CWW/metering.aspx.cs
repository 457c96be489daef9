using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	public class metering : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;

		protected HtmlInputHidden hidDefaultHours;
		protected HtmlInputHidden hidDefaultMinutes;
		protected HtmlInputHidden hidDefaultObrefenCommunicationServerURL;
		protected HtmlInputHidden hidDefaultObrefenServicesURL;
		protected HtmlInputHidden hid_txtObrefenCommunicationServerURL;
		protected HtmlInputHidden hid_txtObrefenServicesURL;
		protected HtmlInputHidden hid_txtMeteringInfoRecipient;
		protected HtmlInputHidden hid_txtAlertRecipient;
		protected HtmlInputHidden hid_radioSelected;
		protected HtmlInputHidden hid_chkAutoReg;
		protected HtmlInputHidden hid_chkStealReg;
		protected HtmlInputHidden hid_chkAutoCopy;
		protected HtmlInputHidden hid_chkRMRDEnable;
		protected HtmlInputHidden hid_chkRegResponseAlert;
		protected HtmlInputHidden hid_chkMetersSentAlert;
		protected HtmlInputHidden hid_chkFailReportAlert;
		protected HtmlInputHidden hid_chkFailReadAlert;
		protected HtmlInputHidden hid_chkDeviceDeletedAlert;
		protected HtmlInputHidden hid_selHours;
		protected HtmlInputHidden hid_selMinutes;
		protected HtmlInputHidden hid_selTimeout;
		protected HtmlInputHidden hid_selRetries;
		protected HtmlInputHidden hid_selReportAlertDays;
		protected HtmlInputHidden hid_selReadAlertDays;
		protected HtmlInputHidden hid_selMeterInfoRecipients;
		protected HtmlInputHidden hid_selAlertRecipients;
		protected HtmlInputHidden hid_selHoursAtPageLoad;
		protected HtmlInputHidden hid_selMinutesAtPageLoad;
		
		protected StyledLabel lblTopMessage;
		protected uc_actions_generic uc_actions_generic1;
		
		protected StyledLabel lblStep2Text;
		protected StyledLabel lblStep3Text;
		protected StyledLabel lblStep4Text;

		protected RadioButton radEnable;
		protected CheckBox chkAutoReg;
		protected System.Web.UI.WebControls.Image Image3;
		
		protected CheckBox chkStealReg;
		protected StyledLabel Styledlabel1;
		protected System.Web.UI.WebControls.Image Image1;
		
		protected CheckBox chkAutoCopy;
		protected StyledLabel Styledlabel9;
		protected System.Web.UI.WebControls.Image Image9;

		protected TableRow trRMRDRow;
		protected CheckBox chkRMRDEnable;
		protected StyledLabel Styledlabel2;
		protected System.Web.UI.WebControls.Image Image4;

		protected StyledLabel Styledlabel3;
		protected System.Web.UI.WebControls.Image Image2;
		
		protected RadioButton radDisableTemporarily;
		protected RadioButton radDisable;
		
		protected StyledLabel labelRegWithBillingServerStatus;
		protected StyledLabel labelLastCommAttemptDate;
		protected StyledLabel labelLastCommAttemptStatus;
		protected StyledLabel labelLastSuccessfulCommDate;
		
		protected StyledButton btnRestoreDef;
		protected TextBox txtObrefenCommunicationServerURL;
		protected CustomValidator validatorObrefenCommunicationServerURL;
		protected StyledButton btnTestNow;
		
		protected DropDownList selHours;
		protected DropDownList selMinutes;
		protected CustomValidator timeValidator;
		protected StyledButton btnPollNow;
		
		protected DropDownList selTimeout;
		protected CustomValidator Customvalidator1;
		protected DropDownList selRetries;
		protected CustomValidator retriesValidator;
		
		protected TextBox txtObrefenServicesURL;
		protected CustomValidator validatorObrefenServicesURL;
		protected BoundBox_Foot_Note noteComm;
				
		protected CheckBox chkRegResponseAlert;
		protected CheckBox chkMetersSentAlert;
		protected TextBox txtMeteringInfoRecipient;
		protected StyledButton btnAdd;
		protected ListBox selMeterInfoRecipients;
		protected CustomValidator validatorMeteringInfoRecipients;
		protected StyledButton btnDelete;
		protected StyledButton btnDeleteAll;

		protected CheckBox chkFailReportAlert;
        protected DropDownList selReportAlertDays;
		protected CheckBox chkFailReadAlert;
        protected DropDownList selReadAlertDays;
		protected CheckBox chkDeviceDeletedAlert;

		protected TextBox txtAlertRecipient;
		protected StyledButton btnAlertAdd;
		protected ListBox selAlertRecipients;
		protected CustomValidator validatorAlertNotificationRecipients;
		protected StyledButton btnAlertDelete;
		protected StyledButton btnAlertDeleteAll;
			
		/// <summary>
		/// This runs for the master page's save validator. It also flags that validator so its
		/// message is shown.
		/// </summary>
		public void ValidScheduler(object source, ServerValidateEventArgs args)
		{
			if (!IsSchedulerReady())
			{
                if (this.MasterPage?.SaveValidator != null)
                {
				    MasterPage.SaveValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_CONFIGURE_AUTOMATED"), IconType.Error_lg);
				    MasterPage.SaveValidator.IsValid = false;
                }
				args.IsValid = false;
			}						
		}

		public void ValidUrl(object source, ServerValidateEventArgs args)
		{
			// URLs are required only while metering is enabled or suspended. Disabling skips this
			// check.
			if (radEnable.Checked || radDisableTemporarily.Checked)
			{
				string strURL;
				if (source == validatorObrefenCommunicationServerURL)
				{
					strURL = txtObrefenCommunicationServerURL.Text;
				}
				else if (source == validatorObrefenServicesURL)
				{
					strURL = txtObrefenServicesURL.Text;
				}
				else
				{
					throw new System.ApplicationException("Invalid control");
				}

				// clean up format
				strURL = Obrefen.CWW.CWWLib.Common.validURL(strURL);

				// check not Empty
				if (0 == strURL.Length || !strURL.ToLower().StartsWith("http"))
				{
					((CustomValidator)source).ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_URL"), IconType.Error_lg);
					((CustomValidator)source).IsValid = false;
					args.IsValid = false;
				}
			}
		}

		public void ValidMeterInfoRecipients(object source, ServerValidateEventArgs args)
		{
			if (radEnable.Checked || radDisableTemporarily.Checked)
			{
				bool blRegResponseAlert = chkRegResponseAlert.Checked;
				bool blMetersSentAlert = chkMetersSentAlert.Checked;
                // Recipients are checked through the hidden comma-separated list, not the list
                // box. An empty string counts as having no recipients.
                bool blMeterInfoTo = hid_selMeterInfoRecipients.Value != null && hid_selMeterInfoRecipients.Value.Length != 0;

				validatorMeteringInfoRecipients.IsValid = true;

				// At least one recipient is needed only if some info e-mail is checked.
				if ((blRegResponseAlert || blMetersSentAlert) && !blMeterInfoTo)
				{
					validatorMeteringInfoRecipients.IsValid = false;
					validatorMeteringInfoRecipients.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_VALID_EMAIL"), IconType.Error_lg);
					args.IsValid = false;
				}
			}
		}

		public void ValidAlertRecipients(object source, ServerValidateEventArgs args)
		{
			if (radEnable.Checked || radDisableTemporarily.Checked)
			{
				bool blFailReportAlert = chkFailReportAlert.Checked;
				bool blFailReadAlert = chkFailReadAlert.Checked;
				bool blDeviceDeletedAlert = chkDeviceDeletedAlert.Checked;
                string alertRecipients = hid_selAlertRecipients.Value;
                bool blAlertsTo = alertRecipients != null && alertRecipients.Length != 0;
				// At least one recipient is needed only if some alert is checked.
				if ((blFailReportAlert || blFailReadAlert || blDeviceDeletedAlert) && !blAlertsTo)
				{
					validatorAlertNotificationRecipients.IsValid = false;
					validatorAlertNotificationRecipients.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MIN1_VALID_EMAIL"), IconType.Error_lg);
					args.IsValid = false;
				}
			}
		}
		   
		protected int automaticMeteringMode
		{
			get
			{
				return GS.gs_automaticMeteringMode;
			}
		}
		
		public void SaveMeteringData(string redirectUrl)
		{
			if (CommonSaveLogic(false))
			{
				Response.Redirect(redirectUrl);
			}
		}
		
		public bool IsSchedulerReady()
		{
			Obrefen.Scheduler.BradaVia objScheduler = null;
			objScheduler = getScheduler();
			if(null == objScheduler)
			{
				return false;				
			}

			// The scheduler counts as not ready if the probe throws any of the listed exceptions.
			// Other exception types still propagate.
			try {
				objScheduler.EventExists("Import");
			}
			catch(System.Data.SqlClient.SqlException)
			{
				return false;
			}
			catch(System.Data.SqlTypes.SqlNullValueException)
			{
				return false;
			}
			catch (System.NotSupportedException)
			{
				return false;
			}
			catch(System.ArgumentOutOfRangeException)
			{
				return false;
			}
			catch(System.InvalidOperationException)
			{
				return false;
			}
			return true;
		}
						
		protected void TopOfDialogMessageControlCenter(string strMessageEnum, IconType icoType)
		{
			string strMessage = "";

			// if communication in progress, display
			if (Common.IsEdgeCommunicationInProgress(GS))
			{
				strMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMUNICATION_PROGRESS"), IconType.Inform_lg) ;
			}

			// get message to be displayed
			if (strMessageEnum != null && strMessageEnum.Length>0)
			{
				if (strMessage.Length>0)
				{
					strMessage += "<br>";
				}
				strMessage += genErrorText(LangObject.getString(LangID, strMessageEnum), icoType);
			}
			
			lblTopMessage.Text = strMessage;
		}
		
		protected void btn_TestNow(object sender, System.EventArgs e)
		{
			// protect
			lblTopMessage.Text = "";
			// Both the stored mode and the on-screen radio are checked, so a suspension that has
			// only been selected but not saved also blocks the test.
			if ((enumAMRMode)(GS.gs_automaticMeteringMode) == enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED || radDisableTemporarily.Checked)
			{
				TopOfDialogMessageControlCenter("SDE_COMMUNICATION_CURRENTLY_SUSPENDED", IconType.Error_lg);
				return;
			}

			if (CommonSaveLogic(false))
			{
				string strFullURL_Normal = Common.GetAMRCompleteProvisioningURL(txtObrefenCommunicationServerURL.Text);
				string strFullURL_RMRD = Common.GetASRPublishDataURL(txtObrefenCommunicationServerURL.Text);
				// gs_amrTimeout is in seconds, so it is multiplied by 1000 for milliseconds. For
				// example, 60 gives 60000. The URL is saved first, so both checks run against the
				// value just saved.
				bool bConnectoVerifyNormal = Common.ConnectivityCheckToURL(GS, strFullURL_Normal, 1000 * GS.gs_amrTimeout);
				bool bConnectoVerifyRMRD = Common.ConnectivityCheckToURL(GS, strFullURL_RMRD, 1000 * GS.gs_amrTimeout);

				// Success needs both the provisioning URL and the publish-data URL to respond.
				if (bConnectoVerifyNormal && bConnectoVerifyRMRD)
				{
					TopOfDialogMessageControlCenter("SDE_OBREFEN_COMMUNICATION_SERVER4", IconType.Inform_lg);
				}
				else
				{
					TopOfDialogMessageControlCenter("SDE_OBREFEN_COMMUNICATION_SERVER5", IconType.Error_lg);
				}
			}
			// The controls are reloaded from the hidden fields after the test so the form keeps
			// what the user entered.
			LoadPageFromHidden();
		}

		protected void btn_poll_now(object sender, System.EventArgs e)
		{
			if ((enumAMRMode)(GS.gs_automaticMeteringMode) == enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED || radDisableTemporarily.Checked)
			{
				TopOfDialogMessageControlCenter("SDE_COMMUNICATION_CURRENTLY_SUSPENDED", IconType.Error_lg);
				return;
			}
			if (CommonSaveLogic(true))
			{
				// No poll starts while another communication is running. Settings have been saved
				// by then, and the page is reloaded with a message.
				if (Common.IsEdgeCommunicationInProgress(GS))
				{
					LoadPageFromHidden();
					TopOfDialogMessageControlCenter("SDE_OBREFEN_SERVER_COMMUNICATION2", IconType.Error_lg);
					return;
				}

				SchedMetering objSchedMetering = new SchedMetering(GS);
				objSchedMetering.pollBillingServerAmrEnabled(false, getRemoteUserAddress(), getRemoteUserID());
				// Redirecting to the same page reloads it fresh, so the status section shows the
				// new poll state.
				Response.Redirect("Metering.aspx");
				return;
			}
			
			LoadPageFromHidden();
		}

		private void LoadListBox(ListBox lstTemp, string strRecipients)
		{
			// Load strRecipients as comma separated recipients in list box
			lstTemp.Items.Clear();
			string strTo = strRecipients;
			// A null or empty list leaves the box empty.
			if (null == strTo  || 0 == strTo.Length)
			{
				return;
			}

			// The input is split on commas and entries that fail e-mail validation are skipped.
			// Each item's value keeps its original position, so values can have gaps.
			string [] arrRecipients = strTo.Split(',');
			for (int i = 0; i< arrRecipients.Length; i++)
			{
                if (SecurityCommon.ValidateRequestData(arrRecipients[i], SecurityCommon.ObjectDataType.EmailAddress_String))
                {
                    lstTemp.Items.Add(new ListItem(arrRecipients[i], i.ToString()));
                }
			}
		}

        protected bool EnableMetering(bool blEdgeHostCommunicationAllowed)
        {
			// CommonSaveLogic has already run Validate, so this check only guards direct callers.
			if(!Page.IsValid)
			{
				return false;
			}

			Obrefen.Scheduler.BradaVia objScheduler = getScheduler();

			// if billing import system event does not exist, create it
			string strImportSystemEventName = ((int)GroupIDType.AutomaticMeterRead).ToString() + "-GroupStatus";
			if(!objScheduler.EventExists(strImportSystemEventName))
			{
				// create AMRBillSvrPoll system event if it does not exist
				Common.SaveSchedule(GS,
					((int)GroupIDType.AutomaticMeterRead).ToString(),
					objScheduler,
					Obrefen.CWW.CWWLib.EventType.Import,
					Obrefen.CWW.CWWLib.enumUserSelection.IMPORT_ACTIONS_AND_USAGE,
					120L,
					Obrefen.Scheduler.IntervalEnum.Day,
					DateTime.Now
				);
			}

			//
			// Start - In case settings on schedule have changed (added just to avoid double round trip vs AdminApp)
			// Has the automated import start time or automated import days changed?
			//
			int iSelectedHoursAtPageLoad = int.Parse(hid_selHoursAtPageLoad.Value);
			// The "AtPageLoad" values are -1 when the page first showed a random default time, so
			// any selection then differs and the poll schedule is always written; otherwise it is
			// rewritten only when the hour or minute changed.
			int iSelectedMinutesAtPageLoad = int.Parse(hid_selMinutesAtPageLoad.Value);
			if (iSelectedHoursAtPageLoad != selHours.SelectedIndex || iSelectedMinutesAtPageLoad != selMinutes.SelectedIndex)
			{
				// The dropdown index equals the hour or minute because both lists start at 0. Only
				// the time of day matters for the daily interval, so today's date is used. For
				// example, index 14 and index 5 give 14:05 today.
				DateTime dtNewAMRBillSvrPollTime = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, selHours.SelectedIndex, selMinutes.SelectedIndex, 0, 0);
				objScheduler.SetScheduleForEvent("AMRBillSvrPoll", Obrefen.Scheduler.IntervalEnum.Daily, 1, dtNewAMRBillSvrPollTime, "");
			}
			// End - In case settings on schedule have changed

			// update curr settings from form
			if (radEnable.Checked)
			{
				GS.gs_automaticMeteringMode = (int)enumAMRMode.GS_AUTOMATIC_METERING_ENABLED;
			}
			else if (radDisableTemporarily.Checked)
			{
				GS.gs_automaticMeteringMode = (int)enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED;
			}
			else if (radDisable.Checked)
			{
				GS.gs_automaticMeteringMode = (int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED;
			}

			GS.gs_automaticRegistration = chkAutoReg.Checked;
			GS.gs_SMarteSolutionsStealRegistrationEnable= chkStealReg.Checked;
			GS.gs_SMarteSolutionsAutoCopyToSesGroup = chkAutoCopy.Checked;
			// The RMRD flag is saved only when its row is visible, so a hidden row never clears
			// the stored value.
			if (chkRMRDEnable.Visible)
			{
				GS.gs_SMarteSolutionsRMRDDataPushEnabled = chkRMRDEnable.Checked;
			}
			GS.gs_ObrefenCommunicationServerURL = Common.validURL(txtObrefenCommunicationServerURL.Text.Trim());
			// The stored value is index+1, while the retries list shows 0 to 5. A stored value of
			// 3 therefore reloads as index 2, which displays "2". SetUp_Page subtracts 1 to read
			// it back.
			GS.gs_amrPollRetries = selRetries.SelectedIndex+1;
			// Timeout items are 30, 60, 90 and 120 seconds, so the seconds value is (index+1)*30.
			// For example, index 2 gives 90. SetUp_Page reverses this with /30 - 1.
			GS.gs_amrTimeout = (selTimeout.SelectedIndex+1)*30;
			GS.gs_ObrefenServicesURL = Common.validURL(txtObrefenServicesURL.Text.Trim());

			GS.gs_meterInfoRegistrationResponseEmail = chkRegResponseAlert.Checked;
			GS.gs_meterInfoReadsSentEmail = chkMetersSentAlert.Checked;
			GS.gs_meterInfoEmailAddresses = hid_selMeterInfoRecipients.Value;

			GS.gs_meterAlertReportFailedEmail = chkFailReportAlert.Checked;
			GS.gs_meterAlertReportFailedDays = (selReportAlertDays.SelectedIndex + 1);			
			GS.gs_meterAlertReadFailedEmail = chkFailReadAlert.Checked;
			GS.gs_meterAlertReadFailedDays = (selReadAlertDays.SelectedIndex + 1);			
			GS.gs_meterAlertAMRDevicesDeletedEmail = chkDeviceDeletedAlert.Checked;
			GS.gs_meterAlertEmailAddresses = hid_selAlertRecipients.Value;

			GS.gs_EmailAlertLangID = LangID;

			// run requirements that don't depend on the device status in order to change state. I.e. register with or unregistered from billing server
			if (GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_ENABLED && blEdgeHostCommunicationAllowed)
			{
				SchedMetering objSchedMetering = new SchedMetering(GS);
				objSchedMetering.registerProxy(getRemoteUserAddress(), getRemoteUserID());
			}

			ActionLog.addActionLog( GS,
									"SDE_ADMINISTRATION", /* Module */
									"SDE_AUTOMATIC_METER_READING", /* Task */
									"SDE_AUTOMATIC_METER_READING2",/* Description  */
									getRemoteUserID(),	/* Username */
									DateTime.Now,
									getRemoteUserAddress());		/* filler */

			return true;
		}

		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;

			if (CommonSaveLogic(true))
			{
				// After saving, a disabled page returns to the caller. Otherwise it shows the
				// import group that holds the poll event.
				if (GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED)
				{
					Response.Redirect(MasterPage.ReturnURL);
				}
				else
				{
					Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + ((int)GroupIDType.AutomaticMeterRead).ToString());
				}
			}

			LoadPageFromHidden();
		}

		public enumAMRMode GetOnScreenAMREnabledState()
		{
			enumAMRMode aSelectedState = enumAMRMode.GS_AUTOMATIC_METERING_DISABLED;

			if (radEnable.Checked)
			{
				aSelectedState = enumAMRMode.GS_AUTOMATIC_METERING_ENABLED;
			}
			else if (radDisableTemporarily.Checked)
			{
				aSelectedState = enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED;
			}
			else if (radDisable.Checked)
			{
				aSelectedState = enumAMRMode.GS_AUTOMATIC_METERING_DISABLED;
			}

			return aSelectedState;
		}

		//
		//	- called by traditional save or from the Save and Communicate dialog
		//
		public bool CommonSaveLogic(bool blEdgeHostCommunicationAllowed)
		{
			// reject duplicated notification
			Validate();
			if (!Page.IsValid)
			{
				return false;
			}
			
			bool blEnabled = radEnable.Checked || radDisableTemporarily.Checked;
			bool validRet = true;
			// save enable/disable flag
			if (blEnabled)
			{
				// The result is false only when the page is invalid.
				validRet = EnableMetering(blEdgeHostCommunicationAllowed);
			}
			else
			{
				// Disabling while registered hands off to a separate page. Response.Redirect ends
				// the request by default, so the lines below apply only when the proxy was not
				// registered.
				if (GS.gs_BillingSvrRegStatus == (int)enumBillingSvrRegStatus.GS_BILLING_SVR_REGISTERED)
				{
					Response.Redirect("MeteringDisable.aspx");
				}
				// set proxy communication state to unregistered
				GS.gs_BillingSvrRegStatus = (int)enumBillingSvrRegStatus.GS_BILLING_SVR_NOT_REGISTERED;
				GS.gs_automaticMeteringMode = (int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED;
			}
			return validRet;
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED)
			{
				Response.Redirect(MasterPage.ReturnURL);
			}
			else
			{
				Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + ((int)GroupIDType.AutomaticMeterRead).ToString());
			}
		}

		private void Setup_BillingServerStatusSection()
		{
			string strRegWithBillingServerStatus = "";
			string strLastCommAttemptDateStatus = "";
			string strLastCommAttemptStatus = "";
			string strLastSuccessfulCommDateStatus = "";

			// Registered with Billing Server
			switch(GS.gs_BillingSvrRegStatus)
			{
				case (int)Obrefen.CWW.CWWLib.enumBillingSvrRegStatus.GS_BILLING_SVR_REGISTERED:
				{
					strRegWithBillingServerStatus = genErrorText(Common.getStringForAMRProxyRegStatus(LangObject, LangID, enumBillingSvrRegStatus.GS_BILLING_SVR_REGISTERED), IconType.Inform_lg);
					break;
				}
				case (int)Obrefen.CWW.CWWLib.enumBillingSvrRegStatus.GS_BILLING_SVR_PENDING_ACTIVATION:
				{
					strRegWithBillingServerStatus = genErrorText(Common.getStringForAMRProxyRegStatus(LangObject, LangID, enumBillingSvrRegStatus.GS_BILLING_SVR_PENDING_ACTIVATION), IconType.Error_lg);
					break;
				}
				case (int)Obrefen.CWW.CWWLib.enumBillingSvrRegStatus.GS_BILLING_SVR_NOT_REGISTERED:
				default:
				{
					strRegWithBillingServerStatus = genErrorText(Common.getStringForAMRProxyRegStatus(LangObject, LangID, enumBillingSvrRegStatus.GS_BILLING_SVR_NOT_REGISTERED), IconType.Warning_lg);
					strLastCommAttemptDateStatus = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
					strLastCommAttemptStatus = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
					strLastSuccessfulCommDateStatus = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
					break;
				}
			}

			// only when registered or pending activation
			if (strLastCommAttemptDateStatus.Length == 0)
			{
				// Most Recent communication attempt status
				switch(GS.gs_BillingSvrLastCommAttemptStatus)
				{
					case (int)Obrefen.CWW.CWWLib.enumBillingSvrLastCommAttemptStatus.GS_BILLING_SVR_TEST_COMM_SUCCESS:
					{
						strLastCommAttemptStatus = genErrorText(LangObject.getString(LangID, "SDE_PASSED"), IconType.Inform_lg);
						break;
					}
					case (int)Obrefen.CWW.CWWLib.enumBillingSvrLastCommAttemptStatus.GS_BILLING_SVR_TEST_COMM_FAILED:
					{
						strLastCommAttemptStatus = genErrorText(LangObject.getString(LangID, "SDE_FAILED2"), IconType.Error_lg);
						break;
					}
					case (int)Obrefen.CWW.CWWLib.enumBillingSvrLastCommAttemptStatus.GS_BILLING_SVR_UNDEFINED:
					default:
					{
						strLastCommAttemptStatus = genErrorText(LangObject.getString(LangID, "SDE_UNKNOWN"), IconType.Warning_lg);
						break;
					}
				}

				// Attempt Date/Time
				DateTime tempDate = GS.gs_BillingSvrLastCommAttempt;
				// DateTime.MinValue means no attempt has been recorded.
				if(DateTime.MinValue == tempDate)
				{			
					strLastCommAttemptDateStatus = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
				}
				else
				{
					strLastCommAttemptDateStatus = tempDate.ToString("G");
				}

				// Last Successful Comm Date
				tempDate = GS.gs_BillingSvrLastComm;
				// DateTime.MinValue means no successful communication has been recorded.
				if(DateTime.MinValue == tempDate)
				{			
					strLastSuccessfulCommDateStatus = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
				}
				else
				{
					strLastSuccessfulCommDateStatus = tempDate.ToString("G");
				}
			}
				
			labelRegWithBillingServerStatus.Text = strRegWithBillingServerStatus;
			labelLastCommAttemptDate.Text = strLastCommAttemptDateStatus;
			labelLastCommAttemptStatus.Text = strLastCommAttemptStatus;
			labelLastSuccessfulCommDate.Text = strLastSuccessfulCommDateStatus;
		}

		private void SetUp_Page()
		{
			// set hours
			selHours.Items.Clear();
			// The item index equals the hour from 0 to 23. The code relies on this in both
			// directions.
			for (int i = 0; i<=23; i++)
			{
				selHours.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
			}

			// set minutes
			selMinutes.Items.Clear();
			for (int i = 0; i<=59; i++)
			{
				selMinutes.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
			}
			
			// set alert days
			selReportAlertDays.Items.Clear();
			selReadAlertDays.Items.Clear();
			// The alert day items run 1 to 30 at indexes 0 to 29, so a stored value of d is at
			// index d-1.
			for (int i = 1; i<=30; i++)
			{
				selReportAlertDays.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
				selReadAlertDays.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
			}

			// set retries
			selRetries.Items.Clear();
			for (int i = 0; i<=5; i++)
			{
				selRetries.Items.Add(new ListItem(String.Format("{0:d}", i), i.ToString()));
			}

			// set timeout
			selTimeout.Items.Clear();
			// There are 4 items: 30, 60, 90 and 120 seconds.
			for (int i = 30; i<=120; i = i+30)
			{
				selTimeout.Items.Add(new ListItem(String.Format("{0:d}", i), i.ToString()));
			}

			noteComm.Text = LangObject.getString(LangID, "SDE_PROXY_SERVER_NEEDS").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_NETWORK_CONNECTIVITY") + "</a>");

			Setup_BillingServerStatusSection();

			radEnable.Checked = GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_ENABLED;
			radDisableTemporarily.Checked = GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED;
			radDisable.Checked = GS.gs_automaticMeteringMode == (int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED;
			chkAutoReg.Checked = GS.gs_automaticRegistration ;
			chkStealReg.Checked = GS.gs_SMarteSolutionsStealRegistrationEnable;
			chkAutoCopy.Checked = GS.gs_SMarteSolutionsAutoCopyToSesGroup;

			// RMRD settings are shown only when Service Assistant is on.
			trRMRDRow.Visible = GS.ServiceAssistant;
			if (chkRMRDEnable.Visible)
			{
				chkRMRDEnable.Checked = GS.gs_SMarteSolutionsRMRDDataPushEnabled;
			}
			
			Obrefen.Scheduler.BradaVia objScheduler = null;
			objScheduler = getScheduler();

			bool blUseDefaultTime = true;

			if (null != objScheduler)
			{
				Obrefen.Scheduler.IntervalEnum eInterval = Obrefen.Scheduler.IntervalEnum.Once;

				long lDaysOfMonth = 0;
				DateTime dtScheduledAMRBillSvrPollTime = System.DateTime.Now;

				objScheduler.GetScheduleForEvent("AMRBillSvrPoll", ref eInterval,
					ref lDaysOfMonth, ref dtScheduledAMRBillSvrPollTime);
				// A saved time is shown only when the poll event is on a Daily interval. Any other
				// interval, or no scheduler at all, falls back to the random default.
				if (Obrefen.Scheduler.IntervalEnum.Daily == eInterval)
				{
					blUseDefaultTime = false;
					selHours.SelectedIndex = dtScheduledAMRBillSvrPollTime.Hour;
					selMinutes.SelectedIndex = dtScheduledAMRBillSvrPollTime.Minute;
				}
			}

			// otherwise, default...
			int defaultHours = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next(24);
            // Next(60) yields 0 to 59, which matches the minute list indexes one to one.
            int defaultMinutes = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next(60); 
			if (blUseDefaultTime)
			{
				// pick a random time
				selHours.SelectedIndex = defaultHours;
				selMinutes.SelectedIndex = defaultMinutes;
			}

			// This is the inverse of the save mapping. A stored timeout that is not a multiple of
			// 30 lands on a lower index, and a value below 30 gives -1.
			selTimeout.SelectedIndex = GS.gs_amrTimeout/30 -1;
			selRetries.SelectedIndex = GS.gs_amrPollRetries -1;
						
			txtObrefenCommunicationServerURL.Text = GS.gs_ObrefenCommunicationServerURL;
			txtObrefenServicesURL.Text = GS.gs_ObrefenServicesURL;

			chkRegResponseAlert.Checked = GS.gs_meterInfoRegistrationResponseEmail;
			chkMetersSentAlert.Checked = GS.gs_meterInfoReadsSentEmail;
			LoadListBox(selMeterInfoRecipients, GS.gs_meterInfoEmailAddresses);

			chkFailReportAlert.Checked = GS.gs_meterAlertReportFailedEmail;
			chkFailReadAlert.Checked = GS.gs_meterAlertReadFailedEmail;
			chkDeviceDeletedAlert.Checked = GS.gs_meterAlertAMRDevicesDeletedEmail;
			selReportAlertDays.SelectedIndex = GS.gs_meterAlertReportFailedDays - 1;
			selReadAlertDays.SelectedIndex = GS.gs_meterAlertReadFailedDays - 1;

			LoadListBox(selAlertRecipients, GS.gs_meterAlertEmailAddresses);
			
			// hidden fields
			if(null == GS.gs_meterInfoEmailAddresses  || 0 == GS.gs_meterInfoEmailAddresses.Length)
			{
				hid_selMeterInfoRecipients.Value = "";
			}
			else
			{
				// The stored lists are escaped into the hidden fields that LoadPageFromHidden and
				// the validators read later.
				hid_selMeterInfoRecipients.Value = SecurityCommon.Escape(GS.gs_meterInfoEmailAddresses);
			}
			if(null == GS.gs_meterAlertEmailAddresses  || 0 == GS.gs_meterAlertEmailAddresses.Length)
			{
				hid_selAlertRecipients.Value = "";
			}
			else
			{
				hid_selAlertRecipients.Value = SecurityCommon.Escape(GS.gs_meterAlertEmailAddresses);
			}

			hidDefaultHours.Value = defaultHours.ToString();
			hidDefaultMinutes.Value = defaultMinutes.ToString();
			hidDefaultObrefenCommunicationServerURL.Value = SecurityCommon.Escape("https://dcs12.support.vendor.example");
			hidDefaultObrefenServicesURL.Value = SecurityCommon.Escape("http://www.vendor.example/SMarteSolutions");
			hid_txtObrefenCommunicationServerURL.Value = SecurityCommon.Escape(txtObrefenCommunicationServerURL.Text);
			hid_txtObrefenServicesURL.Value = SecurityCommon.Escape(txtObrefenServicesURL.Text);
			hid_txtMeteringInfoRecipient.Value = SecurityCommon.Escape(txtMeteringInfoRecipient.Text);
			hid_txtAlertRecipient.Value = SecurityCommon.Escape(txtAlertRecipient.Text);

			if (radEnable.Checked)
			{
				hid_radioSelected.Value = ((int)enumAMRMode.GS_AUTOMATIC_METERING_ENABLED).ToString();
			}
			else if (radDisableTemporarily.Checked)
			{
				hid_radioSelected.Value = ((int)enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED).ToString();
			}
			else if (radDisable.Checked)
			{
				hid_radioSelected.Value = ((int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED).ToString();
			}

			hid_chkAutoReg.Value = chkAutoReg.Checked ? "true" : "false";
			hid_chkStealReg.Value = chkStealReg.Checked ? "true" : "false";
			hid_chkAutoCopy.Value = chkAutoCopy.Checked ? "true" : "false";
			hid_chkRMRDEnable.Value = chkRMRDEnable.Checked ? "true" : "false";
			hid_chkRegResponseAlert.Value = chkRegResponseAlert.Checked ? "true" : "false";
			hid_chkMetersSentAlert.Value = chkMetersSentAlert.Checked ? "true" : "false";
			hid_chkFailReportAlert.Value = chkFailReportAlert.Checked ? "true" : "false";
			hid_chkFailReadAlert.Value = chkFailReadAlert.Checked ? "true" : "false";
			hid_chkDeviceDeletedAlert.Value = chkDeviceDeletedAlert.Checked ? "true" : "false";

			hid_selHours.Value = selHours.SelectedIndex.ToString();
			hid_selMinutes.Value = selMinutes.SelectedIndex.ToString();
			hid_selTimeout.Value = selTimeout.SelectedIndex.ToString();
			hid_selRetries.Value = selRetries.SelectedIndex.ToString();
			hid_selReportAlertDays.Value = selReportAlertDays.SelectedIndex.ToString();
			hid_selReadAlertDays.Value = selReadAlertDays.SelectedIndex.ToString();
			
			TopOfDialogMessageControlCenter(null, IconType.Inform_lg);

			
			//
			// Start - In case settings on schedule have changed (added just to avoid double round trip vs AdminApp)
			//
			if (blUseDefaultTime)
			{
				hid_selHoursAtPageLoad.Value = "-1";
				hid_selMinutesAtPageLoad.Value = "-1";
			}
			else
			{
				// The schedule time shown at load is kept here so EnableMetering can tell whether
				// the user changed it.
				hid_selHoursAtPageLoad.Value = hid_selHours.Value;
				hid_selMinutesAtPageLoad.Value = hid_selMinutes.Value;
			}
			// End - In case settings on schedule have changed

			//
			// Start - Page text - collect text for message fields
			//
			string strFormattedString;
			strFormattedString = LangObject.getString(LangID,"SDE_PCT_NOTIFICATIONS_HIGHLY");
			strFormattedString = strFormattedString.Replace("%EMAIL%","<a href=\"#AlertSection\" rel=\"noopener noreferrer\">"+LangObject.getString(LangID, "SDE_EMAIL")+"</a>");
			lblStep2Text.Text = strFormattedString;

			strFormattedString = LangObject.getString(LangID,"SDE_SELECT_PCT_BOTTOM");
			strFormattedString = strFormattedString.Replace("%SAVE%","<a href=\"#ButtonSection\" rel=\"noopener noreferrer\">"+LangObject.getString(LangID, "SDE_SAVE")+"</a>");
			strFormattedString += "<br>";
			lblStep3Text.Text = strFormattedString;

			strFormattedString = LangObject.getString(LangID,"SDE_GO_PCT_PAGE");
			strFormattedString = strFormattedString.Replace("%NETWORK%","<a href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\" rel=\"noopener noreferrer\">"+LangObject.getString(LangID,"SDE_NETWORK_CONNECTIVITY")+"</a>");
			strFormattedString += "<br>";
			lblStep4Text.Text = strFormattedString;
			//
			// End - Page text - collect text for message fields
			//
		}
		
		/// <summary>
		/// This restores every control from the hidden fields, which are the page's own record of
		/// its state across postbacks. int.Parse throws if any index field arrives empty or
		/// non-numeric.
		/// </summary>
		public void LoadPageFromHidden()
		{
			txtObrefenCommunicationServerURL.Text = hid_txtObrefenCommunicationServerURL.Value;
			txtObrefenServicesURL.Text = hid_txtObrefenServicesURL.Value;
			txtMeteringInfoRecipient.Text = hid_txtMeteringInfoRecipient.Value;
			txtAlertRecipient.Text = hid_txtAlertRecipient.Value;

			radEnable.Checked = hid_radioSelected.Value.Equals(((int)enumAMRMode.GS_AUTOMATIC_METERING_ENABLED).ToString());
			radDisableTemporarily.Checked = hid_radioSelected.Value.Equals(((int)enumAMRMode.GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED).ToString());
			radDisable.Checked = hid_radioSelected.Value.Equals(((int)enumAMRMode.GS_AUTOMATIC_METERING_DISABLED).ToString());
			chkAutoReg.Checked = hid_chkAutoReg.Value.Equals("true");
			chkStealReg.Checked = hid_chkStealReg.Value.Equals("true");
			chkAutoCopy.Checked = hid_chkAutoCopy.Value.Equals("true");
			chkRMRDEnable.Checked = hid_chkRMRDEnable.Value.Equals("true");
			chkRegResponseAlert.Checked = hid_chkRegResponseAlert.Value.Equals("true");
			chkMetersSentAlert.Checked = hid_chkMetersSentAlert.Value.Equals("true");
			chkFailReportAlert.Checked = hid_chkFailReportAlert.Value.Equals("true");
			chkFailReadAlert.Checked = hid_chkFailReadAlert.Value.Equals("true");
			chkDeviceDeletedAlert.Checked = hid_chkDeviceDeletedAlert.Value.Equals("true");

			selHours.SelectedIndex = int.Parse(hid_selHours.Value);
			selMinutes.SelectedIndex = int.Parse(hid_selMinutes.Value);
			selTimeout.SelectedIndex = int.Parse(hid_selTimeout.Value);
			selRetries.SelectedIndex = int.Parse(hid_selRetries.Value);
			selReportAlertDays.SelectedIndex = int.Parse(hid_selReportAlertDays.Value);
			selReadAlertDays.SelectedIndex = int.Parse(hid_selReadAlertDays.Value);

			LoadListBox(selMeterInfoRecipients, hid_selMeterInfoRecipients.Value);
			LoadListBox(selAlertRecipients, hid_selAlertRecipients.Value);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Users without this right are sent home before any setup runs.
			if (!GS.ADR)
			{
				Response.Redirect("~/home.aspx");
			}

			if (!Page.IsPostBack)
			{
				// wasn't causing the problem described below, but needed some other page from the MEPx list to refresh that part of GS
				GS.Refresh();	// fix problem where collection intervals for MEPx list changed, but not reflected on displayGroup.aspx page

				SetUp_Page();
				DataBind();
			}
			else
			{
				// The action control receives the on-screen mode and a save callback, so its own
				// actions can save this page first.
				uc_actions_generic1.AMRMode = GetOnScreenAMREnabledState();
				uc_actions_generic1.SaveMeteringDelegate = new CommonUI.SaveMeteringDelegate(this.SaveMeteringData);
				// On postback the controls are rebuilt from the hidden fields rather than from
				// their posted values. The mode is read from the radios before the rebuild.
				LoadPageFromHidden();
			}
			RegisterJavaScript();
			if (MasterPage?.SaveValidator != null)
			{
			    // These handlers are attached on every request, including postbacks, so the master
			    // page's Save and Cancel reach this page.
			    MasterPage.SaveValidator.ServerValidate +=new ServerValidateEventHandler(ValidScheduler);
			}
			MasterPage.SaveClick += new System.EventHandler(this.btnSave_Click);
			MasterPage.CancelClick += new System.EventHandler(this.btnCancel_Click);
		}
		
		private void RegisterJavaScript()
		{
			// The e-mail validation script is registered once per page render.
			if (!ClientScript.IsClientScriptBlockRegistered("legalEmailAddress"))
			{
				// Get the email address validation expression from the database
				Common common = new Common();
				string scriptString = common.getEmailAddressValidation();
				Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "legalEmailAddress", scriptString);
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
	}
}
