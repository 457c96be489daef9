using System;
using System.Runtime.InteropServices;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for statDataClear.
	/// </summary>
	public class statDataClear : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected System.Web.UI.WebControls.TableCell label_warning;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_clear;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_day;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_month;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_year;

		private delegate void DeleteHistoryRecordsDelegate(string dsn, DateTime dateTime);

		public statDataClear ()
		{
			Page.Init += new EventHandler (Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (IsPostBack == false)
			{
				// The query string values from statData are kept in hidden fields so they survive
				// the confirm postback. A missing "clear" parameter throws here.
				hid_clear.Value = SecurityCommon.Escape(Request.QueryString["clear"].ToString());
				if(Convert.ToInt32(hid_clear.Value) == 1)
				{
					hid_day.Value = SecurityCommon.Escape(Request.QueryString["day"].ToString());
					hid_month.Value = SecurityCommon.Escape(Request.QueryString["month"].ToString());
					hid_year.Value = SecurityCommon.Escape(Request.QueryString["year"].ToString());
				}
				// Binds the page so the markup can show the pending action.
				this.Page.DataBind();
			}

			MasterPage.SaveClick += new EventHandler(Masterpageadmin_SaveClick);
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		#region Web Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

  
		private void Masterpageadmin_SaveClick(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if(Page.IsValid)
			{
				Apply();
				int intInt = Convert.ToInt32(hid_clear.Value);
				DateTime UTCdatetimeClear_before = DateTime.MinValue;
				if(intInt == 1)
				{
					UTCdatetimeClear_before = new DateTime(Convert.ToInt32(hid_year.Value), Convert.ToInt32(hid_month.Value), Convert.ToInt32(hid_day.Value), 0, 0, 0);
					CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_HISTORICAL_DATA", "SDE_CLEARED_HISTORICAL_DATA", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[]{});
				}
				else
				{
					CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_HISTORICAL_DATA", "SDE_CLEARED_ALL_HISTORICAL", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[]{});
				}
				// The delete runs on a thread-pool thread, so the redirect does not wait for it.
				// EndInvoke is never called, and any failure is seen only in the error log.
				// DateTime.MinValue means delete all.
				new DeleteHistoryRecordsDelegate(deleteHistoryRecords).BeginInvoke(GS.Dsn, UTCdatetimeClear_before, null, null);
				GS.gs_historyClear = intInt;
				GS.gs_historyClearBefore = UTCdatetimeClear_before;
				Response.Redirect(MasterPage.ReturnURL);
			}
		}

		/// <summary>
		/// Removes page count, alert, status, job, log and print control activity history, either
		/// all of it or before dateTime. Runs in the background and logs the exceptions it catches
		/// instead of throwing.
		/// </summary>
		public void deleteHistoryRecords(string dsn, DateTime dateTime)
		{
			try
			{
				CWWLib.PageCountHistoryDB pageCountHistoryDB = new CWWLib.PageCountHistoryDB(dsn);
				CWWLib.HistoricalAlertsDB historicalAlertsDB = new CWWLib.HistoricalAlertsDB(dsn);
				CWWLib.PrinterStatusHistoryDB printerStatusHistoryDB = new CWWLib.PrinterStatusHistoryDB(dsn);
				CWWLib.JobDB jobDB = new CWWLib.JobDB(dsn);
				CWWLib.LogEntryDB logEntryDB = new CWWLib.LogEntryDB(dsn);

				// MinValue is the marker for "clear all" set by the Save handler.
				if(dateTime == DateTime.MinValue)
				{
					pageCountHistoryDB.deletePageCountHistoryAll();
					historicalAlertsDB.deletePrinterAlertHistoryAll();
					printerStatusHistoryDB.deletePrinterStatusHistoryAll();
					jobDB.deleteAllJobs();
					logEntryDB.DeleteAll();
					CWWLib.PrintControlActivityLogManager.getInstance().ClearEntries();
				}
				else
				{
					pageCountHistoryDB.deletePageCountHistoryByDate(dateTime);
					historicalAlertsDB.deletePrinterAlertHistoryByDate(dateTime);
					printerStatusHistoryDB.deletePrinterStatusHistoryByDate(dateTime);
					jobDB.deletejobsByDate(dateTime);
					logEntryDB.DeleteBeforeDateTime(dateTime);
					CWWLib.PrintControlActivityLogManager.ClearEntriesByDate(dateTime);
				}
				CWWLib.ErrorLog.getInstance().logInfo("deleteHistoryRecords complete.");
			}
			catch(System.TypeLoadException e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
			catch(COMException e3)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e3.ToString());
			}
			catch(System.MemberAccessException e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
			catch(System.Runtime.InteropServices.InvalidComObjectException e2)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e2.ToString());
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
			catch(System.NotSupportedException e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
			catch(System.ArgumentException e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
			catch(System.Exception e)
			{
				CWWLib.ErrorLog.getInstance().logError("deleteHistoryRecords caught exception:\n" + e.ToString());
			}
		}
	}
}
