using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using XSMController;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using MimeZo.SecurityProvider;
using WelriVex;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	/// <summary>
	/// Advanced administration page for custom properties, status icon mapping and related preferences.
	/// </summary>
	///
	public class customFieldsConfig : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected System.Web.UI.HtmlControls.HtmlInputHidden dataStatusOrder;
		protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;

		// Currency Symbol Box
		protected Gardetra.WidgetsServerControls.BoundBox _CurrencySymbolBox;
		protected Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected TextBox _TxtSymbol;

		// Debug and Help client machines
		protected Gardetra.WidgetsServerControls.BoundBox Boundbox1;
		protected Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
		protected Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
		protected Table Table1;
		protected RadioButton radioDetailsEvery;
		protected StyledLabel Styledlabel2;
		protected RadioButton radioDetailsOnly;
		protected DropDownList ddlDetailsMinutes;

		// Customer View
		protected Gardetra.WidgetsServerControls.BoundBox customerViewBoundBox;
		protected Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head3;
		protected Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body3;
		protected Gardetra.WidgetsServerControls.StyledHyperLink customerViewLink;

		protected Gardetra.WidgetsServerControls.StyledLabel LblDisplayUnmanaged;
		protected CheckBox _ChkCustomerViewDisplayUnmanaged;

		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected CheckBox _ChkCustomerViewUpgradePrinters;

		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected CheckBox _ChkCustomerViewTroubleshootPrinters;

		//Group Level Permission
		protected Gardetra.WidgetsServerControls.BoundBox groupLevelPermissionBoundBox;
		protected Gardetra.WidgetsServerControls.BoundBox_Head groupLevelPermissionHead;
		protected Gardetra.WidgetsServerControls.BoundBox_Body groupLevelPermissionBody;
		protected Gardetra.WidgetsServerControls.StyledLabel slableGroupLevelPermission;
		protected CheckBox _chkGroupLevelPermission;
		
		//Cloning
		protected CheckBox checkClone;

		protected Gardetra.WidgetsServerControls.StyledLabel lblUpgradeAndroidTablet;
		protected CheckBox checkUpgradeAndroidTablet;

		//Firmware Assessment Enabled flag
		protected Gardetra.WidgetsServerControls.BoundBox FirmwareAssessmentWindow;
		protected Gardetra.WidgetsServerControls.BoundBox_Head FirmwareAssessmentHead;
		protected CheckBox _FirmwareAssessmentCheckbox;
		protected DropDownList _DdFirmwareAssessmentStartTimeHour;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
		protected DropDownList _DdFirmwareAssessmentStartTimeMinute;

		//Firmware Upgrade Window Enabled flag
		protected Gardetra.WidgetsServerControls.BoundBox_Head FirmwareUpgradeHead;
		protected CheckBox _FirmwareUpgradeCheckbox;
		protected DropDownList _DdStartTimeHour;
		protected Gardetra.WidgetsServerControls.StyledLabel _LblStartTimeColon;
		protected DropDownList _DdStartTimeMinute;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
		protected DropDownList _DdEndTimeHour;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
		protected DropDownList _DdEndTimeMinute;
		
		//Firmware
		protected CustomValidator firmwareInvalidField;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		protected CWWTextBox firmwareTextBox;
		protected CustomValidator CustomValidator2;

		//Spokes
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
		protected CWWTextBox maxSpokesTextBox;
		protected CustomValidator maxSpokesValidator;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;

		//Device Password Check History Limit
		protected Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
		protected Gardetra.WidgetsServerControls.StyledLabel passLabel;
		protected CWWTextBox passBox;
		protected CustomValidator passBoxValidator;
		protected Gardetra.WidgetsServerControls.StyledLabel passInfo;

		//Device List Icon Section
		protected RadioButton device_default_icon_radio;
		protected RadioButton specified_icon_radio;
		protected Gardetra.WidgetsServerControls.BoundBox boxRadioButtons;
		protected Gardetra.WidgetsServerControls.StyledButton restore_button;

		protected RadioButton no_response_error;
		protected RadioButton no_response_warn;
		protected RadioButton no_response_ok;
		protected RadioButton snmp_access_denied_error;
		protected RadioButton snmp_access_denied_warn;
		protected RadioButton snmp_access_denied_ok;
		protected RadioButton jammed_error;
		protected RadioButton jammed_warn;
		protected RadioButton jammed_ok;
		protected RadioButton no_toner_error;
		protected RadioButton no_toner_warn;
		protected RadioButton no_toner_ok;
		protected RadioButton marker_missing_error;
		protected RadioButton marker_missing_warn;
		protected RadioButton marker_missing_ok;
		protected RadioButton no_paper_error;
		protected RadioButton no_paper_warn;
		protected RadioButton no_paper_ok;
		protected RadioButton output_full_error;
		protected RadioButton output_full_warn;
		protected RadioButton output_full_ok;
		protected RadioButton output_tray_missing_error;
		protected RadioButton output_tray_missing_warn;
		protected RadioButton output_tray_missing_ok;
		protected RadioButton door_open_error;
		protected RadioButton door_open_warn;
		protected RadioButton door_open_ok;
		protected Gardetra.WidgetsServerControls.StyledLabel slIntervReq;
		protected RadioButton service_error;
		protected RadioButton service_warn;
		protected RadioButton service_ok;

		protected TableRow iconTechDispatchReq;
		protected RadioButton tech_dispatch_error;
		protected RadioButton tech_dispatch_warn;
		protected RadioButton tech_dispatch_ok;
		protected RadioButton unspec_error_error;
		protected RadioButton unspec_error_warn;
		protected RadioButton unspec_error_ok;
		protected RadioButton offline_error;
		protected RadioButton offline_warn;
		protected RadioButton offline_ok;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected RadioButton offline_only_error;
		protected RadioButton offline_only_warn;
		protected RadioButton offline_only_ok;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected RadioButton offline_intervention_error;
		protected RadioButton offline_intervention_warn;
		protected RadioButton offline_intervention_ok;
		protected RadioButton input_empty_error;
		protected RadioButton input_empty_warn;
		protected RadioButton input_empty_ok;
		protected RadioButton input_tray_missing_error;
		protected RadioButton input_tray_missing_warn;
		protected RadioButton input_tray_missing_ok;
		protected RadioButton prevent_maint_error;
		protected RadioButton prevent_maint_warn;
		protected RadioButton prevent_maint_ok;
		protected RadioButton low_toner_error;
		protected RadioButton low_toner_warn;
		protected RadioButton low_toner_ok;
		protected RadioButton low_paper_error;
		protected RadioButton low_paper_warn;
		protected RadioButton low_paper_ok;
		protected RadioButton output_near_full_error;
		protected RadioButton output_near_full_warn;
		protected RadioButton output_near_full_ok;
		protected RadioButton unspec_warn_error;
		protected RadioButton unspec_warn_warn;
		protected RadioButton unspec_warn_ok;

		protected TableRow iconDirectPrinterAccess;		//Direct Printer Access
		protected RadioButton radAccessDeniedError;
		protected RadioButton radAccessDeniedWarning;
		protected RadioButton radAccessDeniedOkay;

		protected TableRow iconDirectPrinterOut;		//OUT (No Jobs / No Memory)
		protected RadioButton radNoMemoryError;
		protected RadioButton radNoMemoryWarning;
		protected RadioButton radNoMemoryOkay;

		protected TableRow iconDirectPrinterPaused;		//PAUSED (Printer is Paused)
		protected RadioButton radPausedError;
		protected RadioButton radPausedWarning;
		protected RadioButton radPausedOkay;

		protected TableRow iconDirectPrinterIntializing;	//INIT (Printer is Initializing)
		protected RadioButton radInitializingError;
		protected RadioButton radInitializingWarning;
		protected RadioButton radInitializingOkay;

		protected TableRow iconDirectPrinterWaiting;		//WAIT (Printer is Waiting)
		protected RadioButton radWaitingError;
		protected RadioButton radWaitingWarning;
		protected RadioButton radWaitingOkay;

		protected TableRow iconDirectPrinterUser;		//USER (Intervention Required)
		protected RadioButton radInterventionRequiredError;
		protected RadioButton radInterventionRequiredWarning;
		protected RadioButton radInterventionRequiredOkay;

		protected TableRow iconDirectPrinterPaper;		//PAPER (Paper Problem - Check Input Tray Size)
		protected RadioButton radPaperProblemError;
		protected RadioButton radPaperProblemWarning;
		protected RadioButton radPaperProblemOkay;

		protected TableRow iconDirectPrinterManual;		//MAN (Manual Feed)
		protected RadioButton radManualFeedError;
		protected RadioButton radManualFeedWarning;
		protected RadioButton radManualFeedOkay;

		protected TableRow iconDirectPrinterPage;		//PAGE (Page Punt - Low Memory)
		protected RadioButton radPagePuntError;
		protected RadioButton radPagePuntWarning;
		protected RadioButton radPagePuntOkay;

		protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteSupportedItems;

		//Icon Status Section
		protected Gardetra.WidgetsServerControls.StyledButton restoreOrderButton;
		protected ListBox StatusList;

		//Custom Fields
		protected Gardetra.WidgetsServerControls.BoundBox_Head headCustom_1;
		protected Gardetra.WidgetsServerControls.StyledButton clear_button1;
		protected CheckBox custom1_enable_checkbox;
		protected TextBox customfield1_name_textbox;
		protected CheckBox customfield1_filter_checkbox;
		protected CheckBox customfield1_unique_checkbox;
		protected CustomValidator invalidFields1;

		protected Gardetra.WidgetsServerControls.BoundBox_Head headCustom_2;
		protected Gardetra.WidgetsServerControls.StyledButton clear_button2;
		protected Table tblCustom;
		protected CheckBox custom2_enable_checkbox;
		protected TextBox customfield2_name_textbox;
		protected CheckBox customfield2_filter_checkbox;
		protected CheckBox customfield2_unique_checkbox;
		protected CustomValidator invalidFields2;

		protected Gardetra.WidgetsServerControls.BoundBox_Head headCustom_3;
		protected Gardetra.WidgetsServerControls.StyledButton clear_button3;
		protected CheckBox custom3_enable_checkbox;
		protected TextBox customfield3_name_textbox;
		protected CheckBox customfield3_filter_checkbox;
		protected CheckBox customfield3_unique_checkbox;
		protected CustomValidator invalidFields3;

		protected Gardetra.WidgetsServerControls.BoundBox_Head headCustom_4;
		protected Gardetra.WidgetsServerControls.StyledButton clear_button4;
		protected CheckBox custom4_enable_checkbox;
		protected TextBox customfield4_name_textbox;
		protected CheckBox customfield4_filter_checkbox;
		protected CheckBox customfield4_unique_checkbox;
		protected CustomValidator invalidFields4;

		protected Gardetra.WidgetsServerControls.BoundBox_Head headCustom_5;
		protected Gardetra.WidgetsServerControls.StyledButton clear_button5;
		protected Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
		protected CheckBox custom5_enable_checkbox;
		protected TextBox customfield5_name_textbox;
		protected CheckBox customfield5_filter_checkbox;
		protected CheckBox customfield5_unique_checkbox;
		protected CustomValidator invalidFields5;

		/// <summary>
		/// Audit Policy Expiration controls
		/// </summary>
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected CWWTextBox _PolicyDuration;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;

		/// <summary>
		/// Firmware File Transfer Rate controls
		/// </summary>
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
		protected CWWTextBox _FirmwareFileTransfer;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;

		/// <summary>
		/// Password Management Policy Expiration controls
		/// </summary>
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
		protected CWWTextBox _PswdPolicyDuration;
		protected Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;

		protected Gardetra.WidgetsServerControls.StyledButton save_button;
		protected CustomValidator invalidFields;
		protected Gardetra.WidgetsServerControls.StyledButton apply_button;
		protected Gardetra.WidgetsServerControls.StyledButton cancel_button;

		/// <summary>
		/// These three values are captured from the global settings on the first, non-postback load
		/// and written back by the Cancel button. Because they are static, they hold one value for
		/// the whole application rather than one per user, so a later first load by any user
		/// replaces what an earlier one captured.
		/// </summary>
		public static long i64originalOkMask = 0;
		public static long i64originalWarningMask = 0;
		public static long i64originalErrorMask = 0;

		/// <summary>
		/// customFieldsConfig
		///	Registers the page initialization handler.
		///	</summary>
		public customFieldsConfig() 
		{
			Page.Init += new System.EventHandler(Page_Init);
		}

		#region OnInit period
		/// <summary>
		/// OnInit
		/// Registers the event handlers and fills the time drop-down lists
		/// before the later page events happen.
		/// </summary>
		/// 
		protected override void OnInit(System.EventArgs e)
		{
			// At This point of execution in the life cycle after
			// this call we have our event handlers in place but not the
			// inherited ones defined in CWWBasePage

			base.OnInit(e);

			// The customer view options only exist on CWWPro machines,
			// so the events are hooked only there.
			//
			if (GS.CWWPro)
			{
				this._ChkCustomerViewDisplayUnmanaged.CheckedChanged
					+= new System.EventHandler(this._ChkCustomerViewDisplayUnmanaged_CheckedChanged);
				this._ChkCustomerViewUpgradePrinters.CheckedChanged
					+= new System.EventHandler(this._ChkCustomerViewUpgradePrinters_CheckedChanged);
				this._ChkCustomerViewTroubleshootPrinters.CheckedChanged
					+= new System.EventHandler(this._ChkCustomerViewTroubleshootPrinters_CheckedChanged);
					
			}

			// Show the currency symbol box.
			this._CurrencySymbolBox.Visible = GS.CWWPro;

			if (this._CurrencySymbolBox.Visible) 
			{
				this._CurrencySymbolBox.Visible = this._TxtSymbol.Visible = true;
				this._TxtSymbol.Text = GS.gs_CurrencySymbol;
				// The symbol cannot be edited while customers and chargeback codes are
				// synchronized with XSM.
				this._TxtSymbol.Enabled = !GS.gs_SynchCustomersAndChargebackCodesWithXSM;
			}

			//Firmware Upgrade Window
			_DdStartTimeHour.Items.AddRange(GetHours());
			_DdStartTimeMinute.Items.AddRange(GetMinutes());
			_DdEndTimeHour.Items.AddRange(GetHours());
			_DdEndTimeMinute.Items.AddRange(GetMinutes());
			_DdStartTimeHour.Enabled = GS.gs_FirmwareUpgradeWindowEnabled;
			_DdStartTimeMinute.Enabled = GS.gs_FirmwareUpgradeWindowEnabled;
			_DdEndTimeHour.Enabled = GS.gs_FirmwareUpgradeWindowEnabled;
			_DdEndTimeMinute.Enabled = GS.gs_FirmwareUpgradeWindowEnabled;

			//Firmware Assessment
			_DdFirmwareAssessmentStartTimeHour.Items.AddRange(GetHours());
			_DdFirmwareAssessmentStartTimeMinute.Items.AddRange(GetMinutes());
			_DdFirmwareAssessmentStartTimeHour.Enabled = GS.gs_FirmwareAssessmentEnabled;
			_DdFirmwareAssessmentStartTimeMinute.Enabled = GS.gs_FirmwareAssessmentEnabled;
		}
		#endregion

		//Firmware Upgrade Window
		public string StartTimeValue
		{
			get
			{
				// The result is always two two-digit parts, such as "22:30", which the "H:mm"
				// parsing in the save code accepts.
				return _DdStartTimeHour.SelectedValue +":" +_DdStartTimeMinute.SelectedValue;
			}
			set
			{
				if (value != null) 
				{
					// The value must be "HH:mm" with two-digit parts such as "07:05". Any other
					// number of parts is ignored. A part that is not in the list makes
					// SelectedValue throw.
					string[] strSplitTime = value.Split(':');
					if (strSplitTime.Length == 2) 
					{
						_DdStartTimeHour.SelectedValue = strSplitTime[0].Trim();
						_DdStartTimeMinute.SelectedValue = strSplitTime[1].Trim();
					}
				}
			}
		}
		//Firmware Upgrade Window
		public string EndTimeValue
		{
			get
			{
				return _DdEndTimeHour.SelectedValue +":" +_DdEndTimeMinute.SelectedValue;
			}
			set
			{
				if (value != null) 
				{
					// The same format rule applies as for the start time. Null or malformed text
					// leaves the selection unchanged.
					string[] strSplitTime = value.Split(':');
					if (strSplitTime.Length == 2) 
					{
						_DdEndTimeHour.SelectedValue = strSplitTime[0].Trim();
						_DdEndTimeMinute.SelectedValue = strSplitTime[1].Trim();
					}
				}
			}
		}
		
		//Firmware Assessment
		public string FirmwareAssessmentStartTimeValue
		{
			get
			{
				return _DdFirmwareAssessmentStartTimeHour.SelectedValue +":" +_DdFirmwareAssessmentStartTimeMinute.SelectedValue;
			}
			set
			{
				if (value != null) 
				{
					// The same format rule applies. The value must match the two-digit drop-down
					// items exactly.
					string[] strSplitTime = value.Split(':');
					if (strSplitTime.Length == 2) 
					{
						_DdFirmwareAssessmentStartTimeHour.SelectedValue = strSplitTime[0].Trim();
						_DdFirmwareAssessmentStartTimeMinute.SelectedValue = strSplitTime[1].Trim();
					}
				}
			}
		}
		
		//Firmware Upgrade Window
		private ListItem[] GetHours() 
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < 24; i++) 
			{
				// Items are "00" to "23". The "00" format must stay in step with the "{0:00}"
				// formatting in Page_Load, because SelectedValue must match an item exactly.
				list.Add(new ListItem(i.ToString("00")));
			}

			return (ListItem[]) list.ToArray(typeof(ListItem));
		}

		//Firmware Upgrade Window
		private ListItem[] GetMinutes() 
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < 60; i++) 
			{
				// Items are "00" to "59" and follow the same two-digit rule as the hours.
				list.Add(new ListItem(i.ToString("00")));
			}

			return (ListItem[]) list.ToArray(typeof(ListItem));
		}
	
		#region CustomerView Options
		private void _ChkCustomerViewTroubleshootPrinters_CheckedChanged(object sender, System.EventArgs e)
		{
			GS.gs_CustomerViewDisplayTroubleshootPrinters = _ChkCustomerViewTroubleshootPrinters.Checked;
		}

		private void _ChkCustomerViewUpgradePrinters_CheckedChanged(object sender, System.EventArgs e)
		{
			GS.gs_CustomerViewDisplayUpgradePrinters = _ChkCustomerViewUpgradePrinters.Checked;
		}
		
		private void _ChkCustomerViewDisplayUnmanaged_CheckedChanged(object sender, System.EventArgs e)
		{
			GS.gs_CustomerViewDisplayUnmanaged = _ChkCustomerViewDisplayUnmanaged.Checked;

			// Disable the Upgrade checkbox because it is not needed to display the Unmanaged
			if (!GS.gs_CustomerViewDisplayUnmanaged)
			{
				GS.gs_CustomerViewDisplayUpgradePrinters = false;
				// Hiding unmanaged devices also turns upgrade off, both in the settings and on the
				// page, so upgrade can never stay on without display.
				_ChkCustomerViewUpgradePrinters.Checked = false;
			}

			// Don't let the customer choose to not see CustomerView and then Upgrade CustomerView Printers.
			_ChkCustomerViewUpgradePrinters.Enabled = GS.gs_CustomerViewDisplayUnmanaged;
		}

		#endregion

		#region btnRestoreOrder_Click
		/// <summary>
		/// btnRestoreOrder_Click
		/// Restores the default status order in the list box.
		/// </summary>
		protected void btnRestoreOrder_Click(object sender, System.EventArgs e)
		{
			DefaultStatusOrder();
			StatusList.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// Page_Load
		/// The Load event handles any code that is required to initialize the page.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The post target is the encrypted form of the current address, set on every request
			// so that postbacks keep the same encoded query string.
			Form.Action = EncodeQueryStringModule.Encrypt(Request.Url.ToString());

			if ( !Page.IsPostBack) 
			{
				// Since we are dealing with the list of devices it probably has changed.
				// Get the list of devices from the global structure.
				GS.Refresh();

				//Firmware Upgrade Window Enabled flag
				_FirmwareUpgradeCheckbox.Checked = GS.gs_FirmwareUpgradeWindowEnabled;
				// The {0:00} format makes hour 7 read "07", so it matches the drop-down items.
				StartTimeValue = string.Format("{0:00}:{1:00}", GS.gs_FirmwareUpgradeWindowStartTime.Hour, GS.gs_FirmwareUpgradeWindowStartTime.Minute);	
				EndTimeValue = string.Format("{0:00}:{1:00}", GS.gs_FirmwareUpgradeWindowEndTime.Hour, GS.gs_FirmwareUpgradeWindowEndTime.Minute);

				//Firmware Assessment Enabled flag
				_FirmwareAssessmentCheckbox.Checked = GS.gs_FirmwareAssessmentEnabled;
				FirmwareAssessmentStartTimeValue = string.Format("{0:00}:{1:00}", GS.gs_FirmwareAssessmentStartTime.Hour, GS.gs_FirmwareAssessmentStartTime.Minute);

				// These are captured only on the first load, before any postback writes new masks,
				// so Cancel has an unchanged copy to restore.
				i64originalOkMask = GS.gs_okMask;
				i64originalWarningMask = GS.gs_warningMask;
				i64originalErrorMask = GS.gs_errorMask;
				ViewState["i64originalOkMask"] = GS.gs_okMask;
				ViewState["i64originalWarningMask"] = GS.gs_warningMask;
				ViewState["i64originalErrorMask"] = GS.gs_errorMask;

				// This must run before DataBind, so the controls it fills are bound with the
				// stored values.
				Read_FromDB();
				
				this.Page.DataBind();
				
				//Note
				noteSupportedItems.Text = "[1] " + LangObject.getString(LangID, "SDE_ITEMS_ONLY_SUPPORTED");

			}

			// Set the text of our pseudo Bound Box Headers that hold the custom filters.
			this.headCustom_1.Text = this.LangObject.getString(this.LangID, "SDE_DEFINE_CUSTPROP") + " 1";
			this.headCustom_2.Text = this.LangObject.getString(this.LangID, "SDE_DEFINE_CUSTPROP") + " 2";
			this.headCustom_3.Text = this.LangObject.getString(this.LangID, "SDE_DEFINE_CUSTPROP") + " 3";
			this.headCustom_4.Text = this.LangObject.getString(this.LangID, "SDE_DEFINE_CUSTPROP") + " 4";
			this.headCustom_5.Text = this.LangObject.getString(this.LangID, "SDE_DEFINE_CUSTPROP") + " 5";

			this.FirmwareUpgradeHead.Text = this.LangObject.getString(this.LangID, "SDE_FIRMWARE_UPGRADE_WINDOW");
			this.FirmwareAssessmentHead.Text = this.LangObject.getString(this.LangID, "SDE_FIRMWARE_ASSESSMENT");

			// Select the first item in the list box.
			this.StatusList.SelectedIndex = 0; 

			//Show the CWWPro only rows and boxes
			if (CWWPro)
			{
				iconTechDispatchReq.Visible = true;
				iconDirectPrinterAccess.Visible = true;
				iconDirectPrinterOut.Visible = true;
				iconDirectPrinterPaused.Visible = true;
				iconDirectPrinterIntializing.Visible = true;
				iconDirectPrinterWaiting.Visible = true;
				iconDirectPrinterUser.Visible = true;
				iconDirectPrinterPaper.Visible = true;
				iconDirectPrinterManual.Visible = true;
				iconDirectPrinterPage.Visible = true;
				FirmwareAssessmentWindow.Visible = true;
				customerViewBoundBox.Visible = true;

				// The saved values are loaded only on the first load, so a postback keeps what the
				// user chose.
				if ( !IsPostBack ) 
				{
					_ChkCustomerViewDisplayUnmanaged.Checked = GS.gs_CustomerViewDisplayUnmanaged;
					_ChkCustomerViewTroubleshootPrinters.Checked = GS.gs_CustomerViewDisplayTroubleshootPrinters;
					_ChkCustomerViewUpgradePrinters.Checked = GS.gs_CustomerViewDisplayUpgradePrinters;

					// Don't let the customer choose to not see CustomerView and then Upgrade CustomerView Printers.
					_ChkCustomerViewUpgradePrinters.Enabled = GS.gs_CustomerViewDisplayUnmanaged;
				}

				// The link uses the scheme, host and port of the current request, so it points at
				// this server's customer view page.
				UriBuilder CustomerBuilder = new UriBuilder(Request.Url.Scheme, Request.Url.Host, Request.Url.Port, this.Page.ResolveUrl("~/Devices/CustomerView/DisplayGroup.aspx"));
				this.customerViewLink.NavigateUrl = CustomerBuilder.ToString();
				this.customerViewLink.Text =  CustomerBuilder.ToString();
			} 
		
			//Group Level Permissions
			if (!IsPostBack)
			{
				this._chkGroupLevelPermission.Checked = GS.gs_GroupLevelPermissions;
			}
		} // END: Page_Load

		protected override void CreateChildControls()
		{
			// Always call the parent method.
			base.CreateChildControls();

			// Set the contents of our customfield text boxes to contain the string values from the 
			// translation file.  We decode the contents of the database first from the normal storage system
			// because we want to store % which is not allowed but we want to display % outside of XSS( cross site scripting) issues.
			//
			this.customfield1_name_textbox.Text = Server.HtmlDecode(getString("SDE_CUSTPROP_1"));
			this.customfield2_name_textbox.Text = Server.HtmlDecode(getString("SDE_CUSTPROP_2"));
			this.customfield3_name_textbox.Text = Server.HtmlDecode(getString("SDE_CUSTPROP_3"));
			this.customfield4_name_textbox.Text = Server.HtmlDecode(getString("SDE_CUSTPROP_4"));
			this.customfield5_name_textbox.Text = Server.HtmlDecode(getString("SDE_CUSTPROP_5"));
		}

		#region Web Form Designer generated code
		protected void Page_Init(object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		#region Read_FromDB
		/// <summary>
		/// Read_FromDB
		/// Read the form data from the Database
		/// </summary>
		/// 
		private void Read_FromDB() 
		{
			// Declare the DBS
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			CustomColumnsDB cdb = new CustomColumnsDB(GS.Dsn);
			Obrefen.CWW.CWWLib.Entities.CustomColumns customColumns = null;

			// Set CustomField1
			customColumns = cdb.getCustomColMetaData(1);

			if(customColumns != null)
			{
				this.clear_button1.Enabled = customColumns.enabled;
				this.custom1_enable_checkbox.Checked = customColumns.enabled;
				this.customfield1_filter_checkbox.Checked = customColumns.FilterEnabled;
				this.customfield1_unique_checkbox.Checked = customColumns.EnforceUniqness;
			}

			// Set CustomField2
			customColumns = cdb.getCustomColMetaData(2);
			if(customColumns != null)
			{
				this.clear_button2.Enabled = customColumns.enabled;
				this.custom2_enable_checkbox.Checked = customColumns.enabled;
				this.customfield2_filter_checkbox.Checked = customColumns.FilterEnabled;
				this.customfield2_unique_checkbox.Checked = customColumns.EnforceUniqness;
			}

			// Set CustomField3
			customColumns = cdb.getCustomColMetaData(3);
			if(customColumns != null)
			{
				this.clear_button3.Enabled = customColumns.enabled;
				this.custom3_enable_checkbox.Checked = customColumns.enabled;
				this.customfield3_filter_checkbox.Checked = customColumns.FilterEnabled;
				this.customfield3_unique_checkbox.Checked = customColumns.EnforceUniqness;
			}

			// Set CustomField4
			customColumns = cdb.getCustomColMetaData(4);
			if(customColumns != null)
			{
				this.clear_button4.Enabled = customColumns.enabled;
				this.custom4_enable_checkbox.Checked = customColumns.enabled;
				this.customfield4_filter_checkbox.Checked = customColumns.FilterEnabled;
				this.customfield4_unique_checkbox.Checked = customColumns.EnforceUniqness;
			}

			// Set CustomField5
			customColumns = cdb.getCustomColMetaData(5);
			if(customColumns != null)
			{
				this.clear_button5.Enabled = customColumns.enabled;
				this.custom5_enable_checkbox.Checked = customColumns.enabled;
				this.customfield5_filter_checkbox.Checked = customColumns.FilterEnabled;
				this.customfield5_unique_checkbox.Checked = customColumns.EnforceUniqness;
			}

			// Get the mask's state and inverse it to display the radio buttons accordingly.
			this.getWarningButtons();
			this.getOkButtons();
			this.getErrorButtons();

			// Set to either the default or custom icon mapping.
			bool bUseDefaultIconMapping = GS.gs_useDefaultIconMapping;

			// Custom mapping keeps the section open. The default mapping collapses the section
			// below.
			if(bUseDefaultIconMapping == false)
				specified_icon_radio.Checked = true;
			else
				device_default_icon_radio.Checked = true;

			// Collapse the custom icon mapping section if using the default icon mapping.
			if(bUseDefaultIconMapping == true)
					boxRadioButtons.Type = Gardetra.WidgetsServerControls.CollapseType.Hide;

			// Set the password history device limit on the textbox.
			passBox.Text = Convert.ToString(GS.gs_DevicePasswordHistoryCheckLimit);

			// Set the firmware box.
			firmwareTextBox.Text = Convert.ToString(GS.gs_FirmwareUpgradeMaxThreads);

			// Set the max spokes box.
			maxSpokesTextBox.Text = Convert.ToString(GS.gs_MaxNumberOfSpokesPerHub);

			// Set the Audit Policy Expiration textbox.
			_PolicyDuration.Text =  Convert.ToString(GS.gs_configurationPolicyDuration);

			// Set the Firmware File Transfer textbox.
			_FirmwareFileTransfer.Text = Convert.ToString(GS.gs_FirmwareFileTransferRate);
			
			//Set the Password Management Policy Expiration textbox.
			_PswdPolicyDuration.Text =  Convert.ToString(GS.gs_PasswordManagementPolicyDuration);

			// Get the statusOrder from the global settings.
			string statusOrder = GS.gs_statusOrder;

			// If no order has been set then restore to the default order.
			if(statusOrder.Trim().Length == 0)
			{
				DefaultStatusOrder();
			}
			else
			{				
				// Enter the order into the list box.
				foreach(string statusID in statusOrder.Split(','))
				{
					// Each non-blank entry of the comma-separated order must be a number, or
					// Convert.ToInt64 throws and stops the page load. A blank entry, such as one
					// left by a doubled or trailing comma, is skipped.
					if(statusID.Trim().Length == 0)
						continue;
					PrinterStatusIDType status = (PrinterStatusIDType)Convert.ToInt64(statusID);

					// 67108864
					if((status & PrinterStatusIDType.NoResponse) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NO_ANSWER_FROM")), ((long)PrinterStatusIDType.NoResponse).ToString()));
					//35184372088832
					else if((status & PrinterStatusIDType.SnmpAccessDenied) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_SNMP_ACCESS_DENIED")), ((long)PrinterStatusIDType.SnmpAccessDenied).ToString()));
					//8796093022208
					else if((status & PrinterStatusIDType.TechDispatchReq) != 0 && CWWPro)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_TECHNICIAN_DISPATCH_REQUIRED")), ((long)PrinterStatusIDType.TechDispatchReq).ToString()));
					// 4
					else if((status & PrinterStatusIDType.PaperJam) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_PAPER_JAMMED")), ((long)PrinterStatusIDType.PaperJam).ToString()));
					// 16
					else if((status & PrinterStatusIDType.NoToner) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NO_TONER")), ((long)PrinterStatusIDType.NoToner).ToString()));
					// 8192
					else if((status & PrinterStatusIDType.MarkerSupplyMissing) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_MARKER_SUPPLY_MISSING")), ((long)PrinterStatusIDType.MarkerSupplyMissing).ToString()));
					// 64
					else if((status & PrinterStatusIDType.NoPaper) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")), ((long)PrinterStatusIDType.NoPaper).ToString()));
					// 1
					else if((status & PrinterStatusIDType.ServiceReq) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INTERVENTION_REQUIRED")), ((long)PrinterStatusIDType.ServiceReq).ToString()));
					// 8
					else if((status & PrinterStatusIDType.DoorOpen) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DOOR_OPEN")), ((long)PrinterStatusIDType.DoorOpen).ToString()));
					// 2
					else if((status & PrinterStatusIDType.Offline) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE")), ((long)PrinterStatusIDType.Offline).ToString()));
					// 536870912
					else if((status & PrinterStatusIDType.OfflineOnly) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE_ONLY")), ((long)PrinterStatusIDType.OfflineOnly).ToString()));
					// 1073741824
					else if((status & PrinterStatusIDType.OfflineServiceReq) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE_INTERVENTION_REQUIRED")), ((long)PrinterStatusIDType.OfflineServiceReq).ToString()));
					// 32
					else if((status & PrinterStatusIDType.TonerLow) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_TONER_LOW")), ((long)PrinterStatusIDType.TonerLow).ToString()));
					// 128
					else if((status & PrinterStatusIDType.LowPaper) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_LOW_PAPER")), ((long)PrinterStatusIDType.LowPaper).ToString()));
					// 1024
					else if((status & PrinterStatusIDType.InputTrayEmpty) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INPUT_TRAY_EMPTY")), ((long)PrinterStatusIDType.InputTrayEmpty).ToString()));
					// 32768
					else if((status & PrinterStatusIDType.InputTrayMissing) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INPUT_TRAY_MISSING")), ((long)PrinterStatusIDType.InputTrayMissing).ToString()));
					// 134217728
					else if((status & PrinterStatusIDType.UnspecWarn) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NONCOMPLIANT_WARNING_RECEIVED")), ((long)PrinterStatusIDType.UnspecWarn).ToString()));
					// 268435456
					else if((status & PrinterStatusIDType.UnspecError) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NONCOMPLIANT_ERROR_RECEIVED")), ((long)PrinterStatusIDType.UnspecError).ToString()));
					// 16384
					else if((status & PrinterStatusIDType.OutputTrayMissing) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_TRAY_MISSING")), ((long)PrinterStatusIDType.OutputTrayMissing).ToString()));
					// 4096
					else if((status & PrinterStatusIDType.OutputNearFull) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_BIN_NEAR")), ((long)PrinterStatusIDType.OutputNearFull).ToString()));
					// 2048
					else if((status & PrinterStatusIDType.OutputFull) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")), ((long)PrinterStatusIDType.OutputFull).ToString()));
					// 512
					else if((status & PrinterStatusIDType.OverduePreventMaint) != 0)
						StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OVERDUE_PREVENTATIVE_MAINT")), ((long)PrinterStatusIDType.OverduePreventMaint).ToString()));

					//Direct Printer Access
					if (CWWPro)
					{
						//4398046511104
						if((status & PrinterStatusIDType.QueueAccessDenied) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_ACCESS")), ((long)PrinterStatusIDType.QueueAccessDenied).ToString()));
						//2199023255552
						else if((status & PrinterStatusIDType.QueueNoMemory) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_OUT")), ((long)PrinterStatusIDType.QueueNoMemory).ToString()));
						//2147483648
						else if((status & PrinterStatusIDType.QueuePaused) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAUSED")), ((long)PrinterStatusIDType.QueuePaused).ToString()));
						//274877906944
						else if((status & PrinterStatusIDType.QueueInitializing) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_INITIALIZING")), ((long)PrinterStatusIDType.QueueInitializing).ToString()));
						//137438953472
						else if((status & PrinterStatusIDType.QueueWaiting) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_WAITING")), ((long)PrinterStatusIDType.QueueWaiting).ToString()));
						//1099511627776
						else if((status & PrinterStatusIDType.QueueIntervention) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_USER")), ((long)PrinterStatusIDType.QueueIntervention).ToString()));
						//17179869184
						else if((status & PrinterStatusIDType.QueuePaperProblem) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAPER")), ((long)PrinterStatusIDType.QueuePaperProblem).ToString()));
						//8589934592
						else if((status & PrinterStatusIDType.QueueManualFeed) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_MANUAL")), ((long)PrinterStatusIDType.QueueManualFeed).ToString()));
						//549755813888
						else if((status & PrinterStatusIDType.QueuePagePunt) != 0 && CWWPro)
							StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAGE")), ((long)PrinterStatusIDType.QueuePagePunt).ToString()));

					} //END: if (CWWPro) Direct Printer Access
				} // END: foreach(string statusID in statusOrder.Split(','))
			} // END: if(statusOrder.Trim().Length == 0)

			//Determines if the system displays the Clone button
			this.checkClone.Checked = Feature.IsFeatureEnabled(Feature.FeatureType.DeviceClone, GS);
			this.checkUpgradeAndroidTablet.Checked = GS.gs_IsAndroidEnabled;

			// Adding minutes to drop-down ddlDetailsMinutes
			for (int i = 1; i <= 10; i++)
			{
				ddlDetailsMinutes.Items.Add( i.ToString());
			}

			// Adding previous required minutes to drop-down ddlDetailsMinutes
			int[] aMinutesPrev = { 15, 30, 45, 60} ;
			foreach (int number in aMinutesPrev)
			{
				ddlDetailsMinutes.Items.Add( number.ToString());
			}
			
			// Display the number of minutes.
			if ( GS.gs_displayDeviceCacheMinutes > 0)
			{
				this.radioDetailsOnly.Checked = true;
				this.ddlDetailsMinutes.SelectedValue =  GS.gs_displayDeviceCacheMinutes.ToString();
			}
			else
			{
				// Display every time
				this.radioDetailsEvery.Checked = true;
			}

		} // END: Read_FromDB

		#endregion Read_FromDB      

		#region DefaultStatusOrder
		/// <summary>
		/// DefaultStatusOrder
		/// </summary>
		private void DefaultStatusOrder()
		{
			// Clear all list items.
			StatusList.Items.Clear();	

			//Add list items in the default order.
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NO_ANSWER_FROM")), ((long)PrinterStatusIDType.NoResponse).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_SNMP_ACCESS_DENIED")), ((long)PrinterStatusIDType.SnmpAccessDenied).ToString()));
			// The technician dispatch and direct printer entries exist only on CWWPro machines.
			// Their relative position must match the order the reading code expects.
			if (CWWPro)
			{
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_TECHNICIAN_DISPATCH_REQUIRED")), ((long)PrinterStatusIDType.TechDispatchReq).ToString()));
			}
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_PAPER_JAMMED")), ((long)PrinterStatusIDType.PaperJam).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NO_TONER")), ((long)PrinterStatusIDType.NoToner).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_MARKER_SUPPLY_MISSING")), ((long)PrinterStatusIDType.MarkerSupplyMissing).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUT_OF_PAPER")), ((long)PrinterStatusIDType.NoPaper).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_BIN_FULL")), ((long)PrinterStatusIDType.OutputFull).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_TRAY_MISSING")), ((long)PrinterStatusIDType.OutputTrayMissing).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DOOR_OPEN")), ((long)PrinterStatusIDType.DoorOpen).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INTERVENTION_REQUIRED")), ((long)PrinterStatusIDType.ServiceReq).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE_INTERVENTION_REQUIRED")), ((long)PrinterStatusIDType.OfflineServiceReq).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NONCOMPLIANT_ERROR_RECEIVED")), ((long)PrinterStatusIDType.UnspecError).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE")), ((long)PrinterStatusIDType.Offline).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INPUT_TRAY_EMPTY")), ((long)PrinterStatusIDType.InputTrayEmpty).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_INPUT_TRAY_MISSING")), ((long)PrinterStatusIDType.InputTrayMissing).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OVERDUE_PREVENTATIVE_MAINT")), ((long)PrinterStatusIDType.OverduePreventMaint).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_TONER_LOW")), ((long)PrinterStatusIDType.TonerLow).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_LOW_PAPER")), ((long)PrinterStatusIDType.LowPaper).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OUTPUT_BIN_NEAR")), ((long)PrinterStatusIDType.OutputNearFull).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_OFFLINE_ONLY")), ((long)PrinterStatusIDType.OfflineOnly).ToString()));
			StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_NONCOMPLIANT_WARNING_RECEIVED")), ((long)PrinterStatusIDType.UnspecWarn).ToString()));

			//Direct Printer Access
			if (CWWPro)
			{
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_ACCESS")), ((long)PrinterStatusIDType.QueueAccessDenied).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_OUT")), ((long)PrinterStatusIDType.QueueNoMemory).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAUSED")), ((long)PrinterStatusIDType.QueuePaused).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_INITIALIZING")), ((long)PrinterStatusIDType.QueueInitializing).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_WAITING")), ((long)PrinterStatusIDType.QueueWaiting).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_USER")), ((long)PrinterStatusIDType.QueueIntervention).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAPER")), ((long)PrinterStatusIDType.QueuePaperProblem).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_MANUAL")), ((long)PrinterStatusIDType.QueueManualFeed).ToString()));
				StatusList.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID,"SDE_DIRECT_PRINTER_PAGE")), ((long)PrinterStatusIDType.QueuePagePunt).ToString()));
			}

		} // END: DefaultStatusOrder
		#endregion

		#region setErrorMask
		/// <summary>
		/// setErrorMask
		/// </summary>
		private long setErrorMask()
		{	
			// Casting zero gives an empty flag set. Each checked error button ORs its status bit
			// into it.
			PrinterStatusIDType status = (PrinterStatusIDType)0;

			if (this.no_response_error.Checked)
				status |= PrinterStatusIDType.NoResponse;

			if (this.snmp_access_denied_error.Checked)
				status |= PrinterStatusIDType.SnmpAccessDenied;

			if (this.jammed_error.Checked)
				status |= PrinterStatusIDType.PaperJam;

			if (this.no_toner_error.Checked)
				status |= PrinterStatusIDType.NoToner;

			if (this.no_paper_error.Checked)
				status |= PrinterStatusIDType.NoPaper;

			if (this.offline_error.Checked)
				status |= PrinterStatusIDType.Offline;

			if (this.offline_only_error.Checked)
				status |= PrinterStatusIDType.OfflineOnly;

			if (this.offline_intervention_error.Checked)
				status |= PrinterStatusIDType.OfflineServiceReq;

			if (this.service_error.Checked)
				status |= PrinterStatusIDType.ServiceReq;

			if (this.door_open_error.Checked)
				status |= PrinterStatusIDType.DoorOpen;

			if (this.low_paper_error.Checked)
				status |= PrinterStatusIDType.LowPaper;

			if (this.low_toner_error.Checked)
				status |= PrinterStatusIDType.TonerLow;

			if (this.unspec_warn_error.Checked)
				status |= PrinterStatusIDType.UnspecWarn;

			if (this.unspec_error_error.Checked)
				status |= PrinterStatusIDType.UnspecError;

			if (this.input_tray_missing_error.Checked)
				status |= PrinterStatusIDType.InputTrayMissing;

			if (this.output_tray_missing_error.Checked)
				status |= PrinterStatusIDType.OutputTrayMissing;

			if (this.marker_missing_error.Checked)
				status |= PrinterStatusIDType.MarkerSupplyMissing;

			if (this.output_near_full_error.Checked)
				status |= PrinterStatusIDType.OutputNearFull;

			if (this.output_full_error.Checked)
				status |= PrinterStatusIDType.OutputFull;

			if (this.input_empty_error.Checked)
				status |= PrinterStatusIDType.InputTrayEmpty;

			if (this.prevent_maint_error.Checked)
				status |= PrinterStatusIDType.OverduePreventMaint;

			//Direct Printer Access
			if (this.radAccessDeniedError.Checked)
				status |= PrinterStatusIDType.QueueAccessDenied;

			if (this.radNoMemoryError.Checked)
				status |= PrinterStatusIDType.QueueNoMemory;

			if (this.radPausedError.Checked)
				status |= PrinterStatusIDType.QueuePaused;

			if (this.radInitializingError.Checked)
				status |= PrinterStatusIDType.QueueInitializing;

			if (this.radWaitingError.Checked)
				status |= PrinterStatusIDType.QueueWaiting;

			if (this.radInterventionRequiredError.Checked)
				status |= PrinterStatusIDType.QueueIntervention;

			if (this.radPaperProblemError.Checked)
				status |= PrinterStatusIDType.QueuePaperProblem;

			if (this.radManualFeedError.Checked)
				status |= PrinterStatusIDType.QueueManualFeed;

			if (this.radPagePuntError.Checked)
				status |= PrinterStatusIDType.QueuePagePunt;

			//Technician Dispatch Required
			if (this.tech_dispatch_error.Checked)
				status |= PrinterStatusIDType.TechDispatchReq;

			// Convert.ToInt64 returns the enum's underlying 64-bit value, which is the form stored
			// in the global error mask.
			return Convert.ToInt64(status);
		
		} // END: setErrorMask
		#endregion

		#region setWarningMask
		/// <summary>
		/// setWarningMask
		/// </summary>
		private long setWarningMask()
		{	
			// This builds the warning mask from the warning buttons, using the same status bits as
			// the OK and error masks.
			PrinterStatusIDType status = (PrinterStatusIDType)0;

			if (this.no_response_warn.Checked)
				status |= PrinterStatusIDType.NoResponse;

			if (this.snmp_access_denied_warn.Checked)
				status |= PrinterStatusIDType.SnmpAccessDenied;

			if (this.jammed_warn.Checked)
				status |= PrinterStatusIDType.PaperJam;

			if (this.no_toner_warn.Checked)
				status |= PrinterStatusIDType.NoToner;

			if (this.no_paper_warn.Checked)
				status |= PrinterStatusIDType.NoPaper;

			if (this.offline_warn.Checked)
				status |= PrinterStatusIDType.Offline;

			if (this.offline_only_warn.Checked)
				status |= PrinterStatusIDType.OfflineOnly;

			if (this.offline_intervention_warn.Checked)
				status |= PrinterStatusIDType.OfflineServiceReq;

			if (this.service_warn.Checked)
				status |= PrinterStatusIDType.ServiceReq;

			if (this.door_open_warn.Checked)
				status |= PrinterStatusIDType.DoorOpen;

			if (this.low_paper_warn.Checked)
				status |= PrinterStatusIDType.LowPaper;

			if (this.low_toner_warn.Checked)
				status |= PrinterStatusIDType.TonerLow;

			if (this.unspec_warn_warn.Checked)
				status |= PrinterStatusIDType.UnspecWarn;

			if (this.unspec_error_warn.Checked)
				status |= PrinterStatusIDType.UnspecError;

			if (this.input_tray_missing_warn.Checked)
				status |= PrinterStatusIDType.InputTrayMissing;

			if (this.output_tray_missing_warn.Checked)
				status |= PrinterStatusIDType.OutputTrayMissing;

			if (this.marker_missing_warn.Checked)
				status |= PrinterStatusIDType.MarkerSupplyMissing;

			if (this.output_near_full_warn.Checked)
				status |= PrinterStatusIDType.OutputNearFull;

			if (this.output_full_warn.Checked)
				status |= PrinterStatusIDType.OutputFull;

			if (this.input_empty_warn.Checked)
				status |= PrinterStatusIDType.InputTrayEmpty;

			if (this.prevent_maint_warn.Checked)
				status |= PrinterStatusIDType.OverduePreventMaint;

			//Direct Printer Access
			if (this.radAccessDeniedWarning.Checked)
				status |= PrinterStatusIDType.QueueAccessDenied;

			if (this.radNoMemoryWarning.Checked)
				status |= PrinterStatusIDType.QueueNoMemory;

			if (this.radPausedWarning.Checked)
				status |= PrinterStatusIDType.QueuePaused;

			if (this.radInitializingWarning.Checked)
				status |= PrinterStatusIDType.QueueInitializing;

			if (this.radWaitingWarning.Checked)
				status |= PrinterStatusIDType.QueueWaiting;

			if (this.radInterventionRequiredWarning.Checked)
				status |= PrinterStatusIDType.QueueIntervention;

			if (this.radPaperProblemWarning.Checked)
				status |= PrinterStatusIDType.QueuePaperProblem;

			if (this.radManualFeedWarning.Checked)
				status |= PrinterStatusIDType.QueueManualFeed;

			if (this.radPagePuntWarning.Checked)
				status |= PrinterStatusIDType.QueuePagePunt;

			//Technician Dispatch Required
			if (this.tech_dispatch_warn.Checked)
				status |= PrinterStatusIDType.TechDispatchReq;

			// This returns the combined warning bits as the 64-bit value stored in the global
			// warning mask.
			return Convert.ToInt64(status);
		
		} // END: setWarningMask
		#endregion

		#region setOkMask
		/// <summary>
		/// setOkMask
		/// </summary>
		private long setOkMask()
		{	
			// This builds the OK mask from the OK buttons. Its bit layout must match the readers,
			// so add any new status to all three builders and all three readers.
			PrinterStatusIDType status = (PrinterStatusIDType)0;

			if (this.no_response_ok.Checked)
				status |= PrinterStatusIDType.NoResponse;

			if (this.snmp_access_denied_ok.Checked)
				status |= PrinterStatusIDType.SnmpAccessDenied;

			if (this.jammed_ok.Checked)
				status |= PrinterStatusIDType.PaperJam;

			if (this.no_toner_ok.Checked)
				status |= PrinterStatusIDType.NoToner;

			if (this.no_paper_ok.Checked)
				status |= PrinterStatusIDType.NoPaper;

			if (this.offline_ok.Checked)
				status |= PrinterStatusIDType.Offline;

			if (this.offline_only_ok.Checked)
				status |= PrinterStatusIDType.OfflineOnly;

			if (this.offline_intervention_ok.Checked)
				status |= PrinterStatusIDType.OfflineServiceReq;

			if (this.service_ok.Checked)
				status |= PrinterStatusIDType.ServiceReq;

			if (this.door_open_ok.Checked)
				status |= PrinterStatusIDType.DoorOpen;

			if (this.low_paper_ok.Checked)
				status |= PrinterStatusIDType.LowPaper;

			if (this.low_toner_ok.Checked)
				status |= PrinterStatusIDType.TonerLow;

			if (this.unspec_warn_ok.Checked)
				status |= PrinterStatusIDType.UnspecWarn;

			if (this.unspec_error_ok.Checked)
				status |= PrinterStatusIDType.UnspecError;

			if (this.input_tray_missing_ok.Checked)
				status |= PrinterStatusIDType.InputTrayMissing;

			if (this.output_tray_missing_ok.Checked)
				status |= PrinterStatusIDType.OutputTrayMissing;

			if (this.marker_missing_ok.Checked)
				status |= PrinterStatusIDType.MarkerSupplyMissing;

			if (this.output_near_full_ok.Checked)
				status |= PrinterStatusIDType.OutputNearFull;

			if (this.output_full_ok.Checked)
				status |= PrinterStatusIDType.OutputFull;

			if (this.input_empty_ok.Checked)
				status |= PrinterStatusIDType.InputTrayEmpty;

			if (this.prevent_maint_ok.Checked)
				status |= PrinterStatusIDType.OverduePreventMaint;

			//Direct Printer Access
			if (this.radAccessDeniedOkay.Checked)
				status |= PrinterStatusIDType.QueueAccessDenied;

			if (this.radNoMemoryOkay.Checked)
				status |= PrinterStatusIDType.QueueNoMemory;

			if (this.radPausedOkay.Checked)
				status |= PrinterStatusIDType.QueuePaused;

			if (this.radInitializingOkay.Checked)
				status |= PrinterStatusIDType.QueueInitializing;

			if (this.radWaitingOkay.Checked)
				status |= PrinterStatusIDType.QueueWaiting;

			if (this.radInterventionRequiredOkay.Checked)
				status |= PrinterStatusIDType.QueueIntervention;

			if (this.radPaperProblemOkay.Checked)
				status |= PrinterStatusIDType.QueuePaperProblem;

			if (this.radManualFeedOkay.Checked)
				status |= PrinterStatusIDType.QueueManualFeed;

			if (this.radPagePuntOkay.Checked)
				status |= PrinterStatusIDType.QueuePagePunt;

			//Technician Dispatch Required
			if (this.tech_dispatch_ok.Checked)
				status |= PrinterStatusIDType.TechDispatchReq;

			// This returns the combined OK bits as the 64-bit value stored in the global OK mask.
			return Convert.ToInt64(status);
		
		} // END: setOkMask
		#endregion

		#region defaultAlertStatus
		/// <summary>
		/// defaultAlertStatus
		/// </summary>
		private void defaultAlertStatus()
		{
			// A device found on a subnet but polling through SNMP did not result 
			// in any response.  This status is indicative of a device being down or 
			// blocked through a firewall.
			no_response_error.Checked = true;
			no_response_warn.Checked = false;
			no_response_ok.Checked = false;
		
			// A device found on a subnet, but access through SNMP was denied.  This 
			// status could be caused by physical device security or by a subnet, node, 
			// or device being blocked.  
			snmp_access_denied_error.Checked = true;
			snmp_access_denied_warn.Checked = false;
			snmp_access_denied_ok.Checked = false;

			// Access covers the doors to the paper tray, the marking engine itself, 
			// and the output tray.
			jammed_error.Checked = true;
			jammed_warn.Checked = false;
			jammed_ok.Checked = false;
		
			// Intervention is required when the toner is empty (hence operation is not possible).  
			// This status is also used when other supplies are nearing the end of their 
			// rate of consumption and may be exhausted soon.
			no_toner_error.Checked = true;
			no_toner_warn.Checked = false;
			no_toner_ok.Checked = false;

			no_paper_error.Checked = true;
			no_paper_warn.Checked = false;
			no_paper_ok.Checked = false;

			// Indicates that the entity is temporarily unavailable, but it is expected 
			// to be back on-line again in the future. In this state, it might come on-line 
			// without any external intervention.
			offline_error.Checked = true;
			offline_warn.Checked = false;
			offline_ok.Checked = false;

			offline_only_ok.Checked = true;
			offline_only_error.Checked = false;
			offline_only_warn.Checked = false;
			offline_intervention_ok.Checked = true;
			offline_intervention_error.Checked = false;
			offline_intervention_warn.Checked = false;

			// This status indicates that some device attention other than those listed 
			// above is needed to clear the problem that affected the most severe error 
			// detected number.  The readout may offer suggestions, but the diagnosis is too tangential
			// to the marking process to describe precisely.  A service person might know more.  
			// This status is used to cover most errors from within the machine that do not fit into 
			// the other error conditions.
			service_error.Checked = true;
			service_warn.Checked = false;
			service_ok.Checked = false;
		
			//This status indicates that a marking process error such as a dirty mirror might occur
			// soon unless this condition is corrected.  Maintenance is needed but the machine will
			// continue to run for a while before corrective action is absolutely required.
			door_open_warn.Checked = true;
			door_open_error.Checked = false;
			door_open_ok.Checked = false;

			// This status is used by the machine when the paper supply is running low.  This enables the machine to run autonomously, 
			// notifying its remote management system when paper is needed to keep the machine running.
			low_paper_warn.Checked = true;
			low_paper_error.Checked = false;
			low_paper_ok.Checked = false;

			// This status is used by the machine when the toner is low.  This enables the machine to run autonomously, 
			// notifying its remote management system when the toner needs replenishing to keep the machine running.
			low_toner_warn.Checked = true;
			low_toner_error.Checked = false;
			low_toner_ok.Checked = false;

			// Warning received from DUNE.  A warning sent from DUNE indicates a less severe condition than a DUNE error.
			unspec_warn_warn.Checked = true;
			unspec_warn_error.Checked = false;
			unspec_warn_ok.Checked = false;
		
			// Hard error received from DUNE.  An error sent from DUNE indicates a more severe condition than a DUNE warning. 
			unspec_error_error.Checked = true;
			unspec_error_warn.Checked = false;
			unspec_error_ok.Checked = false;

			// This indicates one of the paper trays is missing.
			input_tray_missing_warn.Checked = true;
			input_tray_missing_error.Checked = false;
			input_tray_missing_ok.Checked = false;

			// This indicates the final output bin used for paper has not been inserted
			// or has been removed from the machine.
			output_tray_missing_warn.Checked = true;
			output_tray_missing_error.Checked = false;
			output_tray_missing_ok.Checked = false;

			// This indicates one of the supplies (toner) has not been inserted
			// or has been removed from the machine.
			marker_missing_error.Checked = true;
			marker_missing_warn.Checked = false;
			marker_missing_ok.Checked = false;

			// This indicates that the final output bin used for paper is nearly 
			// full and only has a few more inches of paper to accept.
			output_near_full_warn.Checked = true;
			output_near_full_error.Checked = false;
			output_near_full_ok.Checked = false;

			// This indicates that the final output bin used for paper is full and 
			// cannot accept any more paper.
			output_full_error.Checked = true;
			output_full_warn.Checked = false;
			output_full_ok.Checked = false;

			//This indicates that the media in the paper has gone empty.
			input_empty_warn.Checked = true;
			input_empty_error.Checked = false;
			input_empty_ok.Checked = false;

			//This indicates that the print engine has exceeded the overdue preventitive 
			//maintenance schedule.
			prevent_maint_warn.Checked = true;
			prevent_maint_error.Checked = false;
			prevent_maint_ok.Checked = false;

			//Direct Printer Access
			radAccessDeniedError.Checked = true;
			radAccessDeniedWarning.Checked = false;
			radAccessDeniedOkay.Checked = false;

			//OUT (No Jobs / No Memory)
			radNoMemoryError.Checked = true;
			radNoMemoryWarning.Checked = false;
			radNoMemoryOkay.Checked = false;

			//PAUSED (Printer is Paused)
			radPausedError.Checked = true;
			radPausedWarning.Checked = false;
			radPausedOkay.Checked = false;

			//INIT (Printer is Initializing)
			radInitializingError.Checked = false;
			radInitializingWarning.Checked = true;
			radInitializingOkay.Checked = false;

			//WAIT (Printer is Waiting)
			radWaitingError.Checked = false;
			radWaitingWarning.Checked = true;
			radWaitingOkay.Checked = false;

			//USER (Intervention Required)
			radInterventionRequiredError.Checked = true;
			radInterventionRequiredWarning.Checked = false;
			radInterventionRequiredOkay.Checked = false;

			//PAPER (Paper Problem - Check Input Tray Size)
			radPaperProblemError.Checked = true;
			radPaperProblemWarning.Checked = false;
			radPaperProblemOkay.Checked = false;

			//MAN (Manual Feed)
			radManualFeedError.Checked = true;
			radManualFeedWarning.Checked = false;
			radManualFeedOkay.Checked = false;

			//PAGE (Page Punt - Low Memory)
			radPagePuntError.Checked = true;
			radPagePuntWarning.Checked = false;
			radPagePuntOkay.Checked = false;

			//Technician Dispatch Required
			tech_dispatch_error.Checked = true;
			tech_dispatch_warn.Checked = false;
			tech_dispatch_ok.Checked = false;
		} // END: defaultAlertStatus
		#endregion

		#region getOkButtons
		/// <summary>
		/// getOkButtons
		/// </summary>
		private void getOkButtons()
		{
			// Each matching bit checks its OK button. Bits that are not set leave the button as it
			// was, so this depends on the other two mask readers for the rows they check.
			long i64MaskToTest = GS.gs_okMask;

			if ((i64MaskToTest & (long)PrinterStatusIDType.DoorOpen) != 0)
				door_open_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.LowPaper) != 0)
				low_paper_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoPaper) != 0)
				no_paper_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoResponse) != 0)
				no_response_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoToner) != 0)
				no_toner_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.Offline) != 0)
				offline_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineOnly) != 0)
				// Unmasked Menu Item
				offline_only_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineServiceReq) != 0)
				// Unmasked Menu Item
				offline_intervention_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.PaperJam) != 0)
				jammed_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.ServiceReq) != 0)
				service_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.TonerLow) != 0)
				low_toner_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecError) != 0)
				unspec_error_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecWarn) != 0)
				// Unmasked Menu Item
				unspec_warn_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayMissing) != 0)
				input_tray_missing_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputTrayMissing) != 0)
				output_tray_missing_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.MarkerSupplyMissing) != 0)
				marker_missing_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputNearFull) != 0)
				output_near_full_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputFull) != 0)
				output_full_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayEmpty) != 0)
				input_empty_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OverduePreventMaint) != 0)
				prevent_maint_ok.Checked = true;

			//Direct Printer Access
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueAccessDenied) != 0)
				radAccessDeniedOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueNoMemory) != 0)
				radNoMemoryOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaused) != 0)
				radPausedOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueInitializing) != 0)
				radInitializingOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueWaiting) != 0)
				radWaitingOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueIntervention) != 0)
				radInterventionRequiredOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaperProblem) != 0)
				radPaperProblemOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueManualFeed) != 0)
				radManualFeedOkay.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePagePunt) != 0)
				radPagePuntOkay.Checked = true;

			//Technician Dispatch Required
			if ((i64MaskToTest & (long)PrinterStatusIDType.TechDispatchReq) != 0)
				tech_dispatch_ok.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.SnmpAccessDenied) != 0)
				snmp_access_denied_ok.Checked = true;
		} // END: getOkButtons
		#endregion

		#region getWarningButtons
		/// <summary>
		/// getWarningButtons
		/// </summary>
		private void getWarningButtons()
		{
			// Read_FromDB calls this first, then the OK reader, then the error reader. When a
			// status is in more than one mask, the button checked last wins, provided the radio
			// buttons of a row share a group.
			long i64MaskToTest = GS.gs_warningMask;
			if ((i64MaskToTest & (long)PrinterStatusIDType.DoorOpen) != 0)
				door_open_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.LowPaper) != 0)
				low_paper_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoPaper) != 0)
				no_paper_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoResponse) != 0)
				no_response_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoToner) != 0)
				no_toner_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.Offline) != 0)
				offline_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineOnly) != 0)
				offline_only_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineServiceReq) != 0)
				offline_intervention_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.PaperJam) != 0)
				jammed_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.ServiceReq) != 0)
				service_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.TonerLow) != 0)
				low_toner_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecError) != 0)
				unspec_error_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecWarn) != 0)
				unspec_warn_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayMissing) != 0)
				input_tray_missing_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputTrayMissing) != 0)
				output_tray_missing_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.MarkerSupplyMissing) != 0)
				marker_missing_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputNearFull) != 0)
				output_near_full_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputFull) != 0)
				output_full_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayEmpty) != 0)
				input_empty_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OverduePreventMaint) != 0)
				prevent_maint_warn.Checked = true;

			//Direct Printer Access
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueAccessDenied) != 0)
				radAccessDeniedWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueNoMemory) != 0)
				radNoMemoryWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaused) != 0)
				radPausedWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueInitializing) != 0)
				radInitializingWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueWaiting) != 0)
				radWaitingWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueIntervention) != 0)
				radInterventionRequiredWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaperProblem) != 0)
				radPaperProblemWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueManualFeed) != 0)
				radManualFeedWarning.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePagePunt) != 0)
				radPagePuntWarning.Checked = true;

			//Technician Dispatch Required
			if ((i64MaskToTest & (long)PrinterStatusIDType.TechDispatchReq) != 0)
				tech_dispatch_warn.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.SnmpAccessDenied) != 0)
				snmp_access_denied_warn.Checked = true;
		} // END: getWarningButtons
		#endregion

		#region getErrorButtons
		/// <summary>
		/// getErrorButtons
		/// </summary>
		private void getErrorButtons()
		{
			// This reader runs last, so for a status found in several masks the error button is
			// the one that ends up checked.
			long i64MaskToTest = GS.gs_errorMask;

			if ((i64MaskToTest & (long)PrinterStatusIDType.DoorOpen) != 0)
				door_open_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.LowPaper) != 0)
				low_paper_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoPaper) != 0)
				no_paper_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoResponse) != 0)
				no_response_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.NoToner) != 0)
				no_toner_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.Offline) != 0)
				offline_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineOnly) != 0)
				offline_only_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OfflineServiceReq) != 0)
				offline_intervention_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.PaperJam) != 0)
				jammed_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.ServiceReq) != 0)
				service_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.TonerLow) != 0)
				low_toner_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecError) != 0)
				unspec_error_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecWarn) != 0)
				unspec_warn_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayMissing) != 0)
				input_tray_missing_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputTrayMissing) != 0)
				output_tray_missing_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.MarkerSupplyMissing) != 0)
				marker_missing_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputNearFull) != 0)
				output_near_full_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OutputFull) != 0)
				output_full_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.InputTrayEmpty) != 0)
				input_empty_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.OverduePreventMaint) != 0)
				prevent_maint_error.Checked = true;

			//Direct Printer Access
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueAccessDenied) != 0)
				radAccessDeniedError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueNoMemory) != 0)
				radNoMemoryError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaused) != 0)
				radPausedError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueInitializing) != 0)
				radInitializingError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueWaiting) != 0)
				radWaitingError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueIntervention) != 0)
				radInterventionRequiredError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePaperProblem) != 0)
				radPaperProblemError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueueManualFeed) != 0)
				radManualFeedError.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.QueuePagePunt) != 0)
				radPagePuntError.Checked = true;

			//Technician Dispatch Required
			if ((i64MaskToTest & (long)PrinterStatusIDType.UnspecWarn) != 0)
				unspec_warn_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.TechDispatchReq) != 0)
				tech_dispatch_error.Checked = true;
			if ((i64MaskToTest & (long)PrinterStatusIDType.SnmpAccessDenied) != 0)
				snmp_access_denied_error.Checked = true;

		} // END: getErrorButtons
		#endregion

		#region restore_button_click
		/// <summary>
		/// restore_button_click
		/// </summary>
		protected void restore_button_click(object sender, System.EventArgs e) {
			
			// Restore back to the default alert status icon mapping.
			defaultAlertStatus();
		} 
		#endregion

		#region clearData_button_click
		/// <summary>
		/// clearData_button_click
		/// </summary>
		protected void clearData_button_click(object sender, System.Web.UI.WebControls.CommandEventArgs e) {
			// Determine which custom field needs to be deleted.
			string number= "";

			// An unknown command name leaves the number empty, and the redirect below still
			// happens, with "number=".
			switch (e.CommandName) {
			  case "custom1":
			 	number = "1";
				break;
			  case "custom2":
				number = "2";
				break;
			  case "custom3":
				number = "3";
				break;
			  case "custom4":
				number = "4";
				break;
			  case "custom5":
				number = "5";
				break;
			default:
					// Else it is not a valid case.
					break;

			} // END: switch (e.CommandName) 
				// We want to redirect to a page to delete the custom fields with the supplied number.
				// Delete the custom fields without warning.
				string url = "deleteCustomProperty.aspx?number=" + number;

				// Launch script was not working through Frame container, redirect page
				Response.Redirect(url);
		}
		#endregion

		#region cancel_button_click
		/// <summary>
		/// cancel_button_click
		/// </summary>
        protected void cancel_button_click(object sender, System.EventArgs e)
		{
            // Restore the values back to solve a synchronization issues between because the values were set during the 
            // Save_button or Apply_button method in a child window.  But if the parent cancels then that set is improper
            // because they did not confirm the all the children settings with the final "parent" save button.
            GS.gs_okMask = ViewState["i64originalOkMask"] != null ? (long)ViewState["i64originalOkMask"] : i64originalOkMask;
            GS.gs_warningMask = ViewState["i64originalWarningMask"] != null ? (long)ViewState["i64originalWarningMask"] : i64originalWarningMask;
            GS.gs_errorMask = ViewState["i64originalErrorMask"] != null ? (long)ViewState["i64originalErrorMask"] : i64originalErrorMask;

			// saveValue is set once the Apply button has saved the settings
			if (this.saveValue.Value=="Y")
			{
					// Since we are inside a frame container, and this page has already been loaded
					// make sure the administration frame is updated to reload the devices.
					LoadMasterPage(this.Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
					// since information has already been saved, we cannot issue a redirect.
				}
				else
				{
					Response.Redirect(this.Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
				} // END: if (this.saveValue.Value=="Y")

		} // END: cancel_button_click
		#endregion
	
		#region validFields
		/// <summary>
		/// validFields
		/// </summary>
		private bool validFields()
		{
			bool returnFlag = true;
			bool firmwareFlag = true;
		
			// Options for Custom Fields
			CustomColumnsDB customColumns = new CustomColumnsDB(GS.Dsn);

			// This variable is set to the BoundBox of the firmware upgrade window.
			// If an error was found there, then the error event is registered on the
			// BoundBox.
			BoundBox_Head boundBoxContainingInvalidData = null;

			// Clear the error messages of all the validators.
			invalidFields.ErrorMessage = "";
			invalidFields1.ErrorMessage = "";
			invalidFields2.ErrorMessage = "";
			invalidFields3.ErrorMessage = "";
			invalidFields4.ErrorMessage = "";
			invalidFields5.ErrorMessage = "";
			firmwareInvalidField.ErrorMessage = "";

			//Firmware Upgrade Window
			boundBoxContainingInvalidData = FirmwareUpgradeHead;
			string strUpgradeStartTime = StartTimeValue;
			string strUpgradeEndTime = EndTimeValue;
			DateTime dateTimeNow = DateTime.Now;
			
			// The window times are only checked when the window is enabled. When it is disabled,
			// any pair of times is accepted and not saved.
			if (_FirmwareUpgradeCheckbox.Checked) 
			{
				// Convert to DateTime
				DateTime dateTimeStart = DateTime.ParseExact(strUpgradeStartTime, "H:mm", null);
				DateTime dateTimeEnd = DateTime.ParseExact(strUpgradeEndTime, "H:mm", null);
			
				// A window whose start and end are the same time has no length and is rejected.
				// Every other pair is accepted, because the save code treats an end earlier than
				// the start as an end on the next day.
				if (dateTimeStart == dateTimeEnd) 
				{
					firmwareInvalidField.IsValid = false;
					firmwareInvalidField.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FIRMWARE_UPGRADE_START"));
					returnFlag = false;
					firmwareFlag = false;
				}
			}

			// Iterate the valid fields and the invalid fields 
			// and verify that the custom fields are in a correct state for saving.
			for(int counter=1; counter <= 5; counter++) 
			{
				// This variable is set the BoundBox it would like to register the error color events on.
				BoundBox_Head boundBox = null;
	
				TextBox customField = null;
				CheckBox filterField = null;
				CheckBox uniqueField = null;
				string strEnforceUniquenessMsg = "";

				// Initialize these variables to these specified values.
				bool bReturnFlag = true; // We start as normal as though everything is normal
				bool bIsDuplicate = false;

				switch(counter)
				{
					case 1:
						boundBox = headCustom_1;
						customField = customfield1_name_textbox;
						filterField = customfield1_filter_checkbox;
						uniqueField = customfield1_unique_checkbox;
						// The duplicate test runs against the database on every save or apply, for
						// all five fields. Its result only matters when the uniqueness box is
						// checked for an enabled field.
						bIsDuplicate = customColumns.getDeviceWithCustomColumnData1Duplicate();
						// Each field reads its own resource key, and the field number replaces
						// "%s" in the text. For example, field 3 turns "%s" into "3".
						strEnforceUniquenessMsg += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTSET_ENFORCE").Replace("%s", counter.ToString())+ "<br>");
						break;
					case 2:		
						boundBox = headCustom_2;
						customField = customfield2_name_textbox;
						filterField = customfield2_filter_checkbox;
						uniqueField = customfield2_unique_checkbox;
						bIsDuplicate = customColumns.getDeviceWithCustomColumnData2Duplicate();
						strEnforceUniquenessMsg += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTSET_ENFORCE1").Replace("%s", counter.ToString())+ "<br>");
						break;
					case 3:		
						boundBox = headCustom_3;
						customField = customfield3_name_textbox;
						filterField = customfield3_filter_checkbox;
						uniqueField = customfield3_unique_checkbox;
						bIsDuplicate = customColumns.getDeviceWithCustomColumnData3Duplicate();
						strEnforceUniquenessMsg += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTSET_ENFORCE2").Replace("%s", counter.ToString())+ "<br>");
						break;

					case 4:		
						boundBox = headCustom_4;
						customField = customfield4_name_textbox;
						filterField = customfield4_filter_checkbox;
						uniqueField = customfield4_unique_checkbox;
						bIsDuplicate = customColumns.getDeviceWithCustomColumnData4Duplicate();
						strEnforceUniquenessMsg += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTSET_ENFORCE3").Replace("%s", counter.ToString())+ "<br>");
						break;

					case 5:											
						boundBox = headCustom_5;
						customField = customfield5_name_textbox;
						filterField = customfield5_filter_checkbox;
						uniqueField = customfield5_unique_checkbox;
						bIsDuplicate = customColumns.getDeviceWithCustomColumnData5Duplicate();
						strEnforceUniquenessMsg += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTSET_ENFORCE4").Replace("%s", counter.ToString())+ "<br>");
						break;
				} // END: switch(counter)

				if ((customField != null) && (customField.Text.Trim().Length == 0)) 
				{
					switch(counter)
					{							
						case 1:
							if(custom1_enable_checkbox.Checked)
							{
								returnFlag = false;
								bReturnFlag = false;

								this.invalidFields1.IsValid = false;

								this.invalidFields1.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTNAME_CANNOT").Replace("%s", counter.ToString())+ "<br>");

								// The name text box and both check boxes of the failing field are
								// turned back on, so the user can correct them on the page that is
								// shown again.
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;
						case 2:
							if(custom2_enable_checkbox.Checked)
							{
								returnFlag = false;
								bReturnFlag = false;

								this.invalidFields2.IsValid = false;

								this.invalidFields2.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTNAME_CANNOT").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 3:		
							if(custom3_enable_checkbox.Checked)
							{
								returnFlag = false;
								bReturnFlag = false;

								this.invalidFields3.IsValid = false;

								this.invalidFields3.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTNAME_CANNOT").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 4:		
							if(custom4_enable_checkbox.Checked)
							{
								returnFlag = false;
								bReturnFlag = false;

								this.invalidFields4.IsValid = false;

								this.invalidFields4.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTNAME_CANNOT").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 5:
							if(custom5_enable_checkbox.Checked)
							{
								returnFlag = false;
								bReturnFlag = false;

								this.invalidFields5.IsValid = false;

								this.invalidFields5.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTNAME_CANNOT").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

					} // END: switch(counter)
				} // END: if ((customField != null) && (customField.Text.Trim().Length == 0))
			

				// NOTE:   This is a bit of hack.  I could not remove: "\.|\&|\%" because the file
        		//         ctlCustProps.cs.htm includes condition for the checkboxes.
        		//         if (chkFilter == null || chkUnique == null || !chkFilter.checked || !chkUnique.checked)
				// The htm file in communication knows what these values are so don't change them.
				bool bCharFound = false;
				// A name that contains any of these characters is rejected, but only when its
				// field is enabled. A disabled field keeps whatever text it has without being
				// checked.
				char[] restrictedStringChars = 
					{
						'\\', '/', ':', '*', '?', '<', '>', '|', '^', ';', '@', '&', '=', '+', '$', ',', '\"'
					};

				if (customField != null) 
				{
					// Loop through the characters
					for(int idx=0; ((idx < restrictedStringChars.Length) && (bCharFound == false)); idx++) 
					{
						bCharFound |= (customField.Text.IndexOf(restrictedStringChars[idx]) >= 0);
					}
				}

				// If we found a restricted character then there is a problem.
				if (bCharFound)
				{
					switch(counter)
					{							
						case 1:
							if(custom1_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields1.IsValid = false;

								this.invalidFields1.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_NAME_FIELD_MAY").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;
						case 2:
							if(custom2_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields2.IsValid = false;

								this.invalidFields2.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_NAME_FIELD_MAY").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 3:											
							if(custom3_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields3.IsValid = false;

								this.invalidFields3.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_NAME_FIELD_MAY").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 4:											
							if(custom4_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields4.IsValid = false;

								this.invalidFields4.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_NAME_FIELD_MAY").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 5:											
							if(custom5_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields5.IsValid = false;

								this.invalidFields5.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_NAME_FIELD_MAY").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

					} // END: switch(counter)
				} // END: if (bCharFound)


				// A field cannot be both a filter and enforce uniqueness.
				if(filterField != null && uniqueField != null && filterField.Checked == true && uniqueField.Checked == true)
				{
					switch(counter)
					{							
						case 1:
							if(custom1_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields1.IsValid = false;

								this.invalidFields1.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;
						case 2:
							if(custom2_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields2.IsValid = false;

								this.invalidFields2.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 3:	
							if(custom3_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields3.IsValid = false;

								this.invalidFields3.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 4:	
							if(custom4_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields4.IsValid = false;

								this.invalidFields4.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

						case 5:											
							if(custom5_enable_checkbox.Checked)
							{
								returnFlag = false; 
								bReturnFlag = false;

								this.invalidFields5.IsValid = false;

								this.invalidFields5.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE").Replace("%s", counter.ToString())+ "<br>");
								customField.Enabled = true;
								filterField.Enabled = true;
								uniqueField.Enabled = true;
							}
							break;

					} // END: switch(counter)
				} // END: if(filterField != null && uniqueField != null && filterField.Checked == true && uniqueField.Checked == true)


				// Search all the known custom field names from this point forward in the loop.
				// if they are duplicated, we have encountered an error with the names.
				bool bFoundDuplicate = false;

				// Each name is compared only with the fields that follow it, trimmed and without
				// regard to case. For example, "Asset" in field 2 and " asset" in field 4 flag
				// field 2. The later field is flagged only if it matches a field after it. The
				// search stops at the first match.
				for(int counter2=counter+1; counter2 <= 5; counter2++) 
				{
					// Binding not recommended in asp.net implementation, instead we'll just use the posted
					// values by accessing the form object directly to get the remaining fields and checking
					// to make sure that they are not identical.
					if(bFoundDuplicate)
						break;
			
					// This name must match the posted name of the name text box for that field.
					// The duplicate check reads the raw posted value, not the control, for every
					// field after the current one.
					string strSpecialField = Request.Form["customfield" + counter2 + "_name_textbox"];
			
					// If the request comes back null then set it to an empty string.
					if(strSpecialField == null)
						strSpecialField = "";

					// If the fields contain data and the data in those fields are the same, then
					// must be an error.
					if((filterField != null) && 
						(uniqueField != null) &&
						(customField != null) &&
						(strSpecialField.Trim().Length > 0) && (customField.Text.Trim().Length > 0) && 
						(customField.Text.Trim().ToLower().Equals(strSpecialField.Trim().ToLower()) == true))
					{
						switch(counter)
						{					
							case 1:
								if(custom1_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields1.IsValid = false;

									this.invalidFields1.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE1").Replace("%s", counter.ToString())+ "<br>");
									bFoundDuplicate = true;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								} // END: if(custom1_enable_checkbox.Checked)
								break;
							case 2:
								if(custom2_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields2.IsValid = false;

									this.invalidFields2.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE1").Replace("%s", counter.ToString())+ "<br>");
									bFoundDuplicate = true;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 3:	
								if(custom3_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields3.IsValid = false;

									this.invalidFields3.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE1").Replace("%s", counter.ToString())+ "<br>");
									bFoundDuplicate = true;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 4:	
								if(custom4_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields4.IsValid = false;

									this.invalidFields4.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE1").Replace("%s", counter.ToString())+ "<br>");
									bFoundDuplicate = true;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 5:											
								if(custom5_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields5.IsValid = false;

									this.invalidFields5.ErrorMessage += genErrorText(LangObject.getString(LangID,"SDE_CUSTPROP_PCTCANNOT_HAVE1").Replace("%s", counter.ToString())+ "<br>");
									bFoundDuplicate = true;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

						} // END: switch(counter)
					} // END: if((filterField != null) && ...
				} // END: for(int counter2=counter+1; counter2 <= 5; counter2++) 

				// If the checkbox for uniqueness is checked.
				if(filterField != null && uniqueField != null && customField != null &&
					uniqueField.Checked == true)
				{
					// If there were duplicates found in the database then stop.
					if(bIsDuplicate == true)
					{
						switch(counter)
						{
							case 1:
								if(custom1_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields1.IsValid = false;

									this.invalidFields1.ErrorMessage += strEnforceUniquenessMsg;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;
							case 2:
								if(custom2_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields2.IsValid = false;

									this.invalidFields2.ErrorMessage += strEnforceUniquenessMsg;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 3:	
								if(custom3_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields3.IsValid = false;

									this.invalidFields3.ErrorMessage += strEnforceUniquenessMsg;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 4:	
								if(custom4_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields4.IsValid = false;

									this.invalidFields4.ErrorMessage += strEnforceUniquenessMsg;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;

							case 5:											
								if(custom5_enable_checkbox.Checked)
								{
									returnFlag = false; 
									bReturnFlag = false;

									this.invalidFields5.IsValid = false;

									this.invalidFields5.ErrorMessage += strEnforceUniquenessMsg;
									customField.Enabled = true;
									filterField.Enabled = true;
									uniqueField.Enabled = true;
								}
								break;
						} // END: switch(counter)
					} // END: if(bIsDuplicate == true)
				} // END: if(filterField != null && uniqueField != null && customField != null && 
								
				if (boundBox != null)
				{
					// If there is an invalid field which we detected earlier due to duplicate names or otherwise,
					// then register a pre-render event.
					if(bReturnFlag == false)
						boundBox.PreRender += new EventHandler(this.OnBoundBoxErrorPreRender);
				}

				// This check repeats on every pass of the loop, so the firmware window header gets
				// its error handler registered again each time the window is invalid.
				if (boundBoxContainingInvalidData != null)
				{
					// If there is an invalid field which we detected earlier due to duplicate names or otherwise,
					// then register a pre-render event.
					if(firmwareFlag == false)
						boundBoxContainingInvalidData.PreRender += new EventHandler(this.OnBoundBoxErrorPreRender);
				}

				// Smart navigation is turned off whenever any section failed, so the page that is
				// shown again scrolls normally to the error messages.
				if( ((boundBox != null) && (bReturnFlag == false)) || 
					((boundBoxContainingInvalidData != null) && (firmwareFlag == false)))
				{
					// Disable the classic tab order navigation
					DisableSmartNav();
				}

			} // END: for(int counter=1; counter <= 5; counter++) 

			return returnFlag;

		} // END: validFields
		#endregion

		/// <summary>
		/// OnBoundBoxErrorPreRender
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnBoundBoxErrorPreRender(Object sender, EventArgs e) 
		{
			Gardetra.WidgetsServerControls.BoundBox_Head boundBoxOnPreRender = sender as Gardetra.WidgetsServerControls.BoundBox_Head;

			if(boundBoxOnPreRender != null)
			{
				// This adds a red asterisk to the section header that failed validation, during
				// pre-render so it is added after the header text is set.
				boundBoxOnPreRender.Text += "&nbsp;<span style=\"color: red; font-weight: bold;\">"
					+ "*" + "</span>";
			} // END: if(boundBoxOnPreRender != null)
		}

		#region save_button_click
		/// <summary>
		/// save_button_click
		/// </summary>
		protected void save_button_click(object sender, System.EventArgs e) 
		{
			int i = 0;
			int passLimit = 0;
			int firmwareLimit = 0;
			int MaxNumberOfSpokesPerHub = 0;
			int AuditPolicyDuration = 0;
			double FirmwareFileTransfDenominator = 0D;
			int PwdPolicyDuration = 0;

			// If the form is in a valid state due to posted data and
			// we confirm no hacks on the data, then continue into this if block.
			if (validFields()) 
			{
				if (this._FirmwareUpgradeCheckbox.Checked)
				{
					// Save settings for firmware window by checking the state of the page.
					string strUpgradeStartTime = StartTimeValue;
					string strUpgradeEndTime = EndTimeValue;
					DateTime dtNow = System.DateTime.Now;
					// These times carry today's date. The branches below move them onto the next
					// day where needed, so the stored start is never earlier than the current
					// time.
					DateTime dateTimeStart = DateTime.ParseExact(strUpgradeStartTime, "H:mm", null);
					DateTime dateTimeEnd = DateTime.ParseExact(strUpgradeEndTime, "H:mm", null);

					// Worked example with the clock at 14:00: a window of 22:00 to 02:00 starts
					// later today, and its end is earlier than its start, so the end moves to
					// 02:00 tomorrow. A window of 09:00 to 11:00 has already started today, so
					// both ends move to tomorrow, giving 09:00 to 11:00 tomorrow. A window of
					// 09:00 to 02:00 moves to 09:00 tomorrow and then its end moves one more day,
					// to 02:00 the day after.
					if(dateTimeStart > dtNow) 
					{
						if(dateTimeEnd < dateTimeStart) 
						{
							// Schedule to update overnight
							dateTimeEnd = dateTimeEnd.AddDays(1);
						}
					} 
					else if (dateTimeStart <= dtNow) 
					{
						// Schedule update for tomorrow night and the following day
						// so verify the end time is in between by adding an extra day as 
						// well.
						dateTimeStart = dateTimeStart.AddDays(1);
						dateTimeEnd = dateTimeEnd.AddDays(1);

						if(dateTimeEnd < dateTimeStart) 
						{
							// Schedule to update overnight
							dateTimeEnd = dateTimeEnd.AddDays(1);
						}
					}
			
					GS.gs_FirmwareUpgradeWindowEnabled = true;
					GS.gs_FirmwareUpgradeWindowStartTime = dateTimeStart;
					GS.gs_FirmwareUpgradeWindowEndTime = dateTimeEnd;
				} 
				else 
				{
					GS.gs_FirmwareUpgradeWindowEnabled = false;
				}


				// Save currency symbol
				if(this.GS.CWWPro && SecurityCommon.ValidateRequestData(this._TxtSymbol.Text, SecurityCommon.ObjectDataType.Description)) 
				{
					this.GS.gs_CurrencySymbol = this._TxtSymbol.Text;
				}

				// This call is dependency based and depends upon the 
				// destruction of groups that are using the custom columns that are
				// now being disabled during the saving of the page as we manipulate
				// the fields.
				this.CheckGroupFilterCustomColumnsUsage();


				// Declare the database
				CustomColumnsDB customColumns = new CustomColumnsDB(GS.Dsn);
				
				// Update the custom column names
				LanguageDB rsrcCol = new LanguageDB(GS.Dsn);

				// Update custom column #1
				if(this.custom1_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield1_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_1", this.customfield1_name_textbox.Text.Trim());
				}

				// Update custom column #2
				if(this.custom2_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield2_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_2", this.customfield2_name_textbox.Text.Trim());
				}

				// Update custom column #3
				if(this.custom3_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield3_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_3", this.customfield3_name_textbox.Text.Trim());
				}

				// Update custom column #4
				if(this.custom4_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield4_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_4", this.customfield4_name_textbox.Text.Trim());
				}

				// Update custom column #5
				if(this.custom5_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield5_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_5", this.customfield5_name_textbox.Text.Trim());
				}

				// Set CustomField1(1)
				if(custom1_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(1, 
						customfield1_filter_checkbox.Checked, 
						customfield1_unique_checkbox.Checked, 
						custom1_enable_checkbox.Checked);
				else
				{
					customColumns.disableProperty(1);
				}

				// Set CustomField2(1)
				if(custom2_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(2, 
						customfield2_filter_checkbox.Checked, 
						customfield2_unique_checkbox.Checked, 
						custom2_enable_checkbox.Checked);
				else
					customColumns.disableProperty(2);

				// Set CustomField3(1)
				if(custom3_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(3, 
						customfield3_filter_checkbox.Checked, 
						customfield3_unique_checkbox.Checked, 
						custom3_enable_checkbox.Checked);
				else
					customColumns.disableProperty(3);

				// Set CustomField4(1)
				if(custom4_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(4, 
						customfield4_filter_checkbox.Checked, 
						customfield4_unique_checkbox.Checked, 
						custom4_enable_checkbox.Checked);
				else
					customColumns.disableProperty(4);

				// Set CustomField5(1)
				if(custom5_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(5, 
						customfield5_filter_checkbox.Checked, 
						customfield5_unique_checkbox.Checked, 
						custom5_enable_checkbox.Checked);
				else
					customColumns.disableProperty(5);

				// Get the default icon or the custom icon mapping.
				GS.gs_useDefaultIconMapping = device_default_icon_radio.Checked;
			
				// Choosing the device default mapping resets every icon radio button to its
				// default first, so the masks built next match the default mapping and not the
				// custom choices still on the page.
				if(device_default_icon_radio.Checked == true)
				{ 
					defaultAlertStatus();
				}
			
				// Get and set the masks.
				GS.gs_okMask = setOkMask();
				GS.gs_warningMask = setWarningMask();
				GS.gs_errorMask = setErrorMask();

				// Save the customer view display setting.
				GS.gs_CustomerViewDisplayUnmanaged = this._ChkCustomerViewDisplayUnmanaged.Checked;

				///////////////////////////////////
				// Status order
				string statusOrder = Request.Form["dataStatusOrder"];

				// This is a hack because Aspx 2.0 doesn't allow access to Request.Form['data']
				statusOrder = this.dataStatusOrder.Value;

				// Create a delimited string containing all the statuses in the order the user set it.
				if(statusOrder.Trim().Length == 0)
				{
					// This loop runs only when the hidden field comes back empty, and then the
					// list's current order is used. The comma is added before the validation
					// check, so an item that fails validation leaves an empty entry, which the
					// reading code skips.
					for(i=0; i<StatusList.Items.Count;i++)
					{
						if(i != 0)
							statusOrder+=",";

						if(SecurityCommon.ValidateRequestData(StatusList.Items[i].Value.ToString(), SecurityCommon.ObjectDataType.Description))
							statusOrder += StatusList.Items[i].Value.ToString();
					}
				}

				// Save the status order to the db.
				GS.gs_statusOrder = statusOrder;

				// Save the Clone Phaser Printer value
				Feature.SetFeatureEnabled( Feature.FeatureType.DeviceClone, this.checkClone.Checked, GS);

				// Save the Upgrade Android Checkbox Value
				GS.gs_IsAndroidEnabled = this.checkUpgradeAndroidTablet.Checked;

				// Update the devices since the unmanaged device icon may have changed
				// In the event the customer enabled customer view.
				Device device = new Device(GS);
				// This runs after the masks and the customer view setting are stored, so the
				// device icons are worked out from the new values.
				device.updateDeviceTableIcon();
			
				// Save the device cache value in regards to the details display for the alert status panel.
				if(radioDetailsEvery.Checked == true)
				{
					// Zero means the details are refreshed every time. Any positive value is the
					// cache length in minutes.
					GS.gs_displayDeviceCacheMinutes = 0;
				} //END: if(radioDetailsEvery.Checked == true)
				else
				{
					// Only the values offered in the drop-down are expected here. A value that
					// does not parse leaves the stored minutes unchanged.
					if(SecurityCommon.ValidateRequestData(out i, this.ddlDetailsMinutes.SelectedValue))
						GS.gs_displayDeviceCacheMinutes = i;
				} 

				// Save the group level permissions value.
				GS.gs_GroupLevelPermissions = this._chkGroupLevelPermission.Checked;

				// Create the Number of passwords allowed used to login history.
				if(SecurityCommon.ValidateRequestData(out passLimit, passBox.Text))
					GS.gs_DevicePasswordHistoryCheckLimit = passLimit;

				// Create the Max Equipment Simultaneously Upgraded value.
				if(SecurityCommon.ValidateRequestData(out firmwareLimit, firmwareTextBox.Text))
					GS.gs_FirmwareUpgradeMaxThreads = firmwareLimit;

				// Create the Max Spokes per hub.
				if(SecurityCommon.ValidateRequestData(out MaxNumberOfSpokesPerHub, maxSpokesTextBox.Text))
					GS.gs_MaxNumberOfSpokesPerHub = MaxNumberOfSpokesPerHub;

				// Save the Audit Policy Expiration length; in days or hours
				if(SecurityCommon.ValidateRequestData(out AuditPolicyDuration, this._PolicyDuration.Text))
					GS.gs_configurationPolicyDuration = AuditPolicyDuration;

				// Save the Firmware File Transfer Rate in bytes/second
				if(String.IsNullOrEmpty(_FirmwareFileTransfer.Text)) 
				{
					
					_FirmwareFileTransfer.Text = Convert.ToString(GS.gs_FirmwareFileTransferRate);
					
				}
				// The rate is parsed as a double. Text that fails the check leaves the stored rate
				// unchanged, and no error is shown.
				if(SecurityCommon.ValidateRequestData(out FirmwareFileTransfDenominator, this._FirmwareFileTransfer.Text))
					GS.gs_FirmwareFileTransferRate = (int)FirmwareFileTransfDenominator;

				// Save the Password Management Policy Expiration length; in days
				if(SecurityCommon.ValidateRequestData(out PwdPolicyDuration, this._PswdPolicyDuration.Text))
					GS.gs_PasswordManagementPolicyDuration = PwdPolicyDuration;
				
				// Firmware Assessment
				if (this._FirmwareAssessmentCheckbox.Checked) 
				{
					// Save Firmware Assessment Start Time
					string newEntry = FirmwareAssessmentStartTimeValue;
					DateTime dateNewEntry = DateTime.ParseExact(newEntry, "H:mm", null);
					GS.gs_FirmwareAssessmentStartTime = dateNewEntry;
					GS.gs_FirmwareAssessmentEnabled = true;

					// Modify the schedule event
					BradaVia scheduler = this.getScheduler();
					IntervalEnum prevInterval = IntervalEnum.OnStart;
					long prevRepeatCount = 15;
					DateTime prevNext = DateTime.Now;
					if (scheduler != null)
					{
						// The three ref values are only placeholders that the call overwrites. The
						// new start time is applied only when an event named "FirmwareAssessment"
						// already exists, and this page never creates that event.
						bool bExists = scheduler.GetScheduleForEvent("FirmwareAssessment", ref prevInterval, ref prevRepeatCount, ref prevNext);

						if (bExists)
						{
							// A start time already past today is moved to tomorrow. With the clock
							// at 14:00, a start of 03:00 becomes 03:00 tomorrow, and a start of
							// 18:00 stays at today.
							DateTime dateComparison = dateNewEntry < DateTime.Now ? dateNewEntry.AddDays(1) : dateNewEntry;
							scheduler.SetEventNextScheduledTime("FirmwareAssessment", dateComparison);
						}
					}
				}
				else
				{
					GS.gs_FirmwareAssessmentEnabled = false;
				}

				// Add to the action log that the admininstration group has been modified.
				ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_PREFERENCES_PROPERTIES", "SDE_PREFERENCES_PROPERTIES_SETTINGS", this.getRemoteUserID(), System.DateTime.Now, this.getRemoteUserAddress()); 

				// Send a signal to the frame to indicate that the printers should be cloned
				// Setting this value will cause the frames to refresh and clone the printers.
				Session["ClonePhaserPrinters"] = true;

				// Return to the administration page.
				Response.Redirect(this.Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
			} // END: if (validFields()) 
			else 
			{
				// We need to re-initialize those specific fields again which were enabled.
				// or else the content are unavailable.
				Get_And_Set_Icons();
			}
		} // END: save_button_click
		#endregion

		#region Get_And_Set_Icons
		/// <summary>
		/// This runs after a failed validation. On a postback it copies the current buttons into
		/// the global masks, then sets the buttons again from those masks. The mask values written
		/// here stay in the global settings unless Cancel restores them.
		/// </summary>
		private void Get_And_Set_Icons()
		{
			// If you are doing a post back, set the masks appropriately
			// in case something has changed.
			if(IsPostBack == true)
			{
				// These writes happen before the settings are saved. Cancel relies on the masks
				// captured on the first load to undo them.
				GS.gs_okMask = setOkMask();
				GS.gs_warningMask = setWarningMask();
				GS.gs_errorMask = setErrorMask();
			}

			// Now call those methods.
			getWarningButtons();
			getOkButtons();
			getErrorButtons();
		}
		#endregion

		#region apply_button_click
		/// <summary>
		/// apply_button_click
		/// </summary>
		protected void apply_button_click(object sender, System.EventArgs e) 
		{
			int i = 0;

			// If the form is in a valid state due to posted data and
			// we confirm no hacks on the data, then continue into this if block.
			if (validFields()) 
			{

				if (this._FirmwareUpgradeCheckbox.Checked)
				{
					// Save settings for firmware window by checking the state of the page.
					string strUpgradeStartTime = StartTimeValue;
					string strUpgradeEndTime = EndTimeValue;
					DateTime dtNow = System.DateTime.Now;
					DateTime dateTimeStart = DateTime.ParseExact(strUpgradeStartTime, "H:mm", null);
					DateTime dateTimeEnd = DateTime.ParseExact(strUpgradeEndTime, "H:mm", null); 

					// This uses the same roll-forward rule as the Save button. With the clock at
					// 14:00, 22:00 to 02:00 becomes today 22:00 to tomorrow 02:00, and 09:00 to
					// 11:00 becomes tomorrow 09:00 to 11:00. Keep the two copies identical, or
					// Save and Apply will store different windows for the same input.
					if(dateTimeStart > dtNow) 
					{
						if(dateTimeEnd < dateTimeStart) 
						{
							// Schedule to update overnight
							dateTimeEnd = dateTimeEnd.AddDays(1);
						}
					} 
					else if (dateTimeStart <= dtNow) 
					{
						// Schedule update for tomorrow night and the following day
						// so verify the end time is in between by adding an extra day as 
						// well.
						dateTimeStart = dateTimeStart.AddDays(1);
						dateTimeEnd = dateTimeEnd.AddDays(1);

						if(dateTimeEnd < dateTimeStart) 
						{
							// Schedule to update overnight
							dateTimeEnd = dateTimeEnd.AddDays(1);
						}
					}

					GS.gs_FirmwareUpgradeWindowEnabled = true;
					GS.gs_FirmwareUpgradeWindowStartTime = dateTimeStart;
					GS.gs_FirmwareUpgradeWindowEndTime = dateTimeEnd;
				}
				else 
				{
					GS.gs_FirmwareUpgradeWindowEnabled = false;
				}


				// Save currency symbol
				if(this.GS.CWWPro && SecurityCommon.ValidateRequestData(this._TxtSymbol.Text, SecurityCommon.ObjectDataType.Description)) 
				{
					this.GS.gs_CurrencySymbol = this._TxtSymbol.Text;
				}

				// This call is dependency based and depends upon the 
				// destruction of groups that are using the custom columns that are
				// now being disabled during the saving of the page as we manipulate
				// the fields.
				this.CheckGroupFilterCustomColumnsUsage();
			
				// Declare the database
				CustomColumnsDB customColumns = new CustomColumnsDB(GS.Dsn);
				
				// Update the custom column names
				LanguageDB rsrcCol = new LanguageDB(GS.Dsn);

				// Update custom column #1
				if(this.custom1_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield1_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_1", this.customfield1_name_textbox.Text.Trim());
				}

				// Update custom column #2
				if(this.custom2_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield2_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_2", this.customfield2_name_textbox.Text.Trim());
				}

				// Update custom column #3
				if(this.custom3_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield3_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_3", this.customfield3_name_textbox.Text.Trim());
				}

				// Update custom column #4
				if(this.custom4_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield4_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_4", this.customfield4_name_textbox.Text.Trim());
				}

				// Update custom column #5
				if(this.custom5_enable_checkbox.Checked == true && SecurityCommon.ValidateRequestData(this.customfield5_name_textbox.Text.Trim(), SecurityCommon.ObjectDataType.Description))
				{
					rsrcCol.setStringID("SDE_CUSTPROP_5", this.customfield5_name_textbox.Text.Trim());
				}

				// Set CustomField1(1)
				if(custom1_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(1, 
						customfield1_filter_checkbox.Checked, 
						customfield1_unique_checkbox.Checked, 
						custom1_enable_checkbox.Checked);
				else
				{
					customColumns.disableProperty(1);
				}

				// Set CustomField2(1)
				if(custom2_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(2, 
						customfield2_filter_checkbox.Checked, 
						customfield2_unique_checkbox.Checked, 
						custom2_enable_checkbox.Checked);
				else
					customColumns.disableProperty(2);

				// Set CustomField3(1)
				if(custom3_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(3, 
						customfield3_filter_checkbox.Checked, 
						customfield3_unique_checkbox.Checked, 
						custom3_enable_checkbox.Checked);
				else
					customColumns.disableProperty(3);

				// Set CustomField4(1)
				if(custom4_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(4, 
						customfield4_filter_checkbox.Checked, 
						customfield4_unique_checkbox.Checked, 
						custom4_enable_checkbox.Checked);
				else
					customColumns.disableProperty(4);

				// Set CustomField5(1)
				if(custom5_enable_checkbox.Checked == true)
					customColumns.setCustomColMetaData(5, 
						customfield5_filter_checkbox.Checked, 
						customfield5_unique_checkbox.Checked, 
						custom5_enable_checkbox.Checked);
				else
					customColumns.disableProperty(5);

				// Get the default icon or the custom icon mapping.
				GS.gs_useDefaultIconMapping = device_default_icon_radio.Checked;
			
				// This resets the buttons to the defaults before the masks are built, as in Save.
				if(device_default_icon_radio.Checked == true)
				{ 
					defaultAlertStatus();
				}
			
				// Get and set the masks.
				GS.gs_okMask = setOkMask();
				GS.gs_warningMask = setWarningMask();
				GS.gs_errorMask = setErrorMask();

				// Save the customer view display setting.
				GS.gs_CustomerViewDisplayUnmanaged = this._ChkCustomerViewDisplayUnmanaged.Checked;

				///////////////////////////////////
				// Status order
				string statusOrder = Request.Form["dataStatusOrder"];

				// ASP.NET 2.0 does not return this value through Request.Form,
				// so it is read from the hidden field instead.
				statusOrder = this.dataStatusOrder.Value;

				// Create a delimited string containing all the statuses in the order the user set it.
				if(statusOrder.Trim().Length == 0)
				{
					for(i=0; i<StatusList.Items.Count;i++)
					{
						if(i != 0)
							statusOrder+=",";

						if(SecurityCommon.ValidateRequestData(StatusList.Items[i].Value.ToString(), SecurityCommon.ObjectDataType.Description))
							statusOrder += StatusList.Items[i].Value.ToString();
					}
				}

				// Save the status order to the db.
				GS.gs_statusOrder = statusOrder;

				Feature.SetFeatureEnabled( Feature.FeatureType.DeviceClone, this.checkClone.Checked, GS);

				// Save the Upgrade Android Checkbox Value
				GS.gs_IsAndroidEnabled = this.checkUpgradeAndroidTablet.Checked;

				// Update the devices since the unmanaged device icon may have changed
				// In the event the customer enabled customer view.
				Device device = new Device(GS);
				device.updateDeviceTableIcon();
			
				// Save the device cache value in regards to the details display for the alert status panel.
				if(this.radioDetailsEvery.Checked == true)
				{
					GS.gs_displayDeviceCacheMinutes = 0;
				} //END: if(radioDetailsEvery.Checked == true)
				else
				{
					if(SecurityCommon.ValidateRequestData(out i, this.ddlDetailsMinutes.SelectedValue))
						GS.gs_displayDeviceCacheMinutes = i;
				} 
	
				// Save the group level permissions value.
				GS.gs_GroupLevelPermissions = this._chkGroupLevelPermission.Checked;

				//Implement the set commands
				int passLimit = 0;
				int firmwareLimit = 0;
				int MaxNumberOfSpokesPerHub = 0;
				int AuditPolicyDuration = 0;
				double FirmwareFileTransfDenominator = 0;
				int PwdPolicyDuration = 0;

				// Create the Number of passwords allowed used to login history.
				if(SecurityCommon.ValidateRequestData(out passLimit, this.passBox.Text))
					GS.gs_DevicePasswordHistoryCheckLimit = passLimit;

				// Create the Max Equipment Simultaneously Upgraded value.
				if(SecurityCommon.ValidateRequestData(out firmwareLimit, this.firmwareTextBox.Text))
					GS.gs_FirmwareUpgradeMaxThreads = firmwareLimit;

				// Create the Max Spokes per hub.
				if(SecurityCommon.ValidateRequestData(out MaxNumberOfSpokesPerHub, this.maxSpokesTextBox.Text))
					GS.gs_MaxNumberOfSpokesPerHub = MaxNumberOfSpokesPerHub;

				// Save the Audit Policy Expiration length; in days or hours
				if(SecurityCommon.ValidateRequestData(out AuditPolicyDuration, this._PolicyDuration.Text))
					GS.gs_configurationPolicyDuration = AuditPolicyDuration;

				// Save the Firmware File Transfer Rate in bytes/second
				if(SecurityCommon.ValidateRequestData(out FirmwareFileTransfDenominator, this._FirmwareFileTransfer.Text))
					GS.gs_FirmwareFileTransferRate = (int)FirmwareFileTransfDenominator;

				// Save the Password Management Policy Expiration length; in days
				if(SecurityCommon.ValidateRequestData(out PwdPolicyDuration, this._PswdPolicyDuration.Text))
					GS.gs_PasswordManagementPolicyDuration = PwdPolicyDuration;

				// Firmware Assessment
				if (this._FirmwareAssessmentCheckbox.Checked) 
				{
					// Save Firmware Assessment Start Time
					string newEntry = FirmwareAssessmentStartTimeValue;
					DateTime dateNewEntry = DateTime.ParseExact(newEntry, "H:mm", null);
					GS.gs_FirmwareAssessmentStartTime = dateNewEntry;
					GS.gs_FirmwareAssessmentEnabled = true;

					// Modify the schedule event
					BradaVia scheduler = this.getScheduler();
					IntervalEnum prevInterval = IntervalEnum.OnStart;
					long prevRepeatCount = 15;
					DateTime prevNext = DateTime.Now;
					if (scheduler != null)
					{
						// The next run is moved only when the "FirmwareAssessment" event already
						// exists. With no scheduler, only the stored start time and the enabled
						// flag change.
						bool bExists = scheduler.GetScheduleForEvent("FirmwareAssessment", ref prevInterval, ref prevRepeatCount, ref prevNext);

						if (bExists)
						{
							// This uses the same rule as the Save button. A past time such as
							// 03:00 at 14:00 becomes tomorrow at 03:00, so the next run is never
							// scheduled in the past.
							DateTime dateComparison = dateNewEntry < DateTime.Now ? dateNewEntry.AddDays(1) : dateNewEntry;
							scheduler.SetEventNextScheduledTime("FirmwareAssessment", dateComparison);
						}
					}
				}
				else
				{
					GS.gs_FirmwareAssessmentEnabled = false;
				}

				// Add to the action log that the admininstration group has been modified.
				ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_PREFERENCES_PROPERTIES", "SDE_PREFERENCES_PROPERTIES_SETTINGS", this.getRemoteUserID(), System.DateTime.Now, this.getRemoteUserAddress()); 

				// The settings have been applied, so set the saveValue flag.
				saveValue.Value="Y";

				// Since we are inside a frame container, and this page has already been loaded
				// make sure the administration frame is updated to reload the devices.
				this.LoadMasterPage(this.Page.ResolveUrl("~/Administration/Advanced/customFieldsConfig.aspx"));
			} // END: if (validFields()) 
			else 
			{
				// We need to re-initialize those specific fields again which were enabled.
				// or else the content are unavailable.
				Get_And_Set_Icons();
			}
		} // END: apply_button_click
		#endregion

		#region CheckGroupFilterCustomColumnsUsage
		/// <summary>
		/// Check if the Custom Columns that are enabled are enabled in the query language.  If one is not
		/// enabled, then delete all group filters that use those columns and also regress all QL filters 
		/// in those devices that use those filters.
		/// </summary>
		private void CheckGroupFilterCustomColumnsUsage()
		{
			// Index 0 holds field 1, and so on. The database calls below pass i+1 to convert back
			// to the field number.
			bool[] CustomColumnsEnableFlags = new bool[5];
		
			// the currently posted state from the form is retrieved for testing and evaluation.
			CustomColumnsEnableFlags[0] = this.custom1_enable_checkbox.Checked;
			CustomColumnsEnableFlags[1] = this.custom2_enable_checkbox.Checked;
			CustomColumnsEnableFlags[2] = this.custom3_enable_checkbox.Checked;
			CustomColumnsEnableFlags[3] = this.custom4_enable_checkbox.Checked;
			CustomColumnsEnableFlags[4] = this.custom5_enable_checkbox.Checked;

			// Declare the database
			GroupFilterDB groupFilterDBUpdate = new GroupFilterDB(GS.Dsn);
			GroupDB groupDBUpdate = new GroupDB(GS.Dsn);
			int iGroupID;

			// Get the group filter utility so query language generation can be performed
			groupFilterUtil gfUtil = new groupFilterUtil(GS, LangObject, LangID);
			string strGroupFilter = "";

			// Intermediary structure holding the group filter rows of a group
			// for the generation of its filter expression.
			System.Data.DataTable groupFilterTmpTable = null;
		
			// Iterate through the colums that have been disabled. They are obtained from the state
			// of the form for evaluation purposes.
			for(int i = 0; i < 5; i++) 
			{
				// Only disabled columns are processed. Enabled columns leave their group filters
				// untouched.
				if(CustomColumnsEnableFlags[i] == false) 
				{
					// Query the database 
					System.Data.IDataReader sReader = groupFilterDBUpdate.getGroupsUtilizingCustomColumns(i+1);
				
					// The sReader holds the groups whose filters use this column.
					try 
					{
						// For each group, the rows for this column are deleted first. The
						// remaining filter rows are then read back and the group's expression
						// rebuilt. A group with no rows left gets an empty expression.
						while (sReader != null && sReader.Read()) 
						{
							// We found a column so delete all information about it from the database.
							iGroupID = getDBInt32(sReader, "gf_groupID");

							// Delete the group filter associated with that column
							groupFilterDBUpdate.deleteCustomColumnRowsByGroupID(iGroupID, i+1);

							// Create the group filter utility.  It is used for query language translation purposes.
							groupFilterTmpTable = null;
						
							// as much as possible want to use datatables
							// create a temporary table for table data (using most of the columns of the device table)									
							groupFilterTmpTable = new System.Data.DataTable("groupFilterTmpTable");															
							if (groupFilterTmpTable == null)
							{
								// break out of the larger loop
								return;
							}
															
							// Fill the temporary table with the remaining group filter rows
							gfUtil.CreateGroupFilterTmp(iGroupID, ref groupFilterTmpTable);
							
							// When no rows remain, the group's filter expression is set to an
							// empty string instead of being generated from an empty table.
							if (groupFilterTmpTable.Rows.Count == 0)
							{
								groupDBUpdate.setFilterInExpressionByID(iGroupID,"");
							}
							else
							{
								// Generate a SQL to string using the generic algorithm we have
								// built for region properties.
								strGroupFilter = gfUtil.GenerateSQLFilterExpression(groupFilterTmpTable);

								// Update that filter.
								groupDBUpdate.setFilterInExpressionByID(iGroupID, strGroupFilter);
							}
							groupFilterTmpTable = null;
						} // END: while (sReader != null && sReader.Read()) 
					} // END: try
					catch(Exception)
					{ 
						// Errors while updating the group filters are ignored.
					} 
					finally 
					{ 
						// Since the sReader object implemented IDisposable, make sure we clean up the object.
						if(sReader != null) 
						{
							sReader.Dispose();					
						}				
					} // END: finally
				} // END: if(!CustomColumnsEnableFlags[i]) 
			} // END: for(int i = 0; i < 5; i++) 
		} // END: CheckGroupFilterCustomColumnsUsage
		#endregion
	} // END: CLASS DEFINITION customFieldsConfig
} // END: namespace Obrefen.CWW
