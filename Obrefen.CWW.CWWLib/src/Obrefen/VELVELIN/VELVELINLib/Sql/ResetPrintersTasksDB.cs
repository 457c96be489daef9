using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Schedules printer reset jobs and tracks each printer's status within a job. Jobs with
	/// prt_status below 2 count as active.
	/// </summary>
	internal class ResetPrintersTasksDB : BaseDB, IResetPrintersTasksDB
	{
		public ResetPrintersTasksDB( string Dsn )
			: base(Dsn)
    {
		}

		/// <summary>
		/// Creates one task row, then one status row per printer with status 20, and returns the
		/// new task id.
		/// </summary>
		public int Insert(List<int> PrinterIDs, DateTime ScheduledTime)
		{
			//Before inserting a new task remove as many old tasks as needed to
			//keep the list of tasks below a given number.
			DeleteOld(10);

			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("printerResetTasks_Insert", conn))
				{
					SqlParameter key = new SqlParameter("@primaryKey", SqlDbType.Int);
					key.Direction = ParameterDirection.Output;

					cmd.Parameters.Add(new SqlParameter("@prt_startTime", ScheduledTime));
					// Status is passed as the string "0"; SQL Server converts it to the column
					// type.
					cmd.Parameters.Add(new SqlParameter("@prt_status", "0"));
					cmd.Parameters.Add(new SqlParameter("@prt_ScheduleTime", ScheduledTime));
					cmd.Parameters.Add(key);

					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandTimeout = 30;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					// The new key is readable from the output parameter after the connection
					// closes.
					cmd.Connection.Close();

					int id = Convert.ToInt32(cmd.Parameters["@primaryKey"].Value);

					//Update the request status.
					foreach (int printerID in PrinterIDs)
					{
						string query = @"INSERT printerResetTasksStatus (prts_printerResetTasksId,prts_printerID,prts_status) VALUES (";
						query += id.ToString() + "," + printerID.ToString() + "," + 20 + ")";
						SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, query);
					}
					return Convert.ToInt32(cmd.Parameters["@primaryKey"].Value);
				}
			}

		}

		public IDataReader Get(int resetPrintersID)
		{
			string query = "SELECT * from printerResetTasks WHERE prt_resetPrintersID = " + resetPrintersID.ToString();
			return SqlHelper.ExecuteReader(Dsn, CommandType.Text, query);
		}

		public DataSet GetStatus(int resetPrintersID)
		{
			string query = "SELECT * from printerResetTasksStatus INNER JOIN printer on p_printerID = prts_printerID WHERE prts_printerResetTasksID = " + resetPrintersID.ToString();
			return SqlHelper.ExecuteDataset(Dsn, CommandType.Text, query);
		}

		/// <summary>
		/// Gets the next pending ResetPrinters task to be run.
		/// </summary>
		/// <param name="scheduledTime">Time no earlier than which the task should be run.</param>
		/// <returns>ResetPrinters_ID value>0 if tasks is to be run, -1 if no task ready to run,</returns>
		public int GetEarliestPendingTask( out DateTime scheduledTime)
		{
			int printersResetID = -1;
			scheduledTime = DateTime.MaxValue;

			using (IDataReader rdr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "printerResetTasks_GetEarliestPendingTask"))
			{
				if (rdr.Read())
				{
					Int32.TryParse(rdr["prt_resetPrintersID"].ToString(), out printersResetID);
					DateTime.TryParse(rdr["prt_scheduleTime"].ToString(), out scheduledTime);
				}
			}
			return printersResetID;
		}

		/// <summary>
		/// Determines if there is a task being run.
		/// </summary>
		public int GetRunningTasks()
		{
			// If there is anything with prt_status < 2 then it's active.
			string query = "SELECT prt_resetPrintersID from printerResetTasks Where prt_status < 2";
			// ExecuteScalar takes the first row only; if several tasks are active, which one is
			// returned depends on the unordered query.
			object obj = SqlHelper.ExecuteScalar(Dsn, CommandType.Text, query);
			int resetPrintersID = -1;
			if (obj != null) // There is a running task
			{

				Int32.TryParse(obj.ToString(), out resetPrintersID);
			}

			return resetPrintersID;
		}

		public void UpdatePrinterStatus(int printerID, int resetPrintersID, int status)
		{
			string query = "UPDATE printerResetTasksStatus set prts_status = " + status.ToString();
			// The "AND" has no leading space; it follows a number directly, which T-SQL still
			// parses.
			query += " WHERE prts_printerID = " + printerID.ToString() + "AND prts_printerResetTasksID = " + resetPrintersID.ToString();

			SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, query);
		}

		public void UpdateTaskStatus(int resetPrintersID, int status)
		{
			string query = "UPDATE printerResetTasks set prt_status = " + status.ToString();
			query += " WHERE prt_resetPrintersID = " + resetPrintersID.ToString();

			SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, query);
		}

		public void UpdateTaskStartTime(int resetPrintersID, DateTime startTime)
		{
			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("printerResetTasks_UpdateStartTime",conn))
				{
					cmd.Parameters.Add(new SqlParameter("@prt_resetPrintersID", resetPrintersID));
					cmd.Parameters.Add(new SqlParameter("@prt_startTime",startTime));

					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandTimeout = 30;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		public void UpdateTaskEndTime(int resetPrintersID, DateTime endTime)
		{
			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("printerResetTasks_UpdateEndTime",conn))
				{
					cmd.Parameters.Add(new SqlParameter("@prt_resetPrintersID", resetPrintersID));
					cmd.Parameters.Add(new SqlParameter("@prt_endTime",endTime));

					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandTimeout = 30;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Deletes old tasks if need be.
		/// </summary>
		/// <param name="numberToKeep">Number of tasks to retain once older tasks are removed</param>
		public void DeleteOld(int numberToKeep)
		{
			string query = "DELETE FROM printerResetTasks WHERE (prt_resetPrintersID NOT IN (SELECT TOP ";
			query += numberToKeep;
			query += " prt_resetPrintersID FROM printerResetTasks ORDER BY prt_resetPrintersID DESC) AND (prt_status >= 2))";
			SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, query);
			
			// Remove the status rows of every task that no longer exists.
			query = "DELETE FROM printerResetTasksStatus WHERE (prts_printerResetTasksID NOT IN (SELECT ";
			query += "prt_resetPrintersID FROM printerResetTasks))";
			SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, query);
		}
	}
}
