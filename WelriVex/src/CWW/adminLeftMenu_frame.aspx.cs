/*
 * Hosts the admin left menu in its own frame page. On first load it rejects any request carrying
 * __VIEWSTATE in the query string with status 400. Otherwise it passes the disp query value to the
 * menu as the entry to preselect.
 */
using System;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for adminLeftMenuF.
    /// </summary>
    public class adminLeftMenuF : CWWBasePage
    {
        protected MasterPageLeftMenu m;
        protected adminLeftMenu LeftMenu;

    	protected void Page_Load(object sender, EventArgs e)
    	{
            if (!IsPostBack)
            {
                #region Check if VIEWSTATE is in the query string
                //using getValueString does not work, as it always finds the querystring
                if (Request.QueryString["__VIEWSTATE"] != null)
                {
                    // Headers and content are cleared and the bare 400 status is flushed before
                    // the exception is thrown.
                    Response.ClearHeaders();
                    Response.ClearContent();
                    Response.Status = "400 Bad Request";
                    Response.StatusCode = 400;
                    Response.StatusDescription = "Bad Request";
                    Response.Flush();

                    // Information Disclosure/Blind XSS
                    throw new System.Web.HttpException(400, "Bad Request");


                }//End if statement
                #endregion

                if (Request.QueryString["disp"] != null)
                {
                    // This must be set in Page_Load, before the menu's OnPreRender builds its
                    // items and reads SelectedItem.
                    LeftMenu.SelectedItem = Request.QueryString["disp"];
                }
            }
        }   
   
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

            

		}
		#endregion
	}
}
