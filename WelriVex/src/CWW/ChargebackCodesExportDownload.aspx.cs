using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Take the list of selected chargeback codes from the session and exports them into a csv file for download.
	/// </summary>
	public class Administration_JobTracking_ChargebackCodesExportDownload : CWWBasePage
	{
		private const string DefaultDownloadFilename = "ChargebackCodes.csv";

		protected override void Render(HtmlTextWriter writer)
		{
			// empty memory stream will contain the csv data
			MemoryStream stream = new MemoryStream();
			StreamWriter tw = new StreamWriter(stream);
			// AutoFlush keeps the MemoryStream up to date after every line before it is handed to
			// the download.
			tw.AutoFlush = true;

			// Write out header
			string strHeader = string.Format("{0},{1},{2}", getString("SDE_CHARGEBACK_NAME"), getString("SDE_CHARGEBACK_PIN"), getString("SDE_DESCRIPTION"));
			tw.WriteLine(strHeader);

			// Get all the chargebackCodes from the database
			CustomerChargebackCodeManager customerChargebackCodeManager = CustomerChargebackCodeManager.getInstance();

			// Populate the chargebackCodesSelected array from session object and query string
			List<CustomerChargebackCode> chargebackCodesSelectedList = null;

			bool all;
			// A missing or unparsable value leaves all false, so only the session selection is
			// exported.
			Boolean.TryParse(Request.QueryString["all"], out all);

			//Get list of all chargeback codes
			if (all) {
				chargebackCodesSelectedList = customerChargebackCodeManager.GetAllAsList();
			}
			else { // Get only selected chargeback codes based on selected oens from session
				string strChargebackCodesIDList = GetFromSession<string>("ChargebackCodes_SelectedItemsSessionKey", false);

				// With no selection, chargebackCodesSelectedList stays null and the file holds
				// only the header.
				if (!string.IsNullOrEmpty(strChargebackCodesIDList)) {
					string[] chargebackCodesIDList = strChargebackCodesIDList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

					chargebackCodesSelectedList = new List<CustomerChargebackCode>(chargebackCodesIDList.Length);
					foreach (string strChargebackCodeID in chargebackCodesIDList) {
						try {
							// Get the chargeback code here
							CustomerChargebackCode customerChargebackCode = customerChargebackCodeManager.Get(new Guid(strChargebackCodeID));

							// IDs that no longer exist are skipped silently.
							if (customerChargebackCode != null) {
								chargebackCodesSelectedList.Add(customerChargebackCode);
							}
						}
						catch (ArgumentNullException ex) {
							Logger.logError(ex);
						}
						catch (FormatException ex) {
							Logger.logError(ex);
						}
						catch (OverflowException ex) {
							Logger.logError(ex);
						}
					}
				}
			}

			// export based on list from database
			if (chargebackCodesSelectedList != null) {
				foreach (CustomerChargebackCode chargebackCode in chargebackCodesSelectedList) {

					string row = FormatDataRow(chargebackCode);
					if (!string.IsNullOrEmpty(row)) {
						// Rows are written as plain text, like the header.
						tw.WriteLine(row);
					}
				}
				tw.Flush();
			}

			// Update Action Log - Start
			ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_CHARGEBACK_CODES",
				"SDE_EXPORT_CHARGEBACK_CODES",
				getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			// Update Action Log - End

			new Obrefen.CWW.CWWLib.FileDownload(GS).DownloadStream(Response, stream, DefaultDownloadFilename);
		}

		/**
		 * FormatDataRow
		 * Returns a string that represents a csv row.  Format is:
		 * Name,PIN,Description
		 */
		private string FormatDataRow(CustomerChargebackCode code)
		{
			CustomerChargebackCodeData data = null;
			Obrefen.CWW.CWWLib.CustomerChargebackCode.Error customerChargebackCodeError = code.GetData(out data);

			// Codes whose data cannot be read give null and are left out of the file.
			return customerChargebackCodeError == Obrefen.CWW.CWWLib.CustomerChargebackCode.Error.NO_ERROR ? 
                string.Format("{0},{1},{2}", FormatDataValue(data.Name), FormatDataValue(data.PIN), FormatDataValue(data.Description)) : 
                null;
		}
		private string FormatDataValue(string val)
		{
			if (val == null) {
				return string.Empty;
			}

			// Only values containing a comma are quoted, and embedded quotes are not doubled. For
			// example, a,b becomes "a,b".
			if (val.IndexOf(',') > -1) {
				return string.Format("\"{0}\"", val);
			}

			return val;
		}
	}
}
