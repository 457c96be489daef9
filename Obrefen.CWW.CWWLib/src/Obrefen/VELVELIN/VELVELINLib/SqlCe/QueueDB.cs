using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data access for the [queue] table in the embedded database. Each call runs its SQL through
	/// XDADbHelper against the connection string passed to the constructor.
	/// </summary>
	internal class QueueDB : BaseDB, IQueueDB
	{
		public QueueDB(string Dsn)
			: base(Dsn)
		{
		}

		/// <summary>
		/// Links queues to printers and tidies up printer rows, in seven separate statements that
		/// run in a fixed order. Each statement is wrapped on its own, so a failure in one does not
		/// stop the later ones. The method always returns true, whatever any step did.
		/// </summary>
		public bool mapQueuesToPrintersNetworked()
		{
			// Step 1 copies the matching printer's ID onto every queue whose IP address equals a
			// printer's IP address. The later steps read the q_printerID values this step writes,
			// so it has to run first.
			string strSqlQuery = "update [queue] set [q_printerID] = [p_printerID] from [queue] ";
			strSqlQuery += "inner join [printer] on [p_ipAddress] = [q_ipAddress] ";
			strSqlQuery += "where [q_ipAddress] is not null and [q_ipAddress] <> ''";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 2 sets q_printerID to 4 for queues that have an IP address but whose current
			// printer ID is not among those matched by IP in step 1. Rows already holding 5 are
			// left alone.
			strSqlQuery = "update [queue] set [q_printerID] = 4 where (";
			strSqlQuery += "[q_printerID] not in (select [q_printerID] from [queue] ";
			strSqlQuery += "inner join [printer] on [p_ipAddress] = [q_ipAddress] ";
			strSqlQuery += "where [q_ipAddress] is not null and [q_ipAddress] <> ''";
			strSqlQuery += ") and [q_printerID] <> 5 and [q_ipAddress] is not null and [q_ipAddress] <> '')";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 3 sets q_printerID to 4 for any queue whose printer ID has no row in [printer].
			// This covers queues with no IP address that step 2 skipped.
			strSqlQuery = "update [queue] ";
			strSqlQuery += "set";
			strSqlQuery += "\t[q_printerID] = 4 ";
			strSqlQuery += "where (";
			strSqlQuery += "[q_printerID] not in ";
			strSqlQuery += "(select [q_printerID] from [queue] inner join [printer] on [p_printerID] = [q_printerID])";
			strSqlQuery += ")";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 4 deletes type-8 printers with an ID above 99 that no queue points to any more.
			// It runs after steps 2 and 3 so that printers whose queues were just moved to 4 are
			// removed as well.
			strSqlQuery = "delete from [printer] ";
			strSqlQuery += "where (";
			strSqlQuery += "[p_type] = 8 and [p_printerID] > 99 and [p_printerID] not in ";
			strSqlQuery += "(select [p_printerID] from [printer] inner join [queue] on  [p_printerID] = [q_printerID])";
			strSqlQuery += ")";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 5 copies the queue's last-communication times onto the type-8 printers (ID
			// above 99) that survived step 4. If several queues share a printer, the joined update
			// leaves one of their values and does not choose which.
			strSqlQuery = "update [printer] ";
			strSqlQuery += "set [p_lastComm] = [q_lastComm], [p_lastCommAttempt] = [q_lastCommAttempt] ";
			strSqlQuery += "from [printer] inner join [queue] on [q_printerID] = [p_printerID] ";
			strSqlQuery += "where [p_printerID] > 99 and [p_type] = 8";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 6 sets q_printerID back to 0 for queues on printer 8 whose port type is not
			// '2', '3' or '4'. The port type is compared as text here, while addQueue stores it as
			// an int.
			strSqlQuery = "update [queue] ";
			strSqlQuery += "set [q_printerID] = 0 ";
			strSqlQuery += "where ([q_printerID] = 8 and [q_portType] <> '2' and [q_portType] <> '3' and [q_portType] <> '4')";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			// Step 7 runs last, so queues on this port name and port monitor end up with printer
			// ID 9 even if an earlier step gave them another value.
			strSqlQuery = "update [queue] ";
			strSqlQuery += "set [q_printerID] = 9 ";
			strSqlQuery += "where ([q_portName] = 'ezPrint' and [q_portMonitorName] = 'Obrefen Mobile Port')";
			try
			{
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
			}
			catch (OleDbException oleDbException)
			{
				oleDbException.ToString();
			}
			catch (ArgumentException ex)
			{
				ex.ToString();
			}
			catch (InvalidOperationException ex)
			{
				ex.ToString();
			}
			catch (SqlCeException ex)
			{
				ex.ToString();
			}
			catch (SqlException ex)
			{
				ex.ToString();
			}
			return true;
		}

		/// <summary>
		/// Inserts one queue row and returns the record ID reported by XDADbHelper. The SQL
		/// parameter order differs from the argument order (the printer ID comes before the server
		/// ID), so the names must be kept in step when either list changes.
		/// </summary>
		public int addQueue(int intServerID, int intPrinterID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, long int64StatusID, int intStatusStringID, string strLocation, string strComment, string strDriverName, string strPortName, int intPortType, string strNetworkAddress, string strIPAddress, string strPortMonitorName, System.DateTime dtLastComm, System.DateTime dtLastCommAttempt, bool blAccounting)
		{
			string strSqlQuery = "insert into [queue]\r\n        ( [queue].[q_printerID],[queue].[q_ComputersID],[queue].[q_queueName],[queue].[q_shareName],[queue].[q_shared],[queue].[q_published],[queue].[q_statusID],[queue].[q_statusStringID],[queue].[q_lastComm],[queue].[q_lastCommAttempt],[queue].[q_location],[queue].[q_comment],[queue].[q_driverName],[queue].[q_portName],[queue].[q_portType],[queue].[q_networkAddress],[queue].[q_ipAddress],[queue].[q_portMonitorName] ,[queue].[q_accounting])\r\n    values\r\n        ( @intPrinterID,@intServerID,@strQueueName,@strShareName,@boolShared,@boolPublished,@int64StatusID,@intStatusStringID,@dtLastComm,@dtLastCommAttempt,@strLocation,@strComment,@strDriverName,@strPortName,@intPortType,@strNetworkAddress,@strIPAddress,@strPortMonitorName, @blAccounting )";
			// Both date arguments pass through BaseDB.formatCanonicalDate and are not bound as
			// DateTime, so they reach the database in the form that helper produces.
			return XDADbHelper.ExecuteNonQueryReturnRecordID(this.Dsn, strSqlQuery, new KeyValuePair<string, object>("@intPrinterID", intPrinterID), new KeyValuePair<string, object>("@intServerID", intServerID), new KeyValuePair<string, object>("@strQueueName", strQueueName), new KeyValuePair<string, object>("@strShareName", strShareName), new KeyValuePair<string, object>("@boolShared", boolShared), new KeyValuePair<string, object>("@boolPublished", boolPublished), new KeyValuePair<string, object>("@int64StatusID", int64StatusID), new KeyValuePair<string, object>("@intStatusStringID", intStatusStringID), new KeyValuePair<string, object>("@dtLastComm", BaseDB.formatCanonicalDate(dtLastComm)), new KeyValuePair<string, object>("@dtLastCommAttempt", BaseDB.formatCanonicalDate(dtLastCommAttempt)), new KeyValuePair<string, object>("@strLocation", strLocation), new KeyValuePair<string, object>("@strComment", strComment), new KeyValuePair<string, object>("@strDriverName", strDriverName), new KeyValuePair<string, object>("@strPortName", strPortName), new KeyValuePair<string, object>("@intPortType", intPortType), new KeyValuePair<string, object>("@strNetworkAddress", strNetworkAddress), new KeyValuePair<string, object>("@strIPAddress", strIPAddress), new KeyValuePair<string, object>("@strPortMonitorName", strPortMonitorName), new KeyValuePair<string, object>("@blAccounting", blAccounting));
		}

		/// <summary>
		/// Deletes every queue whose printer has p_type 8. Rows are picked through an ID subquery,
		/// so queues whose printer ID has no printer row are kept.
		/// </summary>
		public void DeleteAllLocallyConnected()
		{
			string strSqlQuery = "delete queue where\r\n                    (\r\n                        q_queueID\r\n\t\t                in\r\n\t\t                (\r\n\t\t\t                select\r\n\t\t\t\t                q_queueID\r\n\t\t\t                from\r\n\t\t\t\t                queue\r\n\t\t\t                inner join\r\n\t\t\t\t                printer\r\n\t\t\t                on\r\n\t\t\t\t                q_printerID = p_printerID\r\n\t\t\t                where\r\n\t\t\t                (\r\n\t\t\t\t                p_type = 8\r\n\t\t\t                )\r\n\t\t            )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
		}

		/// <summary>
		/// Removes every row of the table, with no filter.
		/// </summary>
		public void DeleteAllQueues()
		{
			string strSqlQuery = "delete [Queue]";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery);
		}

		/// <summary>
		/// Deletes every queue with this network address, however many that is. It returns true
		/// even when no row matched.
		/// </summary>
		public bool deleteQueueByNetworkAddress(string strNetworkAddress)
		{
			string strSqlQuery = "delete [queue] where ([queue].[q_networkAddress] = @q_networkAddress)";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@q_networkAddress", strNetworkAddress));
			return true;
		}

		/// <summary>
		/// Returns true whether or not a row with this ID existed.
		/// </summary>
		public bool deleteQueueByQueueID(int intQueueID)
		{
			string strSqlQuery = "delete [queue] where ([queue].[q_queueID] = @q_queueID)";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@q_queueID", intQueueID));
			return true;
		}

		public IDataReader getAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getByDirectoryIDAndQueueName(int intDirectoryID, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getByNetworkAddress(string strNetworkAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Inner join with Computers: a queue whose q_ComputersID has no Computers row is left out
		/// of the result.
		/// </summary>
		public IDataReader getByPrinterID(int intPrinterID)
		{
			string strSqlQuery = "SELECT queue.q_queueID, queue.q_queueName, queue.q_statusID, queue.q_shareName, queue.q_location,\r\n\t\t        queue.q_lastComm, queue.q_lastCommAttempt, queue.q_shared, queue.q_published, Computers.c_DomainsID,\r\n\t\t        Computers.c_Name, Computers.c_DNSName,Computers.c_OSType, Computers.c_OSTypeStringID, c_XrxAcctAgent, queue.q_portName, \r\n\t\t        queue.q_portMonitorName, queue.q_networkAddress, queue.q_ipAddress, queue.q_driverName,\r\n\t\t        queue.q_portType,queue.q_accounting, queue.q_comment\r\n\t            FROM queue \r\n\t            INNER JOIN Computers\r\n\t            ON Computers.c_ComputersID = queue.q_ComputersID\r\n\t            WHERE     (queue.q_printerID = @intPrinterID)";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intPrinterID", intPrinterID));
		}

		public IDataReader getByPrinterIDAndQueueID(int intPrinterID, int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Both joins are inner, so a queue must have both a printer row and a computer row to
		/// appear. With select *, columns from all three tables come back together.
		/// </summary>
		public IDataReader getByPrinterType(int intPrinterType)
		{
			string strSqlQuery = "select * from queue\r\n\t            inner join\r\n\t\t            printer on p_printerID = q_printerID\r\n\t            INNER JOIN Computers\r\n\t\t            ON Computers.c_ComputersID = queue.q_ComputersID\r\n\t            where\r\n\t\t            p_type = @intPrinterType";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intPrinterType", intPrinterType));
		}

		public IDataReader getByQueueID(int intQueueID)
		{
			string strSqlQuery = "select * \r\n                                    from [queue]\r\n                                    where ( [queue].[q_queueID] = @intQueueID )";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intQueueID", intQueueID));
		}

		public IDataReader getByQueueIDNoLock(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getByServerID(int intServerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getByServerIDAndQueueName(int intServerID, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getCountByComputerName(string strComputerName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public DataSet getDataSetByPrinterID(int printerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceQueuesByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Despite the name, every queue of the given computer is returned, not only device queues.
		/// </summary>
		public IDataReader getDeviceQueuesByServerID(int intServerID)
		{
			string strSqlQuery = "SELECT queue.*, Computers.c_Name, Computers.c_DNSName\r\n\t                FROM queue \r\n\t                INNER JOIN Computers\r\n\t                ON Computers.c_ComputersID = queue.q_ComputersID\r\n\t                WHERE     (Computers.c_ComputersID = @intServerID)";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intServerID", intServerID));
		}

		/// <summary>
		/// DISTINCT only collapses rows that are identical in every selected column. Because
		/// q_queueID is selected, each queue appears once per Computers match.
		/// </summary>
		public IDataReader getDistinctQueuesByPrinterID(int intPrinterID)
		{
			string strSqlQuery = "\t\r\n                                    SELECT DISTINCT \r\n\t                                queue.q_queueID,queue.q_printerID,queue.q_queueName, queue.q_shareName, queue.q_shared, queue.q_statusID, queue.q_lastComm, \r\n\t                                queue.q_lastCommAttempt, queue.q_location, Computers.c_Name, Computers.c_IPAddress, Computers.c_DomainsID,\r\n\t                                Computers.c_OSType, queue.q_portName,  queue.q_portMonitorName, queue.q_networkAddress, \r\n\t                                queue.q_ipAddress, queue.q_driverName, queue.q_portType, queue.q_accounting, queue.q_Comment\r\n\t                                FROM  queue \r\n\t                                INNER JOIN Computers \r\n\t                                ON  Computers.c_ComputersID = queue.q_ComputersID \r\n   \t                                WHERE     (queue.q_printerID = @q_printerID)\t";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@q_printerID", intPrinterID));
		}

		public IDataReader GetFilterValues(int serverID, string column, string filter, string joinLanguageTableOn)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetFilterValuesDomain(int domainID, string column, string filter, string joinLanguageTableOn)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getManagedByPrinterID(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getNoAnswerByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Returns the queues of one computer whose printer ID is 4, which is the value
		/// mapQueuesToPrintersNetworked gives to queues it could not match.
		/// </summary>
		public IDataReader getNoAnswerByServerID(int intServerID)
		{
			string strSqlQuery = "SELECT queue.q_queueID,queue.q_printerID,queue.q_queueName, queue.q_statusID, queue.q_shareName, queue.q_location,\r\n\t                queue.q_lastComm, queue.q_lastCommAttempt, queue.q_shared, \r\n\t                Computers.c_Name, Computers.c_IPAddress, Computers.c_OSType, queue.q_portName, \r\n\t                queue.q_portMonitorName, queue.q_networkAddress, queue.q_ipAddress, queue.q_driverName,\r\n\t                queue.q_portType, Computers.c_DomainsID \r\n\t                FROM queue \r\n\t                INNER JOIN Computers\r\n\t                ON Computers.c_ComputersID = queue.q_ComputersID\r\n\t                WHERE (Computers.c_ComputersID = @intServerID and queue.q_printerID = 4)";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intServerID", intServerID));
		}

		public int getPrinterIDIDByQueueID(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getPublishedCountByComputerName(string strComputerName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Both tables are selected with *, so any column name present in both tables appears twice
		/// in the reader.
		/// </summary>
		public IDataReader getQueueAndComputerInfoByQueueID(int intQueueID)
		{
			string strSqlQuery = "SELECT queue.*, Computers.* FROM queue INNER JOIN Computers ON Computers.c_ComputersID = queue.q_ComputersID WHERE (queue.q_queueID = @intQueueID)";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intQueueID", intQueueID));
		}

		public int getQueueCount()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getQueueIDByServerIDAndIPAddressAndQueueName(int intServerID, string strIPAddress, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getQueueIDByServerIDAndNetworkAddressAndQueueName(int intServerID, string strNetworkAddress, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Returns 0 when no row matches or when the scalar is not an int. Callers cannot tell
		/// these cases apart from a real ID of 0. If several queues on the server share the name,
		/// the first row's ID is returned.
		/// </summary>
		public int getQueueIDByServerIDAndQueueName(int intServerID, string strQueueName)
		{
			string strSqlQuery = "SELECT queue.q_queueID \r\n\t                from queue inner join  Computers ON Computers.c_ComputersID = queue.q_ComputersID\r\n\t                where ( Computers.c_ComputersID = @intServerID and\r\n\t                         queue.q_queueName = @strQueueName )";
			object objId = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intServerID", intServerID), new KeyValuePair<string, object>("@strQueueName", strQueueName));
			if (objId is int)
			{
				return (int)objId;
			}
			return 0;
		}

		public int getQueueIDByServerNameOrServerDnsNameAndQueueName(string strServerNameorDnsName, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getQueueIDByServerNameOrServerDnsNameAndShareName(string strServerNameorDnsName, string strShareName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesAndADByQueueID(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesAndServerByQueueID(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesByComputersIDOrderBy(int intComputersID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesByDomainIDOrderBy(int intDomainID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesByQueueIDs(int[] queueIDs, string columns)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getQueuesByServerIDAndAccounting(int intServerID, string strDiscardQueueList, bool blAccounting)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getServerNamesForQueues(string queueIDs)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool isActiveDirectoryQueue(int intQueueID)
		{
			// True when any published row has this ID. A queue that does not exist and an
			// unpublished queue both give false.
			string strSqlQuery = "select * from Queue\r\n                            where ( Queue.q_queueID = @intQueueID and q_published = 1 )";
			if (XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intQueueID", intQueueID)) != null)
			{
				return true;
			}
			return false;
		}

		public bool isServerQueue(int intQueueID)
		{
			// True only when the queue exists and its computer is marked c_Managed = 1.
			string strSqlQuery = "select * from Queue INNER JOIN Computers ON Computers.c_ComputersID = queue.q_ComputersID where (Queue.q_queueID = @intQueueID and Computers.c_Managed = 1)";
			if (XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intQueueID", intQueueID)) != null)
			{
				return true;
			}
			return false;
		}

		public bool portnameExistsByServerID(string strPortName, int intServerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool queueExists(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool queuenameExistsByServerID(string strQueueName, int intServerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool sharenameExistsByServerID(string strShareName, int intServerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool unpublishQueueByQueueID(int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateAccountingByQueueID(int queueID, bool blnAccounting)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Sets q_addedByJTA for one queue. Nothing is reported when the ID has no row.
		/// </summary>
		public void updateAddedByJTA(int queueID, bool addedByJTA)
		{
			string strSqlQuery = "update [queue] set [q_addedByJTA] = @q_addedByJTA\twhere ( [q_queueID] = @q_queueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@q_addedByJTA", addedByJTA), new KeyValuePair<string, object>("@q_queueID", queueID));
		}

		public bool updateDriverByQueueID(int queueID, string driver)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Assigns the printer directly. A later call to mapQueuesToPrintersNetworked can overwrite
		/// this value according to the queue's IP address.
		/// </summary>
		public void updatePrinterID(int intQueueID, int intPrinterID)
		{
			string strSqlQuery = "update [queue]\r\n\t                set\r\n\t\t                [queue].[q_printerID] = @intPrinterID\r\n\t                where\r\n\t\t                [queue].[q_queueID] = @intQueueID";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@intQueueID", intQueueID), new KeyValuePair<string, object>("@intPrinterID", intPrinterID));
		}

		public bool updatePublishedByQueueID(int queueID, bool blnPublished)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Overwrites every listed column, so a null argument is written as it stands and is not
		/// skipped. The bool result is true once the update has run, not taken from the
		/// number of rows changed.
		/// </summary>
		public bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, bool boolPublished, string strLocation, string strComment, string strDriverName, string strPortName, int intPortType, string strNetworkAddress, string strIPAddress, string strPortMonitorName)
		{
			string strSqlQuery = "update [queue]\r\n\t                    set\r\n\t\t                    [queue].[q_queueName] = @strQueueName,\r\n\t\t                    [queue].[q_shareName] = @strShareName,\r\n\t\t                    [queue].[q_shared] = @boolShared,\r\n\t\t                    [queue].[q_published] = @boolPublished,\r\n\t\t                    [queue].[q_location] = @strLocation,\r\n\t\t                    [queue].[q_comment] = @strComment,\r\n\t\t                    [queue].[q_driverName] = @strDriverName,\r\n\t\t                    [queue].[q_portName] = @strPortName,\r\n\t\t                    [queue].[q_portType] = @intPortType,\r\n\t\t                    [queue].[q_networkAddress] = @strNetworkAddress,\r\n\t\t                    [queue].[q_ipAddress] = @strIPAddress,\r\n\t\t                    [queue].[q_portMonitorName] = @strPortMonitorName\r\n\t                    where ( [queue].[q_queueID] = @intQueueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@strQueueName", strQueueName), new KeyValuePair<string, object>("@strShareName", strShareName), new KeyValuePair<string, object>("@boolShared", boolShared), new KeyValuePair<string, object>("@boolPublished", boolPublished), new KeyValuePair<string, object>("@strLocation", strLocation), new KeyValuePair<string, object>("@strComment", strComment), new KeyValuePair<string, object>("@strDriverName", strDriverName), new KeyValuePair<string, object>("@strPortName", strPortName), new KeyValuePair<string, object>("@intPortType", intPortType), new KeyValuePair<string, object>("@strNetworkAddress", strNetworkAddress), new KeyValuePair<string, object>("@strIPAddress", strIPAddress), new KeyValuePair<string, object>("@strPortMonitorName", strPortMonitorName), new KeyValuePair<string, object>("@intQueueID", intQueueID));
			return true;
		}

		/// <summary>
		/// Changes only the name, location, driver and port name. Share, published and address
		/// columns keep their stored values.
		/// </summary>
		public bool updateQueueInfo(int intQueueID, string strQueueName, string strLocation, string strDriverName, string strPortName)
		{
			string strSqlQuery = "update [queue]\r\n\t                    set\r\n\t\t                    [queue].[q_queueName] = @strQueueName,\r\n\t\t                    [queue].[q_location] = @strLocation,\r\n\t\t                    [queue].[q_driverName] = @strDriverName,\r\n\t\t                    [queue].[q_portName] = @strPortName\r\n\t                    where ( [queue].[q_queueID] = @intQueueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@strQueueName", strQueueName), new KeyValuePair<string, object>("@strLocation", strLocation), new KeyValuePair<string, object>("@strDriverName", strDriverName), new KeyValuePair<string, object>("@strPortName", strPortName), new KeyValuePair<string, object>("@intQueueID", intQueueID));
			return true;
		}

		public bool updateQueueInfo(int intQueueID, string strQueueName, string strShareName, bool boolShared, string strLocation, string strComment)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateQueueNameByQueueID(int intQueueID, string queueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updatePortNameByQueueID(int intQueueID, string portName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateIpAddressByQueueID(int intQueueID, string ipAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updatePortTypeByQueueID(int intQueueID, int portType)
		{
			string strSqlQuery = "update [queue]\r\n                        set\r\n                            [queue].[q_portType] = @portType\r\n                        where ( [queue].[q_queueID] = @intQueueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@portType", portType), new KeyValuePair<string, object>("@intQueueID", intQueueID));
			return true;
		}

		public bool updateStatusAndQueueNameByQueueID(int intQueueID, long int64StatusID, int intStatusStringID, string strQueueName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Records a successful contact: both q_lastComm and q_lastCommAttempt take the database's
		/// GetDate(), not the client clock.
		/// </summary>
		public bool updateStatusByQueueID(int intQueueID, long int64StatusID, int intStatusStringID)
		{
			string strSqlQuery = "update [queue]\r\n                        set\r\n                            [queue].[q_statusID] = @int64StatusID,\r\n                            [queue].[q_statusStringID] = @intStatusStringID,\r\n                            [queue].[q_lastComm] = GetDate(),\r\n                            [queue].[q_lastCommAttempt] = GetDate()\r\n                        where ( [queue].[q_queueID] = @intQueueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@int64StatusID", int64StatusID), new KeyValuePair<string, object>("@intStatusStringID", intStatusStringID), new KeyValuePair<string, object>("@intQueueID", intQueueID));
			return true;
		}

		/// <summary>
		/// Records an attempt without contact: only q_lastCommAttempt moves, and q_lastComm keeps
		/// its last value. This time comes from the local DateTime.Now passed through
		/// formatCanonicalDate, whereas updateStatusByQueueID uses the database clock.
		/// </summary>
		public bool updateStatusNoCommByQueueID(int intQueueID, long int64StatusID, int intStatusStringID)
		{
			string strSqlQuery = "update [queue] set [queue].[q_statusID] = @q_statusID, [queue].[q_statusStringID] = @q_statusStringID, [queue].[q_lastCommAttempt] = @q_lastCommAttempt where ( [queue].[q_queueID] = @q_queueID )";
			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, strSqlQuery, new KeyValuePair<string, object>("@q_statusID", int64StatusID), new KeyValuePair<string, object>("@q_statusStringID", intStatusStringID), new KeyValuePair<string, object>("@q_lastCommAttempt", BaseDB.formatCanonicalDate(DateTime.Now)), new KeyValuePair<string, object>("@q_queueID", intQueueID));
			return true;
		}
	}
}
