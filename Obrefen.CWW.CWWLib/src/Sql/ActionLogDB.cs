using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.Sql
{
internal class ActionLogDB : BaseDB, IActionLogDB
{
		public ActionLogDB ( string Dsn ) : base(Dsn)
		{}

		/// <summary>
		/// Joins the parameters with a tab between each, so formatParameterizedMessage can split
		/// them back apart; an empty array gives an empty string.
		/// </summary>
		private static string createParamsString(string[] descParams)
		{
			StringBuilder paramsString = new StringBuilder ();
			foreach (string param in descParams)
			{
				// A parameter that itself contains a tab would split into two when the message is
				// formatted.
				paramsString.AppendFormat ("{0}{1}", param, '\t');
			}
			if (paramsString.Length > 0)
			{
				// Drops the trailing tab left by the loop, so "a","b" becomes "a\tb" rather than
				// "a\tb\t".
				paramsString.Remove (paramsString.Length - 1, 1);
			}
			return paramsString.ToString ();
		}

		/// <summary>
		/// Replaces {0}, {1}, ... in order with the tab-separated parameters and stops at the first
		/// index whose placeholder is absent, so with "{0} and {2}" only {0} is filled.
		/// </summary>
		public string formatParameterizedMessage(string message, string paramsString)
		{
			string[] parameters = paramsString.Split ('\t');
			int index = 0;
			string paramPlaceholderFormat = "{{{0}}}";
			string paramPlaceholder = string.Format (paramPlaceholderFormat, index);
			while (index < parameters.Length && message.IndexOf(paramPlaceholder) >= 0)
			{
				// Replace fills every occurrence of the same placeholder, so "{0}/{0}" with "x"
				// gives "x/x".
				message = message.Replace (paramPlaceholder, parameters[index]);
				index++;
				paramPlaceholder = string.Format (paramPlaceholderFormat, index);
			}
			return message;
		}

		public int addActionLog( string Dsn, string strCategoryEnum, string strSubCategoryEnum, string strDescEnum, string strUserID, DateTime datDate, string strAddress, string[] descParams )
		{
			DateTime t1,t2;

			// These two dates are one year apart, with 1996 a leap year in between, so the span is
			// 365 days.
			t1 = new DateTime(1996,11,5,22,15,00);
			t2 = new DateTime(1997,11,5,22,15,00);
         TimeSpan ts = t2.Subtract(t1);
         // Every insert first prunes entries older than 365 days before now, so logging costs an
         // extra delete round trip each time.
         DateTime oldDate = DateTime.Now.Subtract(ts);
			deleteLogsByDateRange(Dsn,oldDate);

			string paramsString="";
			// A null descParams is stored as an empty parameter string rather than as a database
			// null.
			if (descParams != null)
			{
				paramsString = createParamsString (descParams);
			}

			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand("actionLog_Insert", myConnection))
				{
					myCommand.Parameters.Add("@al_categoryEnumName", (SqlString)strCategoryEnum);
					myCommand.Parameters.Add("@al_subCategoryEnumName", (SqlString)strSubCategoryEnum);
					myCommand.Parameters.Add("@al_descEnumName", (SqlString)strDescEnum);
					myCommand.Parameters.Add("@al_descParams", (SqlString)paramsString);
					myCommand.Parameters.Add("@al_originatorUserID", (SqlString)strUserID );
					// The date is stored as passed, and pruning compares it with local
					// DateTime.Now, so callers should pass local time.
					myCommand.Parameters.Add("@al_date", datDate );
					myCommand.Parameters.Add("@al_originatorAddress", (SqlString)strAddress );

					SqlParameter paramOutput = new SqlParameter();
					paramOutput.Direction = System.Data.ParameterDirection.Output;
					paramOutput.ParameterName = "@al_id";
					paramOutput.SqlDbType = SqlDbType.Int;
					paramOutput.Value = 0;

					myCommand.Parameters.Add(paramOutput);

					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;

					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();

					// The stored procedure sets @al_id to the new row's id; the value 0 set before
					// the call is only the initial value of the output parameter.
					return int.Parse(paramOutput.Value.ToString());
				}
			}
		}

		/// <summary>
		/// The reader owns the open connection; CloseConnection makes disposing the reader close
		/// it, so callers must dispose the reader.
		/// </summary>
		public IDataReader getLogByLogID( string strDsn, int intLogID )
		{
			SqlConnection myConnection = new SqlConnection(strDsn);
			SqlCommand myCommand = new SqlCommand("actionLog_Get", myConnection)
			{
				Parameters = { { "@al_id", intLogID } },
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getNextLogByLogID( string strDsn, int intLogID )
		{
			SqlConnection myConnection = new SqlConnection(strDsn);
			SqlCommand myCommand = new SqlCommand("actionLog_GetNext", myConnection)
			{
				Parameters = { { "@al_id", intLogID } },
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}
		public IDataReader getPreviousLogByLogID( string strDsn, int intLogID )
		{
			SqlConnection myConnection = new SqlConnection(strDsn);
			SqlCommand myCommand = new SqlCommand("actionLog_GetPrevious", myConnection)
			{
				Parameters = { { "@al_id", intLogID } },
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getAllLogsOrderByDate( string strDsn )
		{
			SqlConnection myConnection = new SqlConnection( strDsn );
			SqlCommand myCommand = new SqlCommand("actionLog_GetAllOrderByDate", myConnection)
			{
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public bool deleteAllLogs( string strDsn )
		{
			SqlConnection myConnection = new SqlConnection( strDsn );
			SqlCommand myCommand = new SqlCommand("actionLog_DeleteAll", myConnection)
			{
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			// Not wrapped in using, so an exception from ExecuteNonQuery leaves the connection
			// open until it is collected.
			myCommand.Connection.Open();
			myCommand.ExecuteNonQuery();
			myCommand.Connection.Close();
			return true;
		}

		public static bool deleteLogsByDateRange( string strDsn, DateTime dateRange )
		{
			using ( SqlConnection myConnection = new SqlConnection( strDsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand("actionLog_DeleteByDateRange", myConnection) )
				{
					myCommand.Parameters.Add("@rangeDate", dateRange );
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();

					return true;
				}
			}
		}
	}
}
