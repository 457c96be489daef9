using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	///  The TableDataGateway for the printerAlertPrevious database table.
	/// </summary>
	internal class PrinterAlertsPreviousDB : BaseDB, IPrinterAlertsPreviousDB
	{

		public PrinterAlertsPreviousDB(string Dsn)
            : base(Dsn)
		{
		}

		/// <summary>
		///  returns TRUE if the ProfileAlertFilter evaluates to TRUE for an alert stored in the printerAlertPrevious table
		///	 returns FALSE if the filter does not evalutate to true or the filter expression can not be found or its parentheses do not pair
		/// </summary>
		/// <param name="PrinterID">identifies the printer</param>
		/// <param name="ProfileID">the groupNotifyProfile</param>
		public  bool	IsPreviousCompleteAlertFilterTrue(int PrinterID,int ProfileID)
		{
			string	strAlertFilterExpression =  GetAlertFilterExpression(ProfileID);
			if(strAlertFilterExpression != null && AlertFilterBusiness.HasBalancedParentheses(strAlertFilterExpression))//if we can not get the expression, or its parentheses do not pair, we can not evaluate the filter
			{
				// The stored filter expression is pasted into the WHERE clause as raw SQL and
				// wrapped in parentheses, so an OR inside it cannot escape the printer ID
				// condition; its own parentheses pair, so none of them closes the wrapping early.
				string strSQL = string.Format("select pa_index from printerAlertPrevious where pa_printerID ={0} AND ( {1} )",PrinterID,strAlertFilterExpression);
				using(IDataReader rdr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL))
				{
					// One matching row is enough; the rows themselves are not read.
					if(rdr.Read())
					{
						return true;
					}
				}
			}
				return false;
		}

		/// <summary>
		/// Replaces this printer's previous alerts with its current ones: clear the old history,
		/// copy the current alerts across, then clear the current table. The steps run as separate
		/// commands, so a failure partway through can leave the history empty or the alerts in both
		/// tables.
		/// </summary>
		public void MoveAlertsFromPrinterAlert(int printerID)
		{
			// The old history for this printer is deleted first so the copy below does not add to
			// earlier rows.
			string strSQL = string.Format("DELETE FROM PrinterAlertPrevious WHERE [PrinterAlertPrevious].[pa_printerID] = {0}",printerID);
			XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,strSQL);

			strSQL = string.Format(@"INSERT INTO PrinterAlertPrevious (	
		        [PrinterAlertPrevious].[pa_printerID],
		        [PrinterAlertPrevious].[pa_time],
		        [PrinterAlertPrevious].[pa_index],
		        [PrinterAlertPrevious].[pa_severityLevel],
		        [PrinterAlertPrevious].[pa_code],
		        [PrinterAlertPrevious].[pa_subUnit],
		        [PrinterAlertPrevious].[pa_subUnitIndex],
		        [PrinterAlertPrevious].[pa_subUnitLocation],
		        [PrinterAlertPrevious].[pa_trainingLevel],
		        [PrinterAlertPrevious].[pa_description],
		        [PrinterAlertPrevious].[pa_alertDate],
		        [PrinterAlertPrevious].[pa_pollDate])
	        SELECT 
		        [printerAlert].[pa_printerID],
		        [printerAlert].[pa_time],
		        [printerAlert].[pa_index],
		        [printerAlert].[pa_severityLevel],
		        [printerAlert].[pa_code],
		        [printerAlert].[pa_subUnit],
		        [printerAlert].[pa_subUnitIndex],
		        [printerAlert].[pa_subUnitLocation],
		        [printerAlert].[pa_trainingLevel],
		        [printerAlert].[pa_description],
		        [printerAlert].[pa_alertDate],
		        [printerAlert].[pa_pollDate]
	        FROM printerAlert
	            WHERE [printerAlert].[pa_printerID] = {0}",printerID);

			XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,strSQL);

			// Current alerts are removed only after the copy, so they are never deleted before
			// they exist in the history table.
			strSQL = string.Format(@"DELETE FROM printerAlert WHERE [printerAlert].[pa_printerID] = {0}",printerID);
			XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,strSQL);
		}

		/// <summary>
		/// Joins all stored pieces of the profile's filter into one expression. Pieces are read in
		/// af_rowID order and appended with no separator, so that order must match how the
		/// expression was split when saved.
		/// </summary>
		public  string GetAlertFilterExpression(int profileID)
		{
			// Stays null when no rows match or every piece is empty, which callers treat as "no
			// filter".
			string	strAlertFilterExpression = null;
			
			string strSQL = string.Format(@"select af_expressionFull from [AlertFilter] 
		                                        inner join groupNotifyProfiles on af_profileID = gnp_alertFilterGuid
		                                        where gnp_profileID = {0} order by [AlertFilter].af_rowID asc",profileID)	;

			using(IDataReader rdr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSQL))
			{
				while(rdr.Read())
					{
						string strAFMiddle = getDBString(rdr,"af_expressionFull");
						// Null or empty pieces are skipped, so a profile with only empty pieces
						// still yields null.
						if(strAFMiddle != null && strAFMiddle != "")
						{
							strAlertFilterExpression += strAFMiddle;
						}
				}
			}
			return strAlertFilterExpression;
		}
	}
}
