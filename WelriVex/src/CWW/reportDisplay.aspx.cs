/*
 * Shows a report as page content. Page_Load picks the report object, either from the query-string
 * reportID or from the session. generateTempReport has it written to a temporary file, which is
 * read back with an encoding based on the report's language, written to the response and then
 * deleted. Opening and deleting the file are each tried up to three times, with pauses between
 * tries.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for reportDisplayXL.
	/// </summary>
    public class reportDisplay : CWWBasePage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Under CWWPro, a session with no items sends the user to the timeout page.
            // Response.Redirect ends the response, so nothing below runs.
            if (GS.CWWPro && Session.Count == 0)
            {
                Response.Cache.SetNoStore();
                Response.Redirect(Page.ResolveUrl(System.Web.HttpContext.Current.Request.ApplicationPath + "/SessionTimeout.aspx"));
            }

            if (GS.CWWPro)
            {
                // The timeout value is multiplied by 60 for the Refresh header; for example, 20
                // gives a reload after 1200 seconds.
                Response.AddHeader("Refresh", (GS.gs_sessionTimeOut * 60).ToString());
            }

            // Allows the request up to 180 seconds while the report is generated.
            Server.ScriptTimeout = 180;
            Response.Cache.SetExpires(System.DateTime.Now);

            int reportID = 1;
            report rpt = null;

            // A report kept in session is used when the query string names a reportObject instead
            // of a reportID.
            if (SecurityCommon.GetFromSessionContainer<report>(Session["ReportObject"]) != null)
            {
                rpt = SecurityCommon.GetFromSessionContainer<report>(Session["ReportObject"]);
            }

            if (Request.QueryString["reportID"] != null)
            {
                // A reportID in the query string takes precedence over the session report;
                // int.Parse throws on a non-numeric value.
                reportID = int.Parse(Request.QueryString["reportID"]);
                rpt = ReportFactory.Create(reportID, mCommunicationSystem);

                // Audit check and password audit reports also get their ReportAuditCheck settings
                // loaded for the same ID.
                if (rpt is AuditCheckTaskReport)
                {
                    ((AuditCheckTaskReport)rpt).Settings = new ReportAuditCheck(reportID, mCommunicationSystem);
                }
                else if (rpt is PasswordAuditReport)
                {
                    ((PasswordAuditReport)rpt).Settings = new ReportAuditCheck(reportID, mCommunicationSystem);
                }
            }
            else if (Request.QueryString["reportObject"] != null && rpt != null)
            {
                // Report object is in the session and reportID isn't specified - that's OK.
            }
            else
            {
                // Redirect client if something is wrong
                Response.Redirect("reports.aspx");
            }

            // Throws if the report could not be written, so the loops below only run with a file
            // name returned by viewReport.
            var fileName = generateTempReport(rpt);
            var fileOpened = false;
            // Up to three tries. A failed open waits 2 seconds, and the exception from the third
            // try is rethrown to the caller.
            for (var i = 0; i < 3 && (!fileOpened); i++)
            {
                try
                {
                    if (fileName != null)
                    {
                        using (Stream s = File.Open(fileName, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            fileOpened = true;
                            if (fileOpened)
                            {
                                // The encoding is chosen from the report's language id, with
                                // Encoding.Unicode passed as the second argument and an empty id
                                // used when rpt is null.
                                Encoding encoding = ReportWriter.GetEncodingForLang(rpt != null ? rpt.langId : string.Empty, Encoding.Unicode);
                                StreamReader reader = new StreamReader(s, encoding);
                                Response.Write(GetFileContent(reader));
                                reader.Close();
                                s.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (i == 2)
                    {
                        throw ex;
                    }
                    Thread.Sleep(2000);
                }
            }

            // delete the temp file
            bool fileDeleted = false;
            // Deletion is tried up to three times with a 1-second wait between tries; if every try
            // fails, the failure is ignored.
            for (var i = 0; i < 3 && (!fileDeleted); i++)
            {
                try
                {
                    File.Delete(fileName);
                    fileDeleted = true;
                }
                catch
                {
                    Thread.Sleep(1000);
                }
            }
        }

		/// <summary>
		/// Asks Reports.viewReport to write the report and returns the path of the written file.
		/// Any result other than ReportError.OK becomes an ApplicationException.
		/// </summary>
		protected string generateTempReport(Obrefen.CWW.CWWLib.report reportObj)
		{
            Obrefen.CWW.CWWLib.Reports reports = new Obrefen.CWW.CWWLib.Reports(GS, this.LangObject, this.LangID);
			string fileName;

			ReportError err = reports.viewReport(reportObj, out fileName, this.mCommunicationSystem);

			if (err != ReportError.OK)
				throw new ApplicationException("General error creating the report");

			return fileName;
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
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


		/// <summary>
		/// Reads the reader to its end in chunks of up to 25000 characters and returns the whole
		/// text.
		/// </summary>
		private static string GetFileContent(TextReader reader)
		{
			StringBuilder sb = new StringBuilder();
			char[] buffer = null;

			// allocate 25000 characters, then loop and read...
			buffer = new char[25000];

			int count;

			while ((count = reader.Read(buffer, 0, buffer.Length)) > 0)
			{
				if (count <= 25000)
				{
					// Shrinking the buffer to count makes Append add only the characters just
					// read. Later reads then use the smaller buffer and still take the rest of the
					// text, in smaller pieces.
					Array.Resize<Char>(ref buffer, count);
					sb.Append (buffer);
				}
				else
				{
					throw new ArgumentException("GetFileContent Input too long: count=" + count + ", 5000");
				}
			}
			return sb.ToString();

		}


	}
}
