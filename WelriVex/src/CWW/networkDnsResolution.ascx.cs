using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.Net.Address;

namespace Obrefen.CWW {
	/// <summary>
	/// User control that turns DNS name lookup on or off for device discovery.
	/// </summary>
	public class networkDnsResolution : CWWBaseControl {
		protected CheckBox use_dns_checkbox;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				use_dns_checkbox.Checked = GS.gs_useDNS;
			}
		}
		public override bool OnApply()
		{
			GS.gs_useDNS = use_dns_checkbox.Checked;
			// Passes the new setting to the discovery object as well as to the stored settings, so
			// discovery uses it as its default DNS setting.
			CxrxDiscovery.GetCxrxDiscovery(false).SetDnsCheckingDefaultSetting(use_dns_checkbox.Checked);
			return true;
		}
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
	}
}
