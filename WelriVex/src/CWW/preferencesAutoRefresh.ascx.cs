using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for preferencesAutoRefresh.
	/// </summary>
	public class preferencesAutoRefresh : Obrefen.CWW.CWWBaseControl
	{
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.RadioButton radioNoRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
        protected System.Web.UI.WebControls.RadioButton radioRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel2;
        protected System.Web.UI.WebControls.TextBox txtRefreshMinutes;
        protected System.Web.UI.WebControls.CustomValidator validRequiredMinutes;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel3;
        protected System.Web.UI.WebControls.Image Image2;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// The radio buttons and minutes box start from the saved global settings on first
				// load only, so user edits survive postbacks.
				if (GS.gs_tableRefresh)
				{
					radioRefresh.Checked = true;
				}
				else
				{
					radioNoRefresh.Checked = true;
				}
                txtRefreshMinutes.Text = GS.gs_tableRefreshMinutes.ToString();
			}
		}

    /// <summary>
    /// Minutes are only checked when refresh is on; a blank, non-numeric or out-of-range value
    /// (allowed 1 to 99) fails with the same localized message.
    /// </summary>
    public void validMinutes(object source, ServerValidateEventArgs args)
    {
      try
      {
        if (radioNoRefresh.Checked)
        {
          return;
        }
        if (txtRefreshMinutes.Text.Trim().Length == 0)
        {
          ((CustomValidator)source).ErrorMessage = genErrorText(LangObject.getString( LangID, "SDE_VALUE_MUST_BE1" ), IconType.None);
          args.IsValid = false;
        }
        else
        {
          try
          {
            // int.Parse throws on non-numeric or overflowing text; the inner catch turns that into
            // a validation failure.
            int iNum = int.Parse(txtRefreshMinutes.Text.Trim());
            if ((iNum < 1) || (iNum > 99))
            {
              ((CustomValidator)source).ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_VALUE_MUST_BE1"), IconType.None);
              args.IsValid = false;
            }
          }
          catch
          {
            ((CustomValidator)source).ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_VALUE_MUST_BE1"), IconType.None);
            args.IsValid = false;
          }
        }
      }
      catch(Exception ex)
      {
        ErrorLog.getInstance().logInfo(ex.Message);
      }
    }

		#region General Settings OnApply
		public override bool OnApply()
		{
			GS.gs_tableRefresh = radioRefresh.Checked;
			if (radioRefresh.Checked)
			{
				// Parses the untrimmed text, so this assumes validMinutes already passed; the
				// minutes value is kept unchanged when refresh is turned off.
				GS.gs_tableRefreshMinutes = int.Parse(txtRefreshMinutes.Text);
			}
            return true;
		}
		#endregion

		#region Web Form Designer generated code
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
		#endregion
	}
}
