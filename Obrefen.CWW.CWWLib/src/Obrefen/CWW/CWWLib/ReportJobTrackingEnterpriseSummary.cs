using System.Text;
using System.Data;
using System.IO;
using System.Net;

using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Writes the enterprise summary section of a job tracking report into an HTML stream that the
	/// caller has already opened. The writer is closed once the document is finished.
	/// </summary>
	public class ReportJobTrackingEnterpriseSummary: Base
	{
		private LanguageDictionary		_LangObject;
		private string				_LangID;
		private ReportWriter rw = null;
		private StreamWriter			objHTMLWriter = null;

		/// <summary>
		/// The writer and the language settings are taken from the given ReportWriter, so labels
		/// use the same language as the rest of the report.
		/// </summary>
		public ReportJobTrackingEnterpriseSummary(IGlobalSettings GS, ReportWriter rw, StreamWriter objHTMLWriter) : base( GS )
		{
			this.rw = rw;
			this.objHTMLWriter = objHTMLWriter;
			_LangObject = rw._LangObject;
			_LangID = rw._LangID;
		}
		#region Main HTML Write methods

		/// <summary>
		/// Writes the summary tables and then the closing body and html tags, then closes the
		/// writer. The caller must not write to objHTMLWriter after this returns. Always returns
		/// OK; exceptions from the queries are not caught here.
		/// </summary>
		public ReportError WriteEnterpriseSummaryHTML(Job.JobTypes jobType)
		{
			JobAccountingMgr mgr = new JobAccountingMgr( GS );
			// Totals and averages come from one computed snapshot for the report's date range or
			// for all records. The top-N tables below run their own queries over the same range.
			ComputedJobInfo jobInfo = mgr.getComputedJobInfo(rw.StartDate, rw.EndDate, rw._bAllRecords, jobType );

			JobDB jobDB = new JobDB( GS.Dsn );

			// With no jobs there is nothing to rank, so only a no-data message is written. The
			// document is still terminated and the writer closed, matching the normal exit path.
			if (jobInfo.NumberOfJobs == 0 )
			{
				// The span opened here is never closed before the body ends; browsers close it
				// implicitly.
				objHTMLWriter.WriteLine ("<br><span class=\"title\">" + _LangObject.getString( _LangID, "SDE_NO_DATA_FOUND" ) + "<br>" );
				objHTMLWriter.WriteLine ("</body></html>");
				objHTMLWriter.Close();
				return ReportError.OK;
			}

			// The three summary tables sit side by side in one 800px row. Each nested table is
			// 200px wide.
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;width:800px>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td  valign=Top>"); 
			writeJobTotalsTable(jobInfo);
			objHTMLWriter.WriteLine("</td>");
			objHTMLWriter.WriteLine("<td  valign=Top>");
			writeJobAverageTable(jobInfo);
			objHTMLWriter.WriteLine("</td>");
			objHTMLWriter.WriteLine("<td  valign=Top>");
			writeJobCharactersticsTable(jobInfo);
			objHTMLWriter.WriteLine("</td>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("<br></br>");

			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;width:800px>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			// The server and queue rankings ignore jobType; only the user ranking is filtered by
			// it.
			writeTopServersTable(jobDB);
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("<br></br>");

			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;width:800px>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			writeTopQueuesTable(jobDB);
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("<br></br>");

			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;width:800px>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			writeTopUsersTable(jobDB,jobType);
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");

			// The closing tags are written here, not by the caller, because the writer is closed
			// right after.
			objHTMLWriter.WriteLine ("</body></html>");
			objHTMLWriter.Close();

			return ReportError.OK;

		}

		/// <summary>
		/// Shows raw counts for the period. The Jobs and Pages values are the same figures as the
		/// Period column of the averages table.
		/// </summary>
		private void writeJobTotalsTable( ComputedJobInfo jobInfo )
		{
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;border-collapse:collapse;width:200px>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td align=Center><span class=label>" + _LangObject.getString( _LangID, "SDE_TOTALS" ) + "</span></td>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=5 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;border-collapse:collapse;width:200px>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_JOBS" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfJobs.ToString() + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PAGES" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfPages.ToString()  + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_USERS" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfUsers.ToString()  + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PRINT_SERVERS" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfPrintServers.ToString() + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PRINTERS" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfPrinters.ToString()  + "</span></td></tr>");
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}

		/// <summary>
		/// The Daily column holds per-day values and the Period column holds the whole-range
		/// values. For example, 300 jobs over 30 days shows 10 in Daily and 300 in Period. Both
		/// come already computed from jobInfo.
		/// </summary>
		private void writeJobAverageTable( ComputedJobInfo jobInfo )
		{
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;border-collapse:collapse;;width:200px>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td align=Center><span class=label>" + _LangObject.getString( _LangID, "SDE_AVERAGES" ) + "</span></td>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=5 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;border-collapse:collapse;width:200px>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap ></td><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_DAILY" )  + "</span></td><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PERIOD" )  + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_JOBS" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfJobsPerDay.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.NumberOfJobs.ToString() + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PAGES" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfPagesPerDay.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.NumberOfPages.ToString() + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_JOBSUSER" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfJobsPerUserPerDay.ToString()  + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.NumberOfJobsPerUser.ToString() + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PAGESUSER" )  + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfPagesPerUserPerDay.ToString()  + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.NumberOfPagesPerUser.ToString()  + "</span></td></tr>");
			// This row is written empty on purpose, to keep the same table layout as the
			// characteristics table.
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}



		/// <summary>
		/// Shows page counts with their share of all pages. Colour plus black-and-white make one
		/// split and duplex plus single-sided make another, so each pair should add up to about
		/// 100%.
		/// </summary>
		private void writeJobCharactersticsTable( ComputedJobInfo jobInfo )
		{
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 border=0 style=border-style:None;border-collapse:collapse;;width:200px>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td align=Center><span class=label>" + _LangObject.getString( _LangID, "SDE_CHARACTERISTICS" )  + "</span></td>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=5 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;border-collapse:collapse;width:200px>");
			// The "%Total" header is a fixed literal and is not localized, unlike the other
			// labels.
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap ></td><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_PAGES" ) + "</span></td>" + "<td nowrap=nowrap><span class=label>%Total</span></td></tr>");
			// With the "N" format a share of 12.5 is shown as "12.50", using the current culture's
			// separators and two decimal places.
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_COLOR" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfColorPages.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.PercentOfColorPages.ToString("N") + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_BLACK_WHITE" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfBWPages.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.PercentOfBWPages.ToString("N") + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_DUPLEX" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfDuplexPages.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.PercentOfDuplexPages.ToString("N") + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr><td nowrap=nowrap><span class=label>" + _LangObject.getString( _LangID, "SDE_SINGLE_SIDE" ) + "</span></td>" + "<td nowrap=nowrap><span class=data>" +  jobInfo.NumberOfSimplexPages.ToString() + "</span></td>"+ "<td nowrap=nowrap ><span class=data>" +  jobInfo.PercentOfSimplexPages.ToString("N") + "</span></td></tr>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}

		/// <summary>
		/// Writes one row per print server in the order returned by getPageVolumeByPrintServer. Any
		/// sorting and limit on the number of rows come from that query, not from this method.
		/// </summary>
		public void writeTopServersTable( JobDB jobDB )
		{
			objHTMLWriter.WriteLine("<table cellspacing=1 cellpadding=1 border=0 style=width:650px;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=2 border=0 style=width:650px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr><td><span class=Label>" +  _LangObject.getString( _LangID, "SDE_TOP_SERVERS_BY" ) + "</span></td></tr>");
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>"); 
			// The outer bordered table is declared 300px wide, while the table inside it is 450
			// wide, so the border grows to fit the content.
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;width:300px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellpadding=2 cellspacing=0 width=450 align=center>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_PRINT_SERVER_NAME" )  + "</td>");
			objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_TOTAL_PAGES_PRINTED" )  + "</td>");
			objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_PCT" ) + "</td>");
			objHTMLWriter.WriteLine("</tr>");
			
			// The reader is disposed by the using block so the connection is released before the
			// next table queries. Rows are read by column name, so the query must return
			// j_printServerName, Volume as an int and PercentTotalVolume as a decimal.
			using ( IDataReader reader = jobDB.getPageVolumeByPrintServer(rw.StartDate, rw.EndDate, rw._bAllRecords) )
			{
				while ( reader.Read() )
				{
					objHTMLWriter.WriteLine("<tr>");
					objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=data>" + 
						WebUtility.HtmlEncode(reader.GetString(reader.GetOrdinal("j_printServerName"))) + "</td>");
					objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=data>" + 
						reader.GetInt32(reader.GetOrdinal("Volume")) + "</td>");
					objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=data>" + 
						reader.GetDecimal(reader.GetOrdinal("PercentTotalVolume")).ToString("N") +"</td>");

					objHTMLWriter.WriteLine("</tr>");
				}
			}
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}

		/// <summary>
		/// Same layout and column contract as the servers table, but grouped by j_queueName.
		/// </summary>
		public void writeTopQueuesTable( JobDB jobDB )
		{

			objHTMLWriter.WriteLine("<table cellspacing=1 cellpadding=1 border=0 style=width:630px;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=2 border=0 style=width:600px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr><td><span class=Label>" + _LangObject.getString( _LangID, "SDE_TOP_QUEUES_BY" ) +  "</span></td></tr>");
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>"); 
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;width:300px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellpadding=2 cellspacing=0 width=450 align=center>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_QUEUE_NAME2" ) + "</td>");
			objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_TOTAL_PAGES_PRINTED" )  + "</td>");
			objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_PCT" ) + "</td>");
			objHTMLWriter.WriteLine("</tr>");
			
			using ( IDataReader reader = jobDB.getPageVolumeByQueue(rw.StartDate, rw.EndDate, rw._bAllRecords) )
			{
				while ( reader.Read() )
				{
					objHTMLWriter.WriteLine("<tr>");
					objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=data>" + 
						WebUtility.HtmlEncode(reader.GetString(reader.GetOrdinal("j_queueName"))) + "</td>");
					objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=data>" + 
						reader.GetInt32(reader.GetOrdinal("Volume")) + "</td>");
					objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=data>" + 
						reader.GetDecimal(reader.GetOrdinal("PercentTotalVolume")).ToString("N") +"</td>");

					objHTMLWriter.WriteLine("</tr>");
				}
			}
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}

		/// <summary>
		/// Same layout as the other rankings. Only this query is filtered by jobType, so its
		/// percentages are relative to that job type.
		/// </summary>
		public void writeTopUsersTable( JobDB jobDB, Job.JobTypes jobType)
		{

			objHTMLWriter.WriteLine("<table cellspacing=1 cellpadding=1 border=0 style=width:630px;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=2 border=0 style=width:600px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr><td><span class=Label>" + _LangObject.getString( _LangID, "SDE_TOP_USERS_BY" ) +  "</span></td></tr>");
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>"); 
			objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=0 style=border-color:Black;border-width:1px;border-style:Solid;width:300px;border-collapse:collapse;>");
			objHTMLWriter.WriteLine("<tr>"); 
			objHTMLWriter.WriteLine("<td align=Center valign=Top>"); 
			objHTMLWriter.WriteLine("<table cellpadding=2 cellspacing=0 width=450 align=center>");
			objHTMLWriter.WriteLine("<tr>");
			objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_USER_NAME1" ) +  "</td>");
			objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_TOTAL_PAGES_PRINTED" )  + "</td>");
			objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=label>" + _LangObject.getString( _LangID, "SDE_PCT" ) + "</td>");
			objHTMLWriter.WriteLine("</tr>");
			
			using ( IDataReader reader = jobDB.getPageVolumeByUser(rw.StartDate, rw.EndDate, rw._bAllRecords, jobType) )
			{
				while ( reader.Read() )
				{
					objHTMLWriter.WriteLine("<tr>");
					objHTMLWriter.WriteLine("<td width=250 align=left valign=top class=data>" + 
						WebUtility.HtmlEncode(reader.GetString(reader.GetOrdinal("j_ownerUser"))) + "</td>");
					objHTMLWriter.WriteLine("<td width=150 align=left valign=top class=data>" + 
						reader.GetInt32(reader.GetOrdinal("Volume")) + "</td>");
					objHTMLWriter.WriteLine("<td width=50 align=left valign=top class=data>" + 
						reader.GetDecimal(reader.GetOrdinal("PercentTotalVolume")).ToString("N") +"</td>");

					objHTMLWriter.WriteLine("</tr>");
				}
			}
			objHTMLWriter.WriteLine("</table>");
			objHTMLWriter.WriteLine("</td>"); 
			objHTMLWriter.WriteLine("</tr>"); 
			objHTMLWriter.WriteLine("</table>");
		}
		#endregion
	}
}
