/*
 * Builds the address of a printer's remote UI viewer into mPath. Page_Load converts the PrinterID
 * query value to an integer and looks up the printer's URL through DisplayDevice. It then appends
 * the fixed viewer path. A request carrying __VIEWSTATE in its query string gets a 400 Bad Request
 * status.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;




namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for RemoteControl.
	/// </summary>
	public class RemoteControl : CWWBasePage
	{
		/// <summary>
		/// Set on every request by Page_Load, whether or not the printer ID was read.
		/// </summary>
		protected string mPath;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected StyledLabel mDescription1;
		protected StyledLabel mDescription2;
		protected StyledLabel mDescription3;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer _ButtonContainer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton mBtnContinue;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnCancel;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			int id = 0;

			try
			{
                // A __VIEWSTATE query value is refused: the response is cleared and a 400 status
                // is flushed. The thrown HttpException is caught by the catch below, so its
                // message is logged and the method goes on with id 0.
                if (Request.QueryString["__VIEWSTATE"] != null)
                {
                    Response.ClearHeaders();
                    Response.ClearContent();
                    Response.Status = "400 Bad Request";
                    Response.StatusCode = 400;
                    Response.StatusDescription = "Bad Request";
                    Response.Flush();
                    throw new System.Web.HttpException(400, "Bad Request");
                }

				// A missing PrinterID converts to 0. Non-numeric text throws, is logged, and
				// leaves id at 0.
				id = System.Convert.ToInt32(Request.QueryString["PrinterID"]);
			}
			catch (Exception physicError)
			{
				ErrorLog.getInstance().logInfo(physicError.Message);
			}

			DisplayDevice device = new DisplayDevice((IGlobalSettings)this.GS);
			mPath =  device.getPrinterURL(id) + "/support/remoteUI/RUIViewer.php";
		}
	}
}
