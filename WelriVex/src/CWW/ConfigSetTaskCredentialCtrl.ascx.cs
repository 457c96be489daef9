using System;
using System.Web;
using System.Web.Optimization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;



namespace Obrefen.CWW
{
	public partial  class Devices_ConfigSets_Task_CredentialCtrl : Obrefen.CWW.CWWConfigSetTaskBaseCtrl
	{
		private Guid _SNMPAccessID;
		/// <summary>
		/// Stored here for callers; nothing in this control reads it.
		/// </summary>
		public  Guid SNMPAccessID
		{
			set{ _SNMPAccessID = value;}
			get{ return _SNMPAccessID;}
		}
		
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// The SNMP control is hidden, and GetValues always sets SNMP access to none, whatever
			// it held.
			this.SNMPAccessCtrl1.Visible = false;
		}
		
		public override void SetValues()
		{
			this.AdminAccessCtrl1.AccessMode = ConfigSetTask.AdminAccess.UserAccessMode;
			this.AdminAccessCtrl1.AdminUserName = ConfigSetTask.AdminAccess.AdminUserName;
			this.AdminAccessCtrl1.CurrentAdminPassword = ConfigSetTask.AdminAccess.CurrentAdminPassword;
			base.SetValues();
		}

		/// <summary>
		/// Only the admin credentials come from input; SNMP access is always set to
		/// NoAccessToPrinter.
		/// </summary>
		public override void GetValues()
		{
			// Admin
			ConfigSetTask.AdminAccess.UserAccessMode = this.AdminAccessCtrl1.AccessMode;
			ConfigSetTask.AdminAccess.AdminUserName = this.AdminAccessCtrl1.AdminUserName;
			ConfigSetTask.AdminAccess.CurrentAdminPassword = this.AdminAccessCtrl1.CurrentAdminPassword;

			// SNMP
			ConfigSetTask.SNMPAccess.UserAccessMode = (int)UserAccessMode.NoAccessToPrinter;
			base.GetValues();
		}
	}
}
