namespace Obrefen.CWW
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Obrefen.Gardetra.WidgetsServerControls;
	using Obrefen.CWW.Discovery.ConfigSet;
	using static Obrefen.CWW.CWWLib.ConfigurationSet.Other.HPDefaults;

	/// <summary>
	///		Hosts the HP defaults configlets and scrolls to the requested one.
	/// </summary>
	public class Devices_ConfigSets_Other_HPDefaults_HPDefaultsCtrl : CWWConfigSetBaseCtrl
	{
		protected Devices_ConfigSets_Other_HPDefaults_CopierDefaultsCtrl CopierDefaultsCtrl1;
		protected Devices_ConfigSets_Other_HPDefaults_FileSystemDefaultsCtrl FileSystemDefaultsCtrl1;
		protected Devices_ConfigSets_Other_HPDefaults_MediaAdministrationCtrl MediaAdministrationCtrl1;
		protected Devices_ConfigSets_Other_HPDefaults_PrinterDefaultsCtrl PrinterDefaultsCtrl1;
		protected Devices_ConfigSets_Other_HPDefaults_WebServerAdministrationCtrl WebServerAdministrationCtrl1;
		protected Devices_ConfigSets_Other_HPDefaults_ErrorHandlingCtrl ErrorHandlingCtrl1;

		/// <summary>
		/// The startup key includes this control's ClientID, so each instance of this control on a
		/// page registers its own script and none replaces another's.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			//Register Script at run time
			ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToHPDefault" + this.ClientID, NavigateToHPDefault_SubTabGroup(), false);
			// The script is registered before the base pre-render. The child controls already
			// exist by this point, so their ClientIDs can be read.
			base.OnPreRender(e);
		}

		/// <summary>
		/// This is used to Navigate to Individual Configlet
		/// </summary>
		/// <returns></returns>
		private string NavigateToHPDefault_SubTabGroup()
		{
			System.Text.StringBuilder sbr = new System.Text.StringBuilder();

			sbr.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			// The script only declares NavigateToHPDefault and does not call it here. Running it
			// depends on a caller on the client.
			sbr.AppendLine(" function NavigateToHPDefault() {");
			// getQuerystringByName is not defined in this script, so it must already be loaded on
			// the page before NavigateToHPDefault runs.
			sbr.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
			sbr.AppendLine(" switch (SelectedSubTabGroup)");
			sbr.AppendLine("{ ");
			sbr.AppendLine(" case '1':");
			// Setting the hash to a box's client ID makes the browser scroll to that element. The
			// 2000 ms delay gives the page time to finish rendering first. The ClientID is used
			// because the server ID is not the ID written to the HTML.
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.CopierDefaultsCtrl1.boxCopierDefaults.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" case '2':");
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.FileSystemDefaultsCtrl1.boxFileSystemDefaults.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" case '3':");
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.MediaAdministrationCtrl1.boxMediaAdministration.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" case '4':");
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.PrinterDefaultsCtrl1.boxPrinterDefaults.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" case '5':");
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.WebServerAdministrationCtrl1.boxCopierDefaults.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" case '6':");
			sbr.AppendLine("setTimeout(function() { window.location.hash = '#" + this.ErrorHandlingCtrl1.boxErrorHandling.ClientID + "'; }, 2000); ");
			sbr.AppendLine(" return; ");
			sbr.AppendLine(" default:");
			sbr.AppendLine("return; ");
			sbr.AppendLine("}");
			sbr.AppendLine("}");
			sbr.AppendLine("</script>");
			return sbr.ToString();
		}

	}
}
