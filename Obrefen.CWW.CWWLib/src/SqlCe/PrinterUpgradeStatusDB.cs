using System;
using System.Collections.Generic;
using System.Data;


namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Reads and writes upgrade progress rows in printerUpgradeStatus and the per-check rows in
	/// PrinterUpgradePostStatus. Each SQL command is built with String.Format, so every query runs
	/// on its own call to the helper and nothing here holds a transaction across calls.
	/// </summary>
	internal class PrinterUpgradeStatusDB : BaseDB, IPrinterUpgradeStatusDB
	{
		public PrinterUpgradeStatusDB(String Dsn)
			: base(Dsn)
		{
		}

		/// <summary>
		/// printerList is a comma-separated list of printer IDs. Each parsed ID gets one row for
		/// taskId with operation status 0. Nothing checks for an existing row, so passing the same
		/// ID twice adds two rows for that printer and task.
		/// </summary>
		public void addUpgradePrinters(String printerList, int taskId)
		{
				String[] printerIdArray = printerList.Split(new Char[] { ',' });

				foreach (string printerId in printerIdArray)
				{
					int printerIdValue;
					// Blank or non-numeric entries, such as the empty piece left by a trailing
					// comma in "3,5,", are skipped rather than stopping the whole list.
					if (!Int32.TryParse(printerId.Trim(), out printerIdValue))
					{
						continue;
					}

					String commandStr = String.Format(@"INSERT INTO printerUpgradeStatus(pus_ptid, pus_printerID, pus_operationStatus)
	                                         VALUES ({0}, {1}, {2})", taskId, printerIdValue, 0);

					XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
				}
		}

		/// <summary>
		/// Records the outcome of one post-upgrade check, keyed by the status row and the check
		/// counter checkEveryTotal.
		/// </summary>
		public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
		{
            string commandStr = String.Format(@"insert into PrinterUpgradePostStatus (PrinterUpgradeStatusID, CheckEveryTotal, Status) 
                                        values ({0}, {1}, {2})", printerUpgradeStatusID, checkEveryTotal, status);
            
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		/// <summary>
		/// Returns -1 when no check row exists for this status row and counter, so callers can tell
		/// "not yet recorded" from a stored status.
		/// </summary>
		public int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal)
		{
			int status = -1;
			String commandStr = String.Format(@"select Status from PrinterUpgradePostStatus where PrinterUpgradeStatusID = {0} and CheckEveryTotal = {1}", printerStatusUpgradeID, checkEveryTotal);

			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				// Only the first matching row is read. If duplicates were inserted for the same
				// counter, the later ones are ignored here.
				if (reader.Read())
				{
					status = getDBInt32(reader, "Status");
				}
			}

			return status;
		}

		/// <summary>
		/// Changes every row that matches the pair. If no row matches, nothing is written and no
		/// error is raised.
		/// </summary>
		public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status)
		{
			String commandStr = String.Format(@"update PrinterUpgradePostStatus set Status = {0}
                                where PrinterUpgradeStatusID = {1} and CheckEveryTotal = {2}", status, printerStatusUpgradeID, checkEveryTotal);
										
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		/// <summary>
		/// Lists status rows whose operation status is 2. It gives the same result as
		/// getAllPrinterUpgradesByOpStatus(2) but runs through XDADbHelper.
		/// </summary>
		public List<int> getAllVerifyingPrinterUpgrades()
		{
			List<int> statusIds = new List<int>();

			String commandStr = String.Format("SELECT pus_id FROM printerUpgradeStatus WHERE pus_operationStatus = {0}", 2);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					statusIds.Add(getDBInt32(reader, "pus_id"));
				}
			}

			return statusIds;
		}

		public List<int> getAllPrinterUpgradesByOpStatus(int operationStatus)
		{
			List<int> statusIds = new List<int>();

			String commandStr = String.Format(@"SELECT pus_id FROM printerUpgradeStatus WHERE pus_operationStatus = {0}", operationStatus);
			// This call goes through OleDbHelper rather than XDADbHelper, unlike the rest of the
			// class.
			using (IDataReader reader = Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteReader(
	Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					statusIds.Add(getDBInt32(reader, "pus_id"));
				}
			}

			return statusIds;
		}

		/// <summary>
		/// The single-value getters below loop over every returned row and keep the last one. If no
		/// row is found they return their starting value: -1 for numbers, "" for strings,
		/// DateTime.MinValue for the date.
		/// </summary>
		public int getAttempts(int pus_id)
		{
			int attempts = -1;

			String commandStr = String.Format("SELECT pus_attempt FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					attempts = getDBInt32(reader, "pus_attempt");
				}
			}

			return attempts;
		}

		public DataTable getDataTableByTaskId(int taskId)
		{
			String commandStr = String.Format(@"select printerUpgradeStatus.*, p_model, p_ipAddress, pt_name from 
                                          printerUpgradeStatus inner join printer on pus_printerID = 
                                         p_printerID inner join printerUpgradeTasks on pus_ptid = pt_id where pus_ptid = {0}", taskId);
			DataSet ds = XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, commandStr);

			// An empty table with the same name is returned when the query yields no table, so
			// callers never receive null.
			DataTable dataTable = new DataTable("Task" + taskId);

			if (ds.Tables.Count > 0)
			{
				dataTable = ds.Tables[0];
				// The table is renamed "Task" plus the id, for example "Task12", whatever name the
				// helper gave it.
				dataTable.TableName = "Task" + taskId;
			}

			return dataTable;
		}

		public DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID)
		{
			// Check rows come back in ascending CheckEveryTotal order, so the first row is the
			// earliest check.
			String commandStr = String.Format("select PrinterUpgradePostStatus.* from PrinterUpgradePostStatus inner join printerUpgradeStatus on pus_id = PrinterUpgradePostStatus.PrinterUpgradeStatusID where pus_id ={0} order by PrinterUpgradePostStatus.PrinterUpgradeStatusID, PrinterUpgradePostStatus.CheckEveryTotal", printerUpgradeStatusID);
			return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, commandStr);
		}

		public DataSet getFinalPrinterUpgradeStatusId(int printerUpgradeStatusID)
		{
			// Sorting CheckEveryTotal in descending order and taking top (1) picks the check with
			// the highest counter, together with the row's current operation status.
			String commandStr = String.Format("select top (1) PrinterUpgradePostStatus.*, pus_operationStatus from PrinterUpgradePostStatus inner join printerUpgradeStatus on pus_id = PrinterUpgradePostStatus.PrinterUpgradeStatusID where pus_id = {0} order by PrinterUpgradePostStatus.PrinterUpgradeStatusID, PrinterUpgradePostStatus.CheckEveryTotal DESC", printerUpgradeStatusID);
			return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, commandStr);
		}

		public String getFinalFirmware(int pus_id)
		{
			String firmware = "";

			String commandStr = String.Format("SELECT pus_finalFirmware FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					firmware = getDBString(reader, "pus_finalFirmware");
				}
			}

			return firmware;
		}

		public int getOperationStatus(int pusId)
		{
			int operationStatus = -1;

			String commandStr = String.Format("SELECT pus_operationStatus FROM printerUpgradeStatus WHERE pus_id = {0}", pusId);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					operationStatus = getDBInt32(reader, "pus_operationStatus");
				}
			}

			return operationStatus;
		}

		public String getOriginalFirmware(int pus_id)
		{
			String firmware = "";

			String commandStr = String.Format("SELECT pus_orignalFirmware FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					firmware = getDBString(reader, "pus_orignalFirmware");
				}
			}

			return firmware;
		}

		public int getPollCount(int pus_id)
		{
			int pollCount = -1;

			String commandStr = String.Format("SELECT pus_pollCount FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					pollCount = getDBInt32(reader, "pus_pollCount");
				}
			}

			return pollCount;
		}

		public DateTime getPollDate(int pus_id)
		{
			DateTime pollDate;
			pollDate = new DateTime();

			String commandStr = String.Format("SELECT pus_pollDate FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					pollDate = getDBDateTime(reader, "pus_pollDate");
				}
			}

			return pollDate;
		}

		public int getPrinterId(int pus_id)
		{
			int printerId = -1;

			String commandStr = String.Format("SELECT pus_printerID FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					printerId = getDBInt32(reader, "pus_printerID");
				}
			}

			return printerId;
		}

		public List<int> getPrinterIdsByTaskId(int taskId)
		{
			List<int> printerIds = new List<int>();

			String commandStr = String.Format("SELECT pus_printerID FROM printerUpgradeStatus WHERE pus_ptid = {0}", taskId);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					printerIds.Add(getDBInt32(reader, "pus_printerID"));
				}
			}

			return printerIds;
		}

		public int getPrinterUpgradeStatusId(int printerId, int taskId)
		{
			int pusId = -1;

			String commandStr = String.Format("SELECT pus_id FROM printerUpgradeStatus WHERE pus_printerID = {0} AND pus_ptid = {1}", printerId, taskId);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					pusId = getDBInt32(reader, "pus_id");
				}
			}

			return pusId;
		}

		public int getSendStatus(int pus_id)
		{
			int sendStatus = -1;

			String commandStr = String.Format("SELECT pus_sendStatus FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					sendStatus = getDBInt32(reader, "pus_sendStatus");
				}
			}

			return sendStatus;
		}

		/// <summary>
		/// Counts the rows in the task whose operation status is anything other than 5. An empty
		/// task gives 0, not -1.
		/// </summary>
		public int getNotSucceededCount(int pus_ptid)
		{
			int count = -1;
			String commandStr = String.Format("SELECT COUNT(*) AS 'TaskNotSucceeded' FROM printerUpgradeStatus WHERE pus_ptid = {0} AND pus_operationStatus <> 5", pus_ptid);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					count = getDBInt32(reader, "TaskNotSucceeded");
				}
			}

			return count;
		}

		public int getTaskId(int pus_id)
		{
			int taskId = -1;
			
			String commandStr = String.Format("SELECT pus_ptid FROM printerUpgradeStatus WHERE pus_id = {0}", pus_id);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					taskId = getDBInt32(reader, "pus_ptid");
				}
			}

			return taskId;
		}

		/// <summary>
		/// COUNT always returns one row, so a task with no printers gives 0. The -1 default is only
		/// kept if the read itself returns nothing.
		/// </summary>
		public int getTotalUpgrades(int taskId)
		{
			int total = -1;
			String commandStr = String.Format("SELECT COUNT(pus_id) as TotalUpgrades FROM printerUpgradeStatus WHERE pus_ptid = {0}", taskId);
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					total = getDBInt32(reader, "TotalUpgrades");
				}
			}

			return total;
		}

		/// <summary>
		/// For manufacturerID 253, the type is taken from the model table by matching the printer's
		/// sysObjectID as a substring. Any other manufacturer gets the task's upgrade file method
		/// instead, and printerId is then unused. When several model patterns match, the last row
		/// read wins.
		/// </summary>
		public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
		{
			int puType = -1;

			String commandStr = null;
			if (manufacturerID == 253)
			{
				commandStr = String.Format(@"SELECT pum_putID FROM printer INNER JOIN printerUpgradeModel ON p_sysObjectID LIKE ('%'+pum_sysObjectId+'%') WHERE p_printerID = {0}", printerId);
			}
			else
			{
				commandStr = String.Format(@"SELECT puf_upgradeMethod FROM printerUpgradeTasks INNER JOIN printerUpgradeFile ON printerUpgradeTasks.pt_pufid = printerUpgradeFile.puf_id WHERE (printerUpgradeTasks.pt_id = {0})", taskId);
			}
			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					// This must test the same condition as the query choice above, because each
					// query returns a different column name.
					if (manufacturerID == 253)
					{
						puType = getDBInt32(reader, "pum_putID");
					}
					else
					{
						puType = getDBInt32(reader, "puf_upgradeMethod");
					}
				}
			}

			return puType;
		}

		public void setAttempts(int attempt, int pus_id)
		{
			//set attempt for task in DB
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_attempt = {0} WHERE pus_id = {1}
                               ", attempt, pus_id);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		/// <summary>
		/// Copies the printer's current firmware into the final-firmware column and returns it. It
		/// must run after the upgrade so that it records the new version. If the printer row is
		/// missing, "" is written.
		/// </summary>
		public String setFinalFirmware(int pus_id)
		{
			//get firmware from printer table
			String commandStr = String.Format(@"SELECT p_firmware FROM printer INNER JOIN printerUpgradeStatus on p_printerID = pus_printerID
					                                        WHERE pus_id = {0}", pus_id);
			String firmware = "";

			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					firmware = getDBString(reader, "p_firmware");
				}
			}

			//set final firmware
			commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_finalFirmware = {0}
					                                        WHERE pus_id = {1}", ConverToDBFormat(firmware), pus_id);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);

			return firmware;
		}

		public void setOperationStatus(int status, int pusId)
		{
			//set the task's status
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_operationStatus = {0} WHERE pus_id = {1}
                               ", status, pusId);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
			
		}

		/// <summary>
		/// The same copy as setFinalFirmware, but into the original-firmware column. It must run
		/// before the upgrade changes p_firmware.
		/// </summary>
		public String setOriginalFirmware(int pus_id)
		{
			//get firmware from printer table
			String commandStr = String.Format(@"SELECT p_firmware FROM printer INNER JOIN printerUpgradeStatus on p_printerID = pus_printerID
					                                        WHERE pus_id = {0}", pus_id);
			String firmware = "";

			using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, commandStr))
			{
				while (reader.Read())
				{
					firmware = getDBString(reader, "p_firmware");
				}
			}

			//set original firmware
			commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_orignalFirmware = {0}
					                                        WHERE pus_id = {1}", ConverToDBFormat(firmware), pus_id);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);

			return firmware;
		}

		public void setPollCount(int count, int pus_id)
		{
			//set poll count for task in DB
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_pollCount = {0} WHERE pus_id = {1}
                               ", count, pus_id);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		public void setPollDate(DateTime time, int pus_id)
		{
			//set poll date for task in DB
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_pollDate = '{0}' WHERE pus_id = {1}
                               ", formatCanonicalDate(time), pus_id);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		public void setPreStatus(int status, int pusId)
		{
			//set the task's pre status
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_preStatus = {0} WHERE pus_id = {1}
                               ", status, pusId);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		public void setSendStatus(int status, int pusId)
		{
			//set the task's send status
			String commandStr = String.Format(@"UPDATE printerUpgradeStatus SET pus_sendStatus = {0} WHERE pus_id = {1}
                               ", status, pusId);

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, commandStr);
		}

		/// <summary>
		/// The hop members from here down do not touch the database. The getters return fixed
		/// values (hop 1, "" or -1), and the setters and deleteByTaskId do nothing.
		/// </summary>
		public int getPrinterHop(int pusId)
		{
			return 1;
		}

		public void setPrinterHop(int pusId, int hopOrder)
		{

		}

		public string getCurrentFirmware(int pus_id, int hopId)
		{
			return "";
		}

		public void setCurrentFirmware(int pus_id, int hopId)
		{

		}

		public string getNewFirmware(int pus_id, int hopId)
		{
			return "";
		}

		public void setNewFirmware(int pus_id, int hopId)
		{

		}

		public int getHopPreStatus(int pus_id, int hopId)
		{
			return -1;
		}

		public void setHopPreStatus(int pus_id, int hopId, int preStatus)
		{

		}

		public int getHopSendStatus(int pus_id, int hopId)
		{
			return -1;
		}

		public void setHopSendStatus(int pus_id, int hopId, int sendStatus)
		{

		}

		public int getHopStatus(int pus_id, int hopId)
		{
			return -1;
		}

		public void setHopStatus(int pus_id, int hopId, int status)
		{

		}

		public void setCurrentFirmwareByOriginal(int pus_id)
		{

		}

		public void deleteByTaskId(int taskId)
		{
			
		}

		/// <summary>
		/// This differs from getDataTableByTaskId only in the case of the first letter, and returns
		/// null instead of a table.
		/// </summary>
		public DataTable GetDataTableByTaskId(int taskId)
		{
			return null;
		}
	}
}
