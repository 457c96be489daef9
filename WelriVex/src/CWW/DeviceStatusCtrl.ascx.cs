/*
 * Fills a device status panel from the device record held by SmartConfigSet: overall and supplies
 * status text, the status icon, communication timestamps and uptime, the fax and scanner rows,
 * trap settings and a managed flag. OnInit sets IgnoreCommunicationError before the base
 * initialisation runs. OnPreRender calls the base first and then writes every label from
 * SmartConfigSet and the shared language object. Rows and separators are hidden when their data
 * does not apply, and the private GetStatusAge wraps the base age text so that an empty age reads
 * as zero seconds.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.Logging;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for Devices_DisplayDevice_Device_Status_DeviceStatusCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_Status_DeviceStatusCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblGeneralStatus;
		protected System.Web.UI.WebControls.Label _LblStatusIcon;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPrinterStatus;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator _SepGeneralStatus;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSupplies;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSuppliesStatus;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPrinterStatusAge;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPrinterStatusDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblLastPrinterStatusAttempt;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblMachineUpTime;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator2;
		protected System.Web.UI.HtmlControls.HtmlTableRow _RowFax;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected System.Web.UI.WebControls.Label _LblFaxStatusIcon;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblFaxStatus;
		protected System.Web.UI.HtmlControls.HtmlTableRow _RowScanner;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected System.Web.UI.WebControls.Label _LblSannerStatusIcon;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblScannerStatus;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator _SepScannerFax;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblTrapsSupported;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblTrapsEnabled;
		protected Obrefen.Gardetra.WidgetsServerControls.Seperator _TrapsSep;
		protected System.Web.UI.HtmlControls.HtmlTable _MiscTable;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblManaged;

		protected override void OnInit(EventArgs e)
		{
            // Assigned before base.OnInit is called, so the value is already set for anything the
            // base initialisation does with it.
            IgnoreCommunicationError = true;
            		
			base.OnInit(e);
		}


		protected override void OnPreRender(EventArgs e)
		{
			// The base pre-render runs first, so the labels written below are the values that get
			// rendered.
			base.OnPreRender (e);
			// Raw numeric device fields are cast to the enums that the status-text helpers expect.
			PrinterStatusIDType statusID = (PrinterStatusIDType)SmartConfigSet.Device.p_statusID;
			PrinterType devType = (PrinterType)SmartConfigSet.Device.p_type;
			// The trimmed icon name becomes an app-relative GIF path, so p_icon "ok  " gives
			// ~/images/ok.gif resolved against the application root; the fax and scanner icons
			// follow the same pattern.
			this._LblStatusIcon.Text = "<img src=\"" + Page.ResolveUrl("~/images/" + SmartConfigSet.Device.p_icon.Trim() + ".gif") + "\" width=\"16\" height\"16\">";
			_LblPrinterStatus.Text = Obrefen.CWW.CWWLib.errorCode.genStatus(devType, statusID, LangObject, LangID, GS);
			
			// Only the supplies part of the extended mask is filled, from Device2;
			// genExtendedWarnings gets the same type and status that produced the general status
			// text.
			Obrefen.CWW.CWWLib.ExtendedStatusMasks mask = new Obrefen.CWW.CWWLib.ExtendedStatusMasks();
			mask.SuppliesMask = (Obrefen.CWW.CWWLib.ExtendedSuppliesStatus)SmartConfigSet.Device2.p2_suppliesStatusMask;
			this._LblSuppliesStatus.Text = Obrefen.CWW.CWWLib.errorCode.genExtendedWarnings(devType, statusID, mask, LangObject, LangID, GS);

			// Computers and protocol devices skip the age, date, attempt and uptime labels, which
			// then keep whatever text the markup gives them.
			if(devType != PrinterType.Computer && devType != PrinterType.ProtocolDevice)
			{
				// Goes through the local wrapper so a blank age still shows "0" plus the seconds
				// text, whereas uptime below calls the base method directly and can stay empty.
				this._LblPrinterStatusAge.Text = GetStatusAge(SmartConfigSet.Device.p_lastComm);
				// {0:G} prints the timestamp as a short date plus long time in the current
				// culture.
				this._LblPrinterStatusDate.Text = string.Format("{0:G}",SmartConfigSet.Device.p_lastComm);
				_LblLastPrinterStatusAttempt.Text = string.Format("{0:G}", SmartConfigSet.Device.p_lastCommAttempt);
				_LblMachineUpTime.Text = base.getStatusAge(SmartConfigSet.Device.p_sysUpTime);
			}


			// Only a value of exactly 1 counts as installed; any other value hides the whole fax
			// row.
			if (SmartConfigSet.Device.p_faxInstalled == 1)
			{
				this._LblFaxStatusIcon.Text = "<img src=\"" + Page.ResolveUrl("~/images/" + SmartConfigSet.Device.p_faxIcon.Trim() + ".gif") + "\" width=\"16\" height\"16\">";
				_LblFaxStatus.Text = LangObject.getString(LangID, SmartConfigSet.Device.p_faxStatusStringID);
			}
			else
				_RowFax.Visible = false;

			if (SmartConfigSet.Device.p_scanInstalled == 1)
			{
				this._LblSannerStatusIcon.Text = "<img src=\"" + Page.ResolveUrl("~/images/" + SmartConfigSet.Device.p_scannerIcon.Trim() + ".gif") + "\" width=\"16\" height\"16\">";
				_LblScannerStatus.Text = LangObject.getString(LangID, SmartConfigSet.Device.p_scannerStatusStringID);
			}
			else
				_RowScanner.Visible = false;
			// The separator under the two rows shows only when at least one of them is still
			// visible, so it must follow both branches above.
			this._SepScannerFax.Visible = _RowFax.Visible || _RowScanner.Visible;

			// Traps-capable is shown as a three-state value, while traps-installed uses its own
			// wording helper.
			this._LblTrapsSupported.Text = Obrefen.CWW.CWWLib.Common.getStringForTriState(SmartConfigSet.Device.p_trapsCapable, LangObject, LangID);
			this._LblTrapsEnabled.Text = Obrefen.CWW.CWWLib.Common.getStringForTrapsEnabled(SmartConfigSet.Device.p_trapsInstalled, LangObject, LangID);

			// The managed label is filled only in the Pro edition; otherwise the table holding it
			// and the traps separator are hidden.
			if(CWWPro) this._LblManaged.Text = Obrefen.CWW.CWWLib.Common.getStringForBool(LangObject, LangID, SmartConfigSet.Device.p_managed);
			this._MiscTable.Visible = CWWPro ;
			this._TrapsSep.Visible = CWWPro ;
		}

		/// <summary>
		/// Returns the base age text for a date, replacing a null or empty result with "0 "
		/// followed by the localised SDE_SECONDS string.
		/// </summary>
		private string GetStatusAge(System.DateTime statusDateTime)
		{
			string strStatusAge = base.getStatusAge(statusDateTime);

			if (strStatusAge == null || strStatusAge.Length <= 0)
			{
				strStatusAge = "0 " + getString("SDE_SECONDS");
			}

			return strStatusAge;
		}
	}
}
