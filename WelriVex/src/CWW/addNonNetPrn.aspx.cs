using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using UsageCounterType = Obrefen.CWW.uc_UsageStatistics.UsageCounterType;

namespace Obrefen.CWW
{
	/// <summary>
	/// Page for entering a printer that is not discovered on the network: validates the model,
	/// rated speeds and usage counters against the colour and two-sided boxes, saves the device,
	/// logs the action and sends the user on to group assignment.
	/// </summary>
	public class addNonNetPrn : CWWBasePage
	{
		protected MasterPageDevices MasterPage;

		protected System.Web.UI.WebControls.TableRow printerDesc;
		protected System.Web.UI.WebControls.TextBox description_text;
		protected System.Web.UI.WebControls.CustomValidator descValidator;

		protected System.Web.UI.WebControls.TableRow printerSysName;
		protected System.Web.UI.WebControls.TextBox system_name_text;

		protected System.Web.UI.WebControls.TableRow customerAssetNumberRow;
		protected System.Web.UI.WebControls.TextBox customer_asset_number_text;

		protected System.Web.UI.WebControls.TableRow obrefenAssetNumberRow;
		protected System.Web.UI.WebControls.TextBox obrefen_asset_number_text;

		protected System.Web.UI.WebControls.TableRow printerLocation;
		protected System.Web.UI.WebControls.TextBox location_text;

		protected System.Web.UI.WebControls.TableRow printerSysContact;
		protected System.Web.UI.WebControls.TextBox system_contact_text;

		protected System.Web.UI.WebControls.TableRow printerManf;
		protected System.Web.UI.WebControls.TextBox manufacturer_text;

		protected System.Web.UI.WebControls.TableRow printerFirmware;
		protected System.Web.UI.WebControls.TextBox firmware_text;

		protected System.Web.UI.WebControls.TableRow printerSerialNum;
		protected System.Web.UI.WebControls.TextBox serial_number_text;

		protected System.Web.UI.WebControls.TableRow printerColor;
		protected System.Web.UI.WebControls.CheckBox color_capable_checkbox;
		protected System.Web.UI.WebControls.CheckBox isNonNet;
		protected System.Web.UI.WebControls.CheckBox isUnsupported;
		protected System.Web.UI.WebControls.CustomValidator colorCapableValidator;

		protected System.Web.UI.WebControls.TableRow printerDuplex;
		protected System.Web.UI.WebControls.CheckBox duplex_capable_checkbox;
		protected System.Web.UI.WebControls.CustomValidator duplexCapableValidator;

		protected System.Web.UI.WebControls.TableRow ratedPPM;
		protected System.Web.UI.WebControls.TextBox ratedPPM_text;
		protected System.Web.UI.WebControls.CustomValidator ratedPPMValidator;

		protected System.Web.UI.WebControls.TableRow colorRatedPPM;
		protected System.Web.UI.WebControls.TextBox colorRatedPPM_text;
		protected System.Web.UI.WebControls.CustomValidator colorRatedPPMValidator;

		protected Devices_ConfigSets_Default_CapabilityCtrl CapabilityCtrl1;
		protected uc_UsageStatistics uc_UsageStatistics1;
		protected Devices_ConfigSets_Asset_CustomPropsCtrl CustomPropsCtrl1;

		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;



