#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.DotNetServiced;
using Obrefen.GARDETRA.XDM.Utils;

#endregion

namespace Obrefen.CWW.CWWLib.Sql
{
	// For dealing with Modify Traps from the CWW Website
	internal class ModifyTrapsTaskDB : BaseDB, IModifyTrapsTaskDB
	{
		#region Constructors

		/// <summary>
		/// Model Modify Traps Task Database access - requires DSN
		/// </summary>
		/// <param name="Dsn"></param>
		[Obsolete("Don't use ModifyTrapsTaskDB(); use ModifyTrapsTaskDB( string dsn ) instead")]
		public ModifyTrapsTaskDB()
		{ 
		
		}

        public ModifyTrapsTaskDB(string dsn)
            : base(dsn)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Inserts a new ModifyTraps task.
		/// </summary>
		/// <param name="operation"></param>
        /// <param name="status"></param>
		/// <param name="printerIDs"></param>
		/// <returns></returns>
		public int Insert(int operation, int status, List <int> printerIDs, int printerStatus)
		{
			// Delete old tasks and history that we don't need
			// Keep only 10
			DeleteOld( 10 );

			//Insert the header record
			string sqlCommand = "set nocount on INSERT modifyTrapsTasks (mt_operation, mt_status,mt_scheduledTime) VALUES (";
			sqlCommand += "@operation,@status,";
			sqlCommand += "GETDATE()) SELECT CAST(scope_identity() AS INTEGER) ";


			int primaryKey = (int)SqlHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlCommand,
				new SqlParameter("@operation", operation.ToString()),
				new SqlParameter("@status", status.ToString()));
				

			// Insert Printer Details
			foreach (int printerID in printerIDs)
			{
				sqlCommand = "INSERT modifyTrapsTasksStatus (mts_modifyTrapsID,mts_printerID,mts_statusID) VALUES (";
				sqlCommand += "@primaryKey,@printerID,@printerStatus)";

				SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand,
					new SqlParameter("@primaryKey", primaryKey.ToString()),
					new SqlParameter("@printerID", printerID.ToString()),
					new SqlParameter("@printerStatus", printerStatus.ToString()));
			}

			return primaryKey;
		}

		/// <summary>
		/// Deletes the  all ModifyTraps tasks.
		/// </summary>
		public void DeleteAll()
		{
			string sqlCommand = "delete from modifyTrapsTasks";

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Updates the printer's modify traps task status.
		/// </summary>
		/// <param name="printerID">The printer ID.</param>
		/// <param name="modifyTrapsID">The traps ID.</param>
		public void UpdatePrinterStatus(int modifyTrapsID, int printerID, int status)
		{
			string sqlCommand = "UPDATE modifyTrapsTasksStatus set mts_statusID = " + status.ToString();
			sqlCommand += " WHERE mts_modifyTrapsID = " + modifyTrapsID.ToString() + " AND mts_printerID = " + printerID.ToString();

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Updates the  ModifyTraps task status.
		/// </summary>
		/// <param name="modifyTrapsID">The ID.</param>
		/// <param name="status">The status.</param>
		public void UpdateTaskStatus(int modifyTrapsID, int status)
		{
			string sqlCommand = "UPDATE modifyTrapsTasks set mt_status = " + status.ToString();
			sqlCommand += " WHERE mt_modifyTrapsID = " + modifyTrapsID.ToString();

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Updates the  ModifyTraps task start time.
		/// </summary>
		/// <param name="modifyTrapsID">The ID.</param>
		/// <param name="startTime">The start time.</param>
		public void UpdateTaskStartTime(int modifyTrapsID, DateTime startTime)
		{
			string sqlCommand = "UPDATE modifyTrapsTasks set mt_startTime = '" + startTime.ToString("yyyy-MM-dd HH:mm:ss");
			sqlCommand += "' WHERE mt_modifyTrapsID = " + modifyTrapsID.ToString();

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Updates the  ModifyTraps task end time.
		/// </summary>
		/// <param name="modifyTrapsID">The ID.</param>
		/// <param name="endTime">The end time.</param>
		public void UpdateTaskEndTime(int modifyTrapsID, DateTime endTime)
		{
			string sqlCommand = "UPDATE modifyTrapsTasks set mt_endTime = '" + endTime.ToString("yyyy-MM-dd HH:mm:ss");
			sqlCommand += "' WHERE mt_modifyTrapsID = " + modifyTrapsID.ToString();

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Gets the earliest pending  ModifyTraps task ID.
		/// </summary>
		/// <returns></returns>
		public int GetEarliestPendingTask()
		{
			string sql = "SELECT TOP 1 [mt_modifyTrapsID] FROM [dbo].[modifyTrapsTasks] " 
				+ "WHERE [mt_status] = 0 AND [mt_scheduledTime] < GETDATE() ORDER BY [mt_scheduledTime] ASC";

			object modifyTrapsID = SqlHelper.ExecuteScalar(this.Dsn, CommandType.Text, sql);

			int ret = -1;

			if (modifyTrapsID != null)
			{
				Int32.TryParse(modifyTrapsID.ToString(), out ret);
			}

			return ret;
		}

		/// <summary>
		/// Gets the  ModifyTraps task.
		/// </summary>
		/// <param name="modifyTrapsID">The ID.</param>
		/// <returns></returns>
		public IDataReader Get(int modifyTrapsID)
		{
			string sqlCommand = "SELECT * from modifyTrapsTasks WHERE mt_modifyTrapsID = " + modifyTrapsID.ToString();

			return SqlHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlCommand);
		}

		/// <summary>
		/// Gets the  ModifyTraps task status.
		/// </summary>
		/// <param name="modifyTrapsID">The ID.</param>
		/// <returns></returns>
		public DataSet GetStatus(int modifyTrapsID)
		{
			string sqlCommand = "SELECT * from modifyTrapsTasksStatus INNER JOIN printer on p_printerID = mts_printerID WHERE mts_modifyTrapsID = " + modifyTrapsID.ToString();

			return SqlHelper.ExecuteDataset(this.Dsn, CommandType.Text, sqlCommand);
		}
		
		/// <summary>
		/// Gets the list of printers.
		/// </summary>
		/// <param name="modifyTrapsID">The  ModifyTraps task ID.</param>
		/// <returns></returns>
		public List<int> GetPrinters(int modifyTrapsID)
		{
			string sqlCommand = "SELECT mts_printerID from modifyTrapsTasksStatus WHERE mts_modifyTrapsID = " + modifyTrapsID.ToString();

			List<int> printers = new List<int>();

			using (IDataReader reader = SqlHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlCommand))
			{
				while (reader.Read())
				{
					printers.Add((Int32)reader["mts_printerID"]);
				}
			}

			return printers;
		}

		/// <summary>
		/// Deletes old, completed tasks and associated printer status based on number to keep.
		/// </summary>
		/// <param name="numberToKeep">The number to keep.</param>
		public void DeleteOld(int numberToKeep)
		{
			string sqlCommand = "DELETE FROM modifyTrapsTasks WHERE mt_modifyTrapsID NOT IN (SELECT TOP " + numberToKeep;
			sqlCommand += " mt_modifyTrapsID FROM modifyTrapsTasks ORDER BY mt_modifyTrapsID DESC) AND mt_status >= 2";

			SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlCommand);
		}

		#endregion
	}
}
