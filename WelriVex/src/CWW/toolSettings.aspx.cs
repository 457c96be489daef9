using System;
using System.Collections;
using WelriVex;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for toolSettings.
	/// </summary>
	public class toolSettings : CWWBasePage
	{
		/// <summary>
		/// Page for the mail and proxy server settings. The work is done by the two user controls.
		/// </summary>
		protected MasterPageAdmin MasterPage;
		protected emailServer emailServer;
		protected proxyServer proxyServer;

		public int intMaxFragSize;

		public toolSettings ()
		{
			Page.Init += new EventHandler (Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The form posts back to an encrypted form of the current URL, so postbacks carry the
			// encoded query string.
			Form.Action = EncodeQueryStringModule.Encrypt(Request.Url.ToString());
			MasterPage.Action = "email";
			MasterPage.ApplyButton = true;

			if(IsPostBack == false)
			{
				GS.Refresh();
			}
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		#region Web Form Designer generated code

		protected static Hashtable htMsgEncodings;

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
