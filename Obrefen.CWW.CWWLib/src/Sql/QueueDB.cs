using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class QueueDB: BaseDB, IQueueDB
	{
		public QueueDB(string Dsn) : base(Dsn)
		{
		}

		public int getQueueCount()
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetCount";
				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@count";
				param.SqlDbType = SqlDbType.Int;

				cmd.Parameters.Add(param);
				// 90 seconds applies to every command in this class, except the mapping call that
				// uses 120.
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// An output parameter reads back as DBNull when the procedure never assigns it.
				// This check must come before Convert.ToInt32, which cannot convert DBNull.
				if (param.Value is DBNull)
					return -1;

				return Convert.ToInt32(param.Value);
			}

		}
		/// <summary>
		/// Same contract as getQueueCount: the count for the named computer, or -1 when the
		/// procedure returns NULL. A null name is sent as SQL NULL through the SqlString cast.
		/// </summary>
		public int getPublishedCountByComputerName(string strComputerName)
		{

			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetPublishedCountByComputerName";
				cmd.Parameters.Add("@nvcComputerName", (SqlString)strComputerName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@count";
				param.SqlDbType = SqlDbType.Int;

				cmd.Parameters.Add(param);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if (param.Value is DBNull)
					return -1;

				return Convert.ToInt32(param.Value);
			}

		}
		/// <summary>
		/// Same contract as getPublishedCountByComputerName, but counts every queue of the
		/// computer, not only the published ones.
		/// </summary>
		public int getCountByComputerName(string strComputerName)
		{

			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetCountByComputerName";
				cmd.Parameters.Add("@nvcComputerName", (SqlString)strComputerName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@count";
				param.SqlDbType = SqlDbType.Int;

				cmd.Parameters.Add(param);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if (param.Value is DBNull)
					return -1;

				return Convert.ToInt32(param.Value);
			}
		}

		/// <summary>
		/// Inserts one queue and returns the new q_queueID that the procedure writes to its output
		/// parameter. The int64StatusID is sent as a 64-bit value. Every string cast to SqlString
		/// becomes SQL NULL when it is null.
		/// </summary>
		public int addQueue(int intServerID ,
														int intPrinterID ,
														string strQueueName ,
														string strShareName ,
														bool boolShared ,
                                                        bool boolPublished,
                                                        long int64StatusID ,
														int intStatusStringID ,
														string strLocation ,
														string strComment ,
														string strDriverName ,
														string strPortName ,
														int intPortType,
														string strNetworkAddress ,
														string strIPAddress ,
														string strPortMonitorName,
														DateTime dtLastComm,
														DateTime dtLastCommAttempt,
														bool blAccounting )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_Insert";
				cmd.Parameters.Add("@q_computersID", intServerID);
				cmd.Parameters.Add("@q_printerID", intPrinterID);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
				cmd.Parameters.Add("@q_shareName", (SqlString)strShareName);
				cmd.Parameters.Add("@q_shared", boolShared);
                cmd.Parameters.Add("@q_published", boolPublished);
                cmd.Parameters.Add("@q_statusID", int64StatusID);
				cmd.Parameters.Add("@q_statusStringID", intStatusStringID);
				cmd.Parameters.Add("@q_location", (SqlString)strLocation);
				cmd.Parameters.Add("@q_comment", (SqlString)strComment);
				cmd.Parameters.Add("@q_driverName", (SqlString)strDriverName);
				cmd.Parameters.Add("@q_portName", (SqlString)strPortName);
				cmd.Parameters.Add("@q_portType", intPortType);
				cmd.Parameters.Add("@q_networkAddress", (SqlString)strNetworkAddress);
				cmd.Parameters.Add("@q_ipAddress", (SqlString)strIPAddress);
				cmd.Parameters.Add("@q_portMonitorName", (SqlString)strPortMonitorName);
				// The DateTime and bool arguments are boxed as objects so the parameter type is
				// inferred from their values.
				cmd.Parameters.Add("@q_lastComm", dtLastComm);
				cmd.Parameters.Add("@q_lastCommAttempt", dtLastCommAttempt);
				cmd.Parameters.Add("@q_accounting", blAccounting);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@q_queueID";
				param.SqlDbType = SqlDbType.Int;
				// The procedure overwrites this value on output. There is no DBNull check here, so
				// if the procedure returns no id, int.Parse throws instead of returning 0.
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				// The value passes through ToString and int.Parse, so any numeric output type the
				// procedure returns is accepted.
				return int.Parse(param.Value.ToString());
			}

		}


		/// <summary>
		/// Always returns true when the call completes. A failure surfaces only as an exception
		/// from ExecuteNonQuery, and removing a row that does not exist still returns true.
		/// </summary>
		public bool deleteQueueByQueueID(int intQueueID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command object used to execute the DELETE SQL.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_DeleteQueue";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return true;
			}
		}

		/// <summary>
		/// Clears only the rows the procedure selects as locally connected. The rows that qualify
		/// are decided inside the procedure.
		/// </summary>
		public void DeleteAllLocallyConnected()
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command object used to execute the DELETE SQL.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_DeleteAllLocallyConnected";
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
			}
		}

		/// <summary>
		/// Removes every row in the Queue table with no filter. Anything that depends on queue ids
		/// must be handled by the caller.
		/// </summary>
		public void DeleteAllQueues()
		{
			// Delete all rows in the table.
			SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, "delete [Queue]");
		}

		/// <summary>
		/// Always returns true once the procedure runs. Errors arrive only as exceptions.
		/// </summary>
		public bool unpublishQueueByQueueID(int intQueueID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UnpublishQueueByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return true;
			}
		}

		/// <summary>
		/// Deletes by network address, so every queue with that address is affected, not just one.
		/// </summary>
		public bool deleteQueueByNetworkAddress(string strNetworkAddress)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command object used to execute the DELETE SQL.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_DeleteByNetworkAddress";
				cmd.Parameters.Add("@q_networkAddress", (SqlString)strNetworkAddress);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return true;
			}
		}

		/// <summary>
		/// Like every method here that returns an IDataReader, this leaves the connection open.
		/// CommandBehavior.CloseConnection closes it only when the caller closes or disposes the
		/// reader, so callers must always do that. This method calls the same procedure with the
		/// same parameter as getByServerID.
		/// </summary>
		public IDataReader getDeviceQueuesByServerID(int intServerID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByServerID";
			cmd.Parameters.Add("@sq_serverID", intServerID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}	

		/// <summary>
		/// Calls the same procedure with the same parameter as getByDirectoryID.
		/// </summary>
		public IDataReader getDeviceQueuesByDirectoryID(int intDirectoryID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByDirectoryID";
			cmd.Parameters.Add("@dq_directoryID", intDirectoryID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}	

		public IDataReader getDistinctQueuesByPrinterID(int intPrinterID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetDistinctQueuesByPrinterID";
			cmd.Parameters.Add("@q_printerID", intPrinterID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getQueuesAndServerByQueueID(int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetQueuesAndServerByQueueID";
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}		

		public IDataReader getQueuesAndADByQueueID(int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetQueuesAndADByQueueID";
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}		

		public IDataReader getByQueueID(int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_Get";
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByQueueIDNoLock(int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetNoLock";
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getQueueAndComputerInfoByQueueID(int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetWithComputerInfo";
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByPrinterIDAndQueueID(int intPrinterID , int intQueueID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByPrinterIDAndQueueID";
			cmd.Parameters.Add("@q_printerID", intPrinterID);
			cmd.Parameters.Add("@q_queueID", intQueueID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByPrinterID(int intPrinterID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByPrinterID";
			cmd.Parameters.Add("@q_printerID", intPrinterID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getManagedByPrinterID(int intPrinterID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetManagedByPrinterID";
			cmd.Parameters.Add("@q_printerID", intPrinterID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByPrinterType(int intPrinterType)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByPrinterType";
			cmd.Parameters.Add("@p_type", intPrinterType);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Fill runs on the connection opened above and does not close it. The using block releases
		/// it even if Fill throws. The returned DataSet holds the rows after the connection is
		/// gone, unlike the reader-returning methods.
		/// </summary>
		public DataSet getDataSetByPrinterID(int printerID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetByPrinterID";
				cmd.Parameters.Add("@q_printerID", printerID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				SqlDataAdapter da = new SqlDataAdapter(cmd);

				DataSet ds = new DataSet();
				da.Fill(ds);
				conn.Close();
				return ds;
			}
		}

		public IDataReader getByNetworkAddress(string strNetworkAddress)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByNetworkAddress";
			cmd.Parameters.Add("@q_networkAddress", (SqlString)strNetworkAddress);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getNoAnswerByServerID(int intServerID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetNoAnswerByServerID";
			cmd.Parameters.Add("@sq_serverID", intServerID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getNoAnswerByDirectoryID(int intDirectoryID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetNoAnswerByDirectoryID";
			cmd.Parameters.Add("@dq_directoryID", intDirectoryID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByServerID(int intServerID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByServerID";
			cmd.Parameters.Add("@sq_serverID", intServerID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// The order-by, join and filter strings are forwarded unchanged to the procedure, which
		/// decides how to use them. The sort direction is sent as a SqlBoolean.
		/// </summary>
		public IDataReader getQueuesByComputersIDOrderBy(int intComputersID , string strOrderBy, string joinLanguageTableOn , bool bDescending, string strFilter)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByComputersIDOrderBy";
			cmd.Parameters.Add("@q_ComputersID", intComputersID);
			cmd.Parameters.Add("@nvcOrderBy", (SqlString)strOrderBy);
			cmd.Parameters.Add("@nvcJoinLanguageTableOn", (SqlString)joinLanguageTableOn);
			cmd.Parameters.Add("@bSortDescending", (SqlBoolean)bDescending);
			cmd.Parameters.Add("@nvcFilterBy", (SqlString)strFilter);
			
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByServerIDAndQueueName(int intServerID , string strQueueName)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByServerIDAndQueueName";
			cmd.Parameters.Add("@sq_serverID", intServerID);
			cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Returns the printer id for a queue. As in addQueue, a NULL output is not turned into a
		/// default, so int.Parse throws for it.
		/// </summary>
		public int getPrinterIDIDByQueueID(int intQueueID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetPrinterIDByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@q_printerID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return int.Parse(param.Value.ToString());
			}
		}

		public bool queueExists(int intQueueID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_Exists";
				cmd.Parameters.Add("@q_queueID", intQueueID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@retval";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = false;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return (bool)param.Value;
			}
		}

		/// <summary>
		/// Returns 0 when no queue matches. Callers must treat 0 as "not found". The server may be
		/// given by its name or its DNS name.
		/// </summary>
		public int getQueueIDByServerNameOrServerDnsNameAndQueueName(string strServerNameorDnsName , string strQueueName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetQueueIDByServerNameOrServerDnsNameAndQueueName";
				cmd.Parameters.Add("@q_serverNameOrDnsName", (SqlString)strServerNameorDnsName);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@queueID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				// The output arrives as DBNull when nothing matched. This is mapped to 0 before
				// parsing, because int.Parse cannot handle it.
				if (Convert.IsDBNull(param.Value))
					return 0;

				return int.Parse(param.Value.ToString());
			}
		}

		/// <summary>
		/// Same contract as the lookup by queue name, but matches on the share name. It returns 0
		/// when nothing is found.
		/// </summary>
		public int getQueueIDByServerNameOrServerDnsNameAndShareName(string strServerNameorDnsName , string strShareName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetQueueIDByServerNameOrServerDnsNameAndShareName";
				cmd.Parameters.Add("@q_serverNameOrDnsName", (SqlString)strServerNameorDnsName);
				cmd.Parameters.Add("@q_shareName", (SqlString)strShareName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@queueID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				if (Convert.IsDBNull(param.Value))
					return 0;

				return int.Parse(param.Value.ToString());
			}
		}

		public IDataReader getByDirectoryID(int intDirectoryID)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByDirectoryID";
			cmd.Parameters.Add("@dq_directoryID", intDirectoryID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getByDirectoryIDAndQueueName(int intDirectoryID , string strQueueName)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByDirectoryIDAndQueueName";
			cmd.Parameters.Add("@dq_directoryID", intDirectoryID);
			cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Returns the matching queue id, or 0 when the procedure finds none.
		/// </summary>
		public int getQueueIDByServerIDAndNetworkAddressAndQueueName(int intServerID , string strNetworkAddress , string strQueueName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetQueueIDByServerIDAndNetworkAddressAndQueueName";
				cmd.Parameters.Add("@sq_serverID", intServerID);
				cmd.Parameters.Add("@q_networkAddress", (SqlString)strNetworkAddress);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@queueID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				if (Convert.IsDBNull(param.Value))
					return 0;

				return int.Parse(param.Value.ToString());
			}
		}

		/// <summary>
		/// Returns the matching queue id, or 0 when the procedure finds none.
		/// </summary>
		public int getQueueIDByServerIDAndQueueName(int intServerID , string strQueueName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetQueueIDByServerIDAndQueueName";
				cmd.Parameters.Add("@sq_serverID", intServerID);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@queueID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				if (Convert.IsDBNull(param.Value))
					return 0;

				return int.Parse(param.Value.ToString());
			}
		}

		/// <summary>
		/// Returns the matching queue id, or 0 when the procedure finds none. The IP address is
		/// matched as text.
		/// </summary>
		public int getQueueIDByServerIDAndIPAddressAndQueueName(int intServerID , string strIPAddress , string strQueueName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_GetQueueIDByServerIDAndIPAddressAndQueueName";
				cmd.Parameters.Add("@sq_serverID", intServerID);
				cmd.Parameters.Add("@q_ipAddress", (SqlString)strIPAddress);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@queueID";
				param.SqlDbType = SqlDbType.Int;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				if (Convert.IsDBNull(param.Value))
					return 0;

				return int.Parse(param.Value.ToString());
			}


		}

		/// <summary>
		/// Returns the queues on one server that match the accounting flag, leaving out the ids in
		/// strDiscardQueueList. The filter is sent as a single text parameter, so every value
		/// placed in it is produced here as a number or a 0/1 literal.
		/// </summary>
		public IDataReader getQueuesByServerIDAndAccounting(int intServerID , string strDiscardQueueList  , bool blAccounting )
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetQueuesByServerIDAndAccounting";

			// The accounting flag goes into the filter text as the literal 1 or 0, not as a
			// parameter.
			string strAccounting = (blAccounting == true ? "1" : "0");

			// Only numeric queue ids go into the where clause.
			StringBuilder sbDiscard = new StringBuilder();
			// A null discard list is treated like a list with no ids. Entries that do not parse as
			// int are skipped, so " 5, x,7 " keeps only 5 and 7.
			if (strDiscardQueueList != null)
			{
				foreach (string strDiscardID in strDiscardQueueList.Split(','))
				{
					int intDiscardID;
					if (int.TryParse(strDiscardID.Trim(), out intDiscardID))
						sbDiscard.AppendFormat("{0},", intDiscardID);
				}
			}
			// Drops the trailing comma left by the loop, so "5,7," becomes "5,7". An empty builder
			// is left untouched.
			if (sbDiscard.Length > 0)
				sbDiscard.Remove(sbDiscard.Length - 1, 1);

			// With ids 5 and 7, server 12 and accounting true, this gives "queue.q_queueID not in
			// ( 5,7 ) and q_ComputersID = 12 and queue.q_accounting = 1".
			string strWhereClause = (sbDiscard.Length > 0 ? "queue.q_queueID not in ( " + sbDiscard.ToString() + " ) and " : "") + 
				"q_ComputersID = " + intServerID + 
				 " and queue.q_accounting = " + strAccounting;
			
			cmd.Parameters.Add("@where_clause" , strWhereClause );
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			cmd.ExecuteNonQuery();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public void updatePrinterID(int intQueueID , int intPrinterID)
		{
			// Update queue with printer id.
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdatePrinterID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_printerID", intPrinterID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}
		}

		/// <summary>
		/// This group of update methods always returns true after the procedure completes. Callers
		/// learn about failures only through exceptions, never through the return value.
		/// </summary>
		public bool updateStatusByQueueID(int intQueueID , long int64StatusID , int intStatusStringID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateStatusByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_statusID", int64StatusID);
				cmd.Parameters.Add("@q_statusStringID", intStatusStringID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();


			}

			return true;
		}

		/// <summary>
		/// Same parameters as updateStatusByQueueID, but calls the procedure variant named NoComm.
		/// </summary>
		public bool updateStatusNoCommByQueueID(int intQueueID , long int64StatusID , int intStatusStringID)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateStatusNoCommByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_statusID", int64StatusID);
				cmd.Parameters.Add("@q_statusStringID", intStatusStringID);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();


			}

			return true;
		}

		/// <summary>
		/// Updates status and name in a single procedure call, so both change together.
		/// </summary>
		public bool updateStatusAndQueueNameByQueueID(int intQueueID, long int64StatusID, int intStatusStringID, string strQueueName)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateStatusAndQueueNameByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_statusID", int64StatusID);
				cmd.Parameters.Add("@q_statusStringID", intStatusStringID);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();


			}

			return true;
		}

		/// <summary>
		/// This is the widest of the three updateQueueInfo overloads, each calling different SQL.
		/// Choosing an overload decides which columns change.
		/// </summary>
		public bool updateQueueInfo(int intQueueID , string strQueueName , string strShareName ,
									bool boolShared , bool boolPublished , string strLocation , string strComment ,
									string strDriverName , string strPortName , int intPortType,
									string strNetworkAddress , string strIPAddress , string strPortMonitorName
									)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateInfo";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
				cmd.Parameters.Add("@q_shareName", (SqlString)strShareName);
				cmd.Parameters.Add("@q_shared", boolShared);
				cmd.Parameters.Add("@q_published", boolPublished);
				cmd.Parameters.Add("@q_location", (SqlString)strLocation);
				cmd.Parameters.Add("@q_comment", (SqlString)strComment);
				cmd.Parameters.Add("@q_driverName", (SqlString)strDriverName);
				cmd.Parameters.Add("@q_portName", (SqlString)strPortName);
				cmd.Parameters.Add("@q_portType", intPortType);
				cmd.Parameters.Add("@q_networkAddress", (SqlString)strNetworkAddress);
				cmd.Parameters.Add("@q_ipAddress", (SqlString)strIPAddress);
				cmd.Parameters.Add("@q_portMonitorName", (SqlString)strPortMonitorName);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();


			}

			return true;
		}

		/// <summary>
		/// Changes only name, share, shared flag, location and comment, through
		/// queue_UpdateQueueInfo.
		/// </summary>
		public bool updateQueueInfo(int intQueueID , string strQueueName , string strShareName , 
									bool boolShared , string strLocation , string strComment )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateQueueInfo";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
				cmd.Parameters.Add("@q_shareName", (SqlString)strShareName);
				cmd.Parameters.Add("@q_shared", boolShared);
				cmd.Parameters.Add("@q_location", (SqlString)strLocation);
				cmd.Parameters.Add("@q_comment", (SqlString)strComment);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateQueueInfo(int intQueueID , string strQueueName , string strLocation, string strDriverName , string strPortName )
		{
			const string strSQLQuery = @"update [queue]
	                    set
		                    [queue].[q_queueName] = @strQueueName,
		                    [queue].[q_location] = @strLocation,
		                    [queue].[q_driverName] = @strDriverName,
		                    [queue].[q_portName] = @strPortName
	                    where ( [queue].[q_queueID] = @intQueueID )";
			
			// Update queue with driver name and port name.
			if (Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text,	strSQLQuery , 
				new SqlParameter ("@strQueueName", strQueueName),
				new SqlParameter ("@strLocation",	strLocation),
				new SqlParameter ("@strDriverName", strDriverName),
				new SqlParameter ("@strPortName", strPortName),
				new SqlParameter ("@intQueueID", intQueueID)
				) != null)
			{
				return true;
			}
			else
			{
				return false;
			}

		}

		public bool updateQueueNameByQueueID(int intQueueID , string queueName )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateQueueNameByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_queueName", (SqlString)queueName);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updatePortNameByQueueID(int intQueueID , string portName )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdatePortNameByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_portName", (SqlString)portName);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateIpAddressByQueueID(int intQueueID, string ipAddress )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateIpAddressByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_ipAddress", (SqlString)ipAddress);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}
		/// <summary>
		/// portType is boxed as an object so the parameter type is inferred from the int value.
		/// </summary>
		public bool updatePortTypeByQueueID(int intQueueID, int portType)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdatePortTypeByQueueID";
				cmd.Parameters.Add("@q_queueID", intQueueID);
				cmd.Parameters.Add("@q_portType", portType);
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		/// <summary>
		/// The reader owns the connection it opened and closes it when the reader is closed. The
		/// caller must dispose the reader.
		/// </summary>
		public IDataReader getAll()
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlDataAdapter da = new SqlDataAdapter();

			da.SelectCommand = new SqlCommand();
			da.SelectCommand.CommandType = CommandType.StoredProcedure;
			da.SelectCommand.CommandText = "queue_GetAll";
			da.SelectCommand.Connection = new SqlConnection(this.Dsn);
			da.SelectCommand.Connection.Open();

			return da.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public bool sharenameExistsByServerID(string strShareName , int intServerID )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_SharenameExistsByServerID";
				cmd.Parameters.Add("@q_shareName", (SqlString)strShareName);
				cmd.Parameters.Add("@sq_serverID", intServerID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@bRetVal";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = false;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return (bool)param.Value;
			}

		}

		/// <summary>
		/// True when the queue name is already used on the given server, as decided by the
		/// procedure.
		/// </summary>
		public bool queuenameExistsByServerID(string strQueueName , int intServerID )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_QueuenameExistsByServerID";
				cmd.Parameters.Add("@q_queueName", (SqlString)strQueueName);
				cmd.Parameters.Add("@sq_serverID", intServerID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@bRetVal";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = false;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return (bool)param.Value;
			}
		}

		/// <summary>
		/// True when the port name is already used on the given server, as decided by the
		/// procedure.
		/// </summary>
		public bool portnameExistsByServerID(string strPortName , int intServerID )
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_PortnameExistsByServerID";
				cmd.Parameters.Add("@q_portName", (SqlString)strPortName);
				cmd.Parameters.Add("@sq_serverID", intServerID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@bRetVal";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = false;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
				
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return (bool)param.Value;
			}

		}

		/// <summary>
		/// Builds the comma-separated id list the procedure expects, for example {3, 8, 15} becomes
		/// "3,8,15". The trailing comma is dropped, and an empty array sends an empty list. The
		/// columns string is passed through as given.
		/// </summary>
		public IDataReader getQueuesByQueueIDs( int [] queueIDs , string columns)
		{
			StringBuilder sb = new StringBuilder();			
			foreach (int i in queueIDs)
				sb.AppendFormat("{0},", i.ToString());
			if (sb.Length > 0)
				sb.Remove(sb.Length - 1,1);

			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetQueues";
			cmd.Parameters.Add("@nvcQueueIds", (SqlString) sb.ToString());
			cmd.Parameters.Add("@nvcColumns", (SqlString) columns);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// Same contract as getQueuesByComputersIDOrderBy, but scoped by domain id instead of
		/// computer id.
		/// </summary>
		public IDataReader getQueuesByDomainIDOrderBy(int intDomainID , string strOrderBy, string joinLanguageTableOn , bool bDescending, string strFilter)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandText = "queue_GetByDomainIDOrderBy";
			cmd.Parameters.Add("@c_DomainsID", intDomainID);
			cmd.Parameters.Add("@nvcOrderBy", (SqlString)strOrderBy);
			cmd.Parameters.Add("@nvcJoinLanguageTableOn", (SqlString)joinLanguageTableOn);
			cmd.Parameters.Add("@bSortDescending", (SqlBoolean)bDescending);
			cmd.Parameters.Add("@nvcFilterBy", (SqlString)strFilter);
			
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}


		public bool updatePublishedByQueueID(int queueID , bool blnPublished)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdatePublishedByQueueID";
				cmd.Parameters.Add("@q_queueID", queueID);
				cmd.Parameters.Add("@q_published", blnPublished);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
                
				// Open the connection.
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		/// <summary>
		/// driver is added without a SqlString cast, unlike the other string parameters in this
		/// file.
		/// </summary>
		public bool updateDriverByQueueID(int queueID, string driver)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateDriverByQueueID";
				cmd.Parameters.Add("@q_queueID", queueID);
				cmd.Parameters.Add("@q_driverName", driver);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
                
				// Open the connection.
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateAccountingByQueueID(int queueID, bool blnAccounting)
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				// Set up a command.
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_UpdateAccountingByQueueID";
				cmd.Parameters.Add("@q_queueID", queueID);
				cmd.Parameters.Add("@q_accounting", blnAccounting);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
                
				// Open the connection.
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool isServerQueue(int intQueueID)
		{
			using ( SqlConnection conn = new SqlConnection( this.Dsn) )
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_IsServerQueue";
				cmd.Parameters.Add("@q_queueID", intQueueID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@retval";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return Convert.ToBoolean(param.Value);
			}
		}

		public bool isActiveDirectoryQueue(int intQueueID)
		{
			using ( SqlConnection conn = new SqlConnection( this.Dsn) )
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_IsActiveDirectoryQueue";
				cmd.Parameters.Add("@q_queueID", intQueueID);

				SqlParameter param = new SqlParameter();
				param.Direction = ParameterDirection.Output;
				param.ParameterName = "@retval";
				param.SqlDbType = SqlDbType.Bit;
				param.Value = 0;
				cmd.Parameters.Add(param);

				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
				
				return Convert.ToBoolean(param.Value);
			}
		}

		/// <summary>
		/// Column, filter and join strings are forwarded unchanged, and the procedure builds the
		/// result from them.
		/// </summary>
		public IDataReader GetFilterValues(int serverID, string column , string filter , string joinLanguageTableOn)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();

			cmd.Connection = conn;
			cmd.CommandText = "queue_GetFilterValues";
			cmd.Parameters.Add("@iServerID", serverID);
			cmd.Parameters.Add("@nvcColumnName", (SqlString) column);
			cmd.Parameters.Add("@nvcFilterBy", (SqlString) filter);
			cmd.Parameters.Add("@nvcJoinLanguageTableOn", (SqlString) joinLanguageTableOn);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader GetFilterValuesDomain(int domainID, string column , string filter, string joinLanguageTableOn)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();

			cmd.Connection = conn;
			cmd.CommandText = "queue_GetFilterValuesDomain";
			cmd.Parameters.Add("@iDomainID", domainID);
			cmd.Parameters.Add("@nvcColumnName", (SqlString) column);
			cmd.Parameters.Add("@nvcFilterBy", (SqlString) filter);
			cmd.Parameters.Add("@nvcJoinLanguageTableOn", (SqlString) joinLanguageTableOn);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// queueIDs is passed as one string. Its format must be what the procedure expects, for
		/// example "3,8,15".
		/// </summary>
		public IDataReader getServerNamesForQueues(string queueIDs)
		{
			SqlConnection conn = new SqlConnection(this.Dsn);
			SqlCommand cmd = new SqlCommand();

			cmd.Connection = conn;
			cmd.CommandText = "queue_getServerNamesForQueues";
			cmd.Parameters.Add("@queueIDs", queueIDs);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		#region Server-side discovery 
		/// <summary>
		/// The values are matched to the procedure's parameters by position, not by name. queueID
		/// and addedByJTA must stay in the order the procedure declares its parameters.
		/// </summary>
		public void updateAddedByJTA(int queueID, bool addedByJTA)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(this.Dsn, "queue_UpdateAddedByJTA", queueID, addedByJTA);
		}
		/// <summary>
		/// maps networked or non-networked queues to their corresponding devices (printers)
		/// </summary>
		public bool mapQueuesToPrintersNetworked()
		{
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandText = "queue_MapQueuesToPrinters";
				// Gets a longer timeout than the 90 seconds used elsewhere, since it maps every
				// queue in a single procedure call. Always returns true when that call completes.
				cmd.CommandTimeout = 120;
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return true;
			}
		}
		#endregion
	}
}
