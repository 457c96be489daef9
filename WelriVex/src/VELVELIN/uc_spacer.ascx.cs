namespace Obrefen.VELVELIN
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	/// <summary>
	///	Summary description for uc_spacer.
	/// </summary>
	public class uc_spacer : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Image Image1;
	
		// Methods
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	
		/// <summary>
		/// Write-only; the string goes through Unit.Parse, so "10px" or "5%" work and a malformed
		/// string throws FormatException on assignment.
		/// </summary>
		public string Height
		{
			set 
			{
				Image1.Height	= Unit.Parse(value);
			}
		}
	
		#region Web	Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so designer wiring is in place before the
		/// Init event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			
			// CODEGEN: This method call is required by the Web Form Designer
			// Do not modify it using the code editor.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method	with the code editor.
		/// </summary>
		private void InitializeComponent()
		{	
		}
		#endregion
	}
}
