using CaldaNex.Utilities;
using CaldaNex.ConstantsLib;
using Obrefen.CWW.CWWLib;
using System;
using System.Text;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;
using Obrefen.CWW.CWWLib.DbHelper;


namespace CaldaNex.Process
{
	public class SystemErrorManagerDB
	{
		private static string systemAlertTableName = "[SystemAlert]";

		private static IDbHelper m_XDADbHelper;

		/// <summary>
		/// The helper is static but chosen here, so an instance must be created before any static
		/// method runs; a connection string with a "server" key picks the SQL Server helper,
		/// anything else OLE DB.
		/// </summary>
		public SystemErrorManagerDB()
		{
			System.Data.Common.DbConnectionStringBuilder connStr = new System.Data.Common.DbConnectionStringBuilder(false);
			connStr.ConnectionString = DBUtils.DBConn.ToLower();
			if (connStr.ContainsKey("server")) //MSSQL
			{
				m_XDADbHelper = new DbHelperSql();
			}
			else
			{
				m_XDADbHelper = new DbHelperOleDb();
			}
		}

		internal static IDbHelper XDADbHelper
		{
			get
			{
				return m_XDADbHelper;
			}
		}

		/// <summary>
		/// Active is stored as -1 (on) or 0 (off); turning off also clears the sent flag.
		/// </summary>
		public static void SetAlertStatus(SystemErrorTypeEnum type, int onOff)
		{
			// if disabling, also reset the email sent status
			try
			{
				string extraClause = "";
				if (onOff == 0)
					extraClause = ", [alertSent] = 0";

				StringBuilder str = new StringBuilder
				(
					 "UPDATE " + SystemErrorManagerDB.systemAlertTableName + " Set [alertActive]=" + onOff + extraClause
					+ " WHERE [alertType]=" + (int)type
				);
				int iResult = CaldaNex.Process.SystemErrorManagerDB.XDADbHelper.ExecuteNonQuery(DBUtils.DBConn, CommandType.Text, str.ToString());
			}
			catch(SqlException e)
			{
				ErrorLog.getInstance().logError(e);
			}
			catch (SqlCeException e)
			{
				ErrorLog.getInstance().logError(e);
			}
		}

		/// <summary>
		/// Sent is stored as -1, with the send time added; reset stores 0 and leaves the date
		/// unchanged.
		/// </summary>
		public static void SetAlertSentStatus(SystemErrorTypeEnum type, bool reset)
		{
			int nReset = -1;
			if (reset)
				nReset = 0;
			try
			{
				string extraClause = "";
				if (!reset)
					extraClause = (", [alertSendDate] = #" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture) + "#");

				StringBuilder str = new StringBuilder
				(
					 "UPDATE " + SystemErrorManagerDB.systemAlertTableName + " Set [alertSent]=" + nReset + extraClause
					+ " WHERE [alertType]=" + (int)type
				);
				int iResult = CaldaNex.Process.SystemErrorManagerDB.XDADbHelper.ExecuteNonQuery(DBUtils.DBConn, CommandType.Text, str.ToString());
			}
			catch(SqlException e)
			{
				ErrorLog.getInstance().logError(e);
			}
		}

		/// <summary>
		/// Returns -1 when the row is missing, the column is null or a caught error occurs.
		/// </summary>
		public static int GetAlertThreshold(SystemErrorTypeEnum type)
		{
			int iResult = -1;
			try
			{
				using(IDataReader rdr = CaldaNex.Process.SystemErrorManagerDB.XDADbHelper.ExecuteReader(DBUtils.DBConn, System.Data.CommandType.Text, "Select alertThreshold From " + SystemErrorManagerDB.systemAlertTableName + " Where [alertType]=" + (int)type))
				{
					if (rdr.Read())
					{
						iResult = DBUtils.getDBInt32(rdr, "alertThreshold", -1);
					}
				}
			}
			catch (IndexOutOfRangeException e) 
			{
				ErrorLog.getInstance().logError(e);
			}
			catch (SqlException e)
			{
				ErrorLog.getInstance().logError(e);
			}
			
			return iResult;
		}

		public static void GetAlertStatus(SystemErrorTypeEnum type, out bool onOff, out bool sent)
		{
			// Both flags default to false, so a missing row or caught error reads as "not active".
			onOff = sent = false;
			try
			{
				using (IDataReader rdr = CaldaNex.Process.SystemErrorManagerDB.XDADbHelper.ExecuteReader(DBUtils.DBConn, CommandType.Text, "Select alertActive, alertSent From " + SystemErrorManagerDB.systemAlertTableName + " Where [alertType] =" + (int)type))
				{
					if (rdr.Read())
					{
						onOff = DBUtils.getDBBit(rdr, "alertActive");
						sent = DBUtils.getDBBit(rdr, "alertSent");
					}
				}
			}
			catch (IndexOutOfRangeException e) 
			{
				ErrorLog.getInstance().logError(e);
			}
			catch (SqlException e)
			{
				ErrorLog.getInstance().logError(e);
			}
		}
	}
}
