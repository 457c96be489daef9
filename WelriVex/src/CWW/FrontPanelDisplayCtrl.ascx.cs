/*
 * Shows a device's front panel either as a text console or as an image, together with the
 * console-lock setting and the console language dropdown, all taken from SmartConfigSet. OnInit
 * sets the console table's background image. OnPreRender builds the foot note with an edit link
 * and chooses text or image mode from IsConsoleImageSupported. It then fills the lock and language
 * items and calls the base pre-render last, after every item is set.
 */
using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for Devices_DisplayDevice_Device_Status_FrontPanelDisplayCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_Status_FrontPanelDisplayCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFrontPanel;
		protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtConsole;
		protected System.Web.UI.WebControls.Image _ImgConsolePicture;
		protected System.Web.UI.WebControls.Table _ConsoleTable;
		protected System.Web.UI.WebControls.TableCell _ConsoleCell;
		protected System.Web.UI.WebControls.Repeater _ConsoleRepeater;
		protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdConsoleLocked;
		protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdConsoleLanguage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteLang;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			_ConsoleTable.BackImageUrl = Page.ResolveUrl("~/images/bgLimeGreen.gif");
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Links to the device edit page on tab 1 with a return URL back to the display page;
			// the printer ID appended next lands after that return URL.
			string url = Page.ResolveUrl("~/AccessControl/DeviceEdit/DeviceEdit.aspx?printerID=" + PrinterID + "&modetype=2"
				+ "&selectedtab=1"
				+ "&returnURL=" + Page.ResolveUrl("~/Devices/DisplayDevice/displayDevice.aspx"));

			url += "?printerID=" + PrinterID.ToString();
			
			var link = "<a href=\"" + url + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_EDIT_PRINTER_DEFAULT2") + "</a>";
			noteLang.Text = LangObject.getString(LangID, "SDE_CONSOLE_PRINTER_MIB");
			// The localised note contains a %s placeholder, and every occurrence of it is replaced
			// by the anchor.
			noteLang.Text = noteLang.Text.Replace("%s", link);
			if (!SmartConfigSet.SmartDeviceInfo.Console.IsConsoleImageSupported)
			{
				// Text mode: the table is attached to the console item, its cell is sized from the
				// display width, and each console line is bound through the repeater.
				_TxtConsole.AddCtrlToCustomControl(_ConsoleTable);
				_ConsoleTable.Visible = true;

				// Find the maximum width allow for a "Unit"
				//
				int max = (int)typeof(System.Web.UI.WebControls.Unit).GetField("MaxValue", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(System.Web.UI.WebControls.Unit.Pixel(1));

				// The cell width is DisplayWidth times 8 pixels, capped through the Unit maximum
				// read above; with a limit of 1000 and a width of 200, 1600 is too large, so
				// widthPixel becomes 125 and the cell 1000 pixels.
				int widthPixel = SmartConfigSet.SmartDeviceInfo.Console.DisplayWidth;

				// Adjust value to max end up beyone the browser limit
				//
				if (widthPixel * 8 > max)
				{
					widthPixel = max / 8;
				}

				_ConsoleCell.Width = Unit.Pixel( widthPixel * 8 );

				_ConsoleRepeater.DataSource = SmartConfigSet.SmartDeviceInfo.Console.ConsoleLines;
				_ConsoleRepeater.DataBind();
			}
			else
			{
				// Image mode: the image control is attached instead, and the text table keeps the
				// visibility the markup gives it.
				_TxtConsole.AddCtrlToCustomControl(_ImgConsolePicture);

				if (!string.IsNullOrEmpty(SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl))
				{
					string imageUrl = SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl;
					if (SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl.Contains("http")) { imageUrl = SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl.Substring(SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl.IndexOf(':') + 1); }
					_ImgConsolePicture.ImageUrl = imageUrl;
				}
				else
					_ImgConsolePicture.ImageUrl = SmartConfigSet.SmartDeviceInfo.Console.ConsoleImageUrl;

				this._ImgConsolePicture.Visible = true;
			}

			// The lock item is taken from the security disable-services section; IsEnabled sets
			// whether it can be changed and BoolValue sets its current state.
			_DdConsoleLocked.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedEnabled;
			_DdConsoleLocked.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedValue;

			//Setup the localization languge dropdown
			if (IsPrinter && SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled)
			{
				// Items are added only for printers with MIB language enabled; each shows
				// "language (country)" and its value joins the raw language and country codes with
				// a pipe.
				foreach (var entry in SmartConfigSet.SmartDefault.Multinational.LanguageCollection)
				{
					string consoleLang = Obrefen.CWW.CWWLib.Common.getLanguageForDevices(entry.Value.PrtConsoleLocalizationLanguage, LangObject, LangID);
					string country = Obrefen.CWW.CWWLib.Common.getCountryForDevices(entry.Value.PrtConsoleLocalizationCountry, LangObject, LangID);

					string name = consoleLang + " (" + country + ")";
					entry.Value.PrtConsoleLocalizationIndex.ToString();
					_DdConsoleLanguage.AddItem(new System.Web.UI.WebControls.ListItem(name, entry.Value.PrtConsoleLocalizationLanguage + "|" + entry.Value.PrtConsoleLocalizationCountry), true);
				}
			}
			// The enable flag and the selected value are set even when the loop above added no
			// items.
			_DdConsoleLanguage.IsEnabled = SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageEnabled;
			_DdConsoleLanguage.Value = SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageValue;

			// Base pre-render runs last here, after all item values are assigned, while the other
			// status controls call it first.
			base.OnPreRender (e);
		}
	}
}
