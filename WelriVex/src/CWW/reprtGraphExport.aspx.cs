using System;
using System.Linq;
using System.Net.Mime;
using System.IO;
using System.Web;

namespace Obrefen.CWW
{
	/// <summary>
	/// Streams an exported report image from ~/data as a PNG download. The file name comes from the
	/// reportName query value.
	/// </summary>
	public class ReprtGraphExport : CWWBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, EventArgs e)
		{
			string fileName = "";
			try
			{
				fileName = Request.QueryString["reportName"] as string;
				// Rejects names with invalid path or file characters, or with parent and
				// home-relative segments, by ending the request with 500. A missing reportName
				// throws here and is only logged.
				if (fileName.Any(c => Path.GetInvalidPathChars().Contains(c)) ||
					(Path.GetFileName(fileName).Any(c => Path.GetInvalidFileNameChars().Contains(c)) ||
				fileName.Contains("../") || fileName.Contains("..\\") || fileName.Contains("~/") || fileName.Contains("~\\")))
				{
                    MimeZo.Logging.ErrorLog.getInstance().logError("Vulnerable content found in the request", new InvalidOperationException());

                    Response.StatusCode = 500;
					Response.End();
				}
			}
			catch (Exception ex)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}

			this.Context.Response.Clear();
			this.Context.Response.ContentType = "image/png";
		
			
			string FileName; //Name of the file 

			// Only the part after the last '/' or '\' is kept, so the file is always read straight
			// from ~/data. For example "a/b\\c.png" becomes "c.png".
			FileName = fileName.Substring ( fileName.LastIndexOf ( '/' ) + 1 ) ; 
			FileName = FileName.Substring ( FileName.LastIndexOf ( '\\' ) + 1 ) ;
            

            ContentDisposition cd = new ContentDisposition
            {
                FileName = MimeZo.SecurityProvider.SecurityCommon.Escape(FileName)
            };

            this.Context.Response.AddHeader("content-disposition", cd.ToString());
			
			//Get the file content in binary format
			byte[] Buffer = System.IO.File.ReadAllBytes ( HttpContext.Current .Server .MapPath ( "~/data/"+ FileName )); 

			//write the buffer 
			this.Context.Response.BinaryWrite (Buffer );

			//send the content to client (browser) 
			this.Context.Response.Flush ();

			//stop response writing 

			this.Context.Response.End ();
			
		
		}
	}
}