		public addNonNetPrn()
		{
			// Page_Init is wired here from the constructor, so InitializeComponent runs during the
			// Init phase.
			Page.Init += new System.EventHandler(Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if (CWWPro)
			{
				// The Obrefen asset number row is shown only when CWWPro is set; otherwise the
				// field is posted back empty and saved as such.
				obrefenAssetNumberRow.Visible = true;
			}

			if(!this.IsPostBack)
			{
				// Binding only on first load keeps postbacks from overwriting what the user typed.
				this.DataBind();
			}
		
			SetFocusJS(description_text);
		}

		protected void cancel_button_Click(object sender, System.EventArgs e)
		{
			//kicking back to Printers > Organize
			Response.Redirect( this.Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx"), true);
		}

		/// <summary>
		/// Each check sets its own validator and the save runs only when Page.IsValid, so a single
		/// failed check blocks the insert while every other error is still reported.
		/// </summary>
		protected void save_button_Click(object sender, System.EventArgs e)
		{

			#region Verify overall model and usage statistics counter

			// Zero is the saved value whenever a speed field is left blank, as well as the
			// starting value when parsing fails.
			int nRatedPPM=0, nRatedColorPPM = 0;

			if(description_text.Text.Trim().Length == 0 )
			{
				this.descValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID, "SDE_PRINTER_MODEL_REQUIRED"), IconType.Error);					this.descValidator.IsValid = false;	
			}

			// call the custom verification methods on the user control
			uc_UsageStatistics1.Validate();
			
			// verification of Black Rated PPM
			if (ratedPPM_text.Text.Trim().Length>0)
			{
				try 
				{
					// Non-numeric or out-of-range text throws here; the catch leaves nRatedPPM at
					// 0 and flags the validator, which also skips the negative check below.
					nRatedPPM = Convert.ToInt32( ratedPPM_text.Text.Trim() );
				}
				catch
				{
					this.ratedPPMValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_BLACK_WHITE_RATED"), IconType.Error);					this.ratedPPMValidator.IsValid = false;
				}
			}
			// range check
			if (this.ratedPPMValidator.IsValid)
			{
				// Zero is accepted; only negative speeds are rejected.
				if (nRatedPPM < 0)
				{
					this.ratedPPMValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_RATED_PPM_MUST1"), IconType.Error);					this.ratedPPMValidator.IsValid = false;
				}
			}
			
			// verification of Color Rated PPM
			if (colorRatedPPM_text.Text.Trim().Length>0)
			{
				try 
				{
					// Same parse rule as the black speed: a failure leaves 0 and marks this
					// validator invalid.
					nRatedColorPPM = Convert.ToInt32( colorRatedPPM_text.Text.Trim() );
				}
				catch
				{
					this.colorRatedPPMValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_COLOR_RATED_PPM1"), IconType.Error);					this.colorRatedPPMValidator.IsValid = false;
				}
			}
			// range check
			if (this.colorRatedPPMValidator.IsValid)
			{
				if (nRatedColorPPM < 0)
				{
					this.colorRatedPPMValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_RATED_PPM_MUST1"), IconType.Error);					this.colorRatedPPMValidator.IsValid = false;
				}
			}

			// verify color capable counters
			if (!this.color_capable_checkbox.Checked)
			{
				// A printer not marked colour capable may not report any of these counters above
				// zero; any one of them fails the check.
				if (this.uc_UsageStatistics1.GetCounter(UsageCounterType.litho) > 0 ||
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.impressions_lef) > 0 ||
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.specialpages) > 0 ||
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.six_color) > 0 
					)
				{
					this.colorCapableValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_COLOR_BLACK_COUNTS"), IconType.Error);
					this.colorCapableValidator.IsValid = false;
				}
			}

			// verify duplex capable counters
			if (!this.duplex_capable_checkbox.Checked)
			{
				// A printer not marked two-sided may not report special or duplex sheet counts
				// above zero.
				if (this.uc_UsageStatistics1.GetCounter(UsageCounterType.special) > 0 ||
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.duplex_sheets) > 0 
					)
				{
					this.duplexCapableValidator.ErrorMessage = genErrorText(LangObject.getString(this.LangID,"SDE_2_SIDED_COUNTS"), IconType.Error);
					this.duplexCapableValidator.IsValid = false;
				}
			}
			#endregion
			
			// success so far, then insert to database
			if (this.Page.IsValid)
			{
				// Read before the manufacturer lookup; finishing options are passed as their
				// integer value.
				int iFinishingOptions = (int)this.CapabilityCtrl1.FinishingOptions;
				#region Insert manufacturer record
				ManufacturerDB mdb = new ManufacturerDB(GS.Dsn);
				bool bResult = false;
				int nManf_ID = 0;
				string strManufacturer = manufacturer_text.Text.Trim();
				// check if manufacturer exists
				nManf_ID = mdb.getManufacturerID(strManufacturer, ref bResult);
				// if not exist, then create new one
				if (bResult == false)
				{
					nManf_ID = mdb.addManufacturer(strManufacturer);
				}
				#endregion
				// insert device record

				string strLocation = (this.location_text.Text.Length==0) ? null : location_text.Text;

				//#6173
				string strCustomerAssetNumber = this.customer_asset_number_text.Text;
				string strObrefenAssetNumber = this.obrefen_asset_number_text.Text;

				// SM3 duplex ratio - calculated to save saving raw counters
				Int64 liDuplexRatio = 0;
				// The ratio is percent of duplex sheets over total impressions, using integer
				// division, e.g. 250 sheets over 1000 impressions gives 25. It stays 0 when either
				// counter is zero, which also avoids dividing by zero.
				Int64 liTotalImpressions = this.uc_UsageStatistics1.GetCounter(UsageCounterType.impressions);
				Int64 liTotalSheets = this.uc_UsageStatistics1.GetCounter(UsageCounterType.duplex_sheets);
				if(liTotalImpressions > 0 && liTotalSheets > 0)
				{
					liDuplexRatio = (liTotalSheets * 100) / liTotalImpressions;
				}

				
				Device device = new Device(this.GS);
				// The arguments are positional and must match addNonNetDevice's parameter order
				// exactly; the counter list is grouped by SM2, SM3 and SMT2.5 as the comments
				// mark.
				int nPrinterID = device.addNonNetDevice(
					this.system_name_text.Text,
					strLocation,
					this.system_contact_text.Text,
					this.description_text.Text,
					nManf_ID,
					this.firmware_text.Text,
					this.serial_number_text.Text,
					String.Empty,
					Convert.ToInt32(this.color_capable_checkbox.Checked),
					Convert.ToInt32(this.duplex_capable_checkbox.Checked),
					iFinishingOptions,
					nRatedPPM,
					nRatedColorPPM,
					this.uc_UsageStatistics1.TargetVolume,
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.impressions), this.uc_UsageStatistics1.GetCounter(UsageCounterType.pcmimpressions), this.uc_UsageStatistics1.GetCounter(UsageCounterType.totalcolorimpressions), this.uc_UsageStatistics1.GetCounter(UsageCounterType.oem),
					this.CustomPropsCtrl1.SmartConfigSet.SmartAsset.CustomProperties.CustomProp1Value, this.CustomPropsCtrl1.SmartConfigSet.SmartAsset.CustomProperties.CustomProp2Value, this.CustomPropsCtrl1.SmartConfigSet.SmartAsset.CustomProperties.CustomProp3Value, this.CustomPropsCtrl1.SmartConfigSet.SmartAsset.CustomProperties.CustomProp4Value, this.CustomPropsCtrl1.SmartConfigSet.SmartAsset.CustomProperties.CustomProp5Value,
					strCustomerAssetNumber,
					strObrefenAssetNumber, 
					// SM2 counters
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.scanned),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.faxed),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.copies),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.printed),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.duplex_sheets),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.specialpages),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.litho),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.special),
					/** SM3 counters */ liDuplexRatio,
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.highlightcolor),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.fullcolor),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.six_color),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.SpoiltSheets),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.impressions_lef),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.pcmimpressions_lef),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.monocolorimpressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.largeface_monocolor_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.monohighlightcolorimpressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.largeface_monocolor_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.monohighlightcolorimpressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.fullcolorimpressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.sixcolorimpressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.sixcolorlargeformatimpressions),
					//SMT2.5
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.laser_printer_total_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.laser_printer_color_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.laser_printer_black_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.laser_printer_black_impressions),
					this.uc_UsageStatistics1.GetCounter(UsageCounterType.largeformat_impressions));
				GroupDB gdb = new GroupDB(GS.Dsn);

				string strRedirectUrl = "";

				#region Redirect back to referer
				// The device page URL is encoded so its own query string survives as a single
				// doneCancelUrl value.
				string strRef = Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + nPrinterID.ToString());
				// groupID=-1 and originalReference=addNonNetPrn tell the group page that this is a
				// newly added printer, and txtPrinterIDList carries only the new ID.
				strRedirectUrl = this.Page.ResolveUrl(string.Format("~/Devices/Printers/copyToGroups.aspx?groupID=-1&originalReference=addNonNetPrn&doneCancelUrl={0}&txtPrinterIDList={1}", strRef, nPrinterID.ToString()));
				#endregion
				
				#region PDM audit logging
				ArrayList extra = new ArrayList();
				// The log entry is written after the insert and before the redirect, with no extra
				// values.
				ActionLog.addActionLog(this.GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_1_NON_NETWORK", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress(), extra.ToArray(typeof(string)) as string[]);
				#endregion

				// Passing true ends the response, so nothing after the redirect runs.
				Response.Redirect(strRedirectUrl, true);
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
	

		
		}
		#endregion

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
	}
}
