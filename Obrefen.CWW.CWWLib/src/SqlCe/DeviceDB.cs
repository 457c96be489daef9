using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.GARDETRA.XDM.Utils;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Globalization;
using Obrefen.CWW.logger;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data access for printer records in the embedded database. Most queries are built as SQL
	/// text. String values pass through escapeSqlLiteral, and ID lists pass through toPrinterIdCsv,
	/// before they are placed into that text.
	/// </summary>
	internal class DeviceDB : BaseDB, IDeviceDB
	{

		#region Constructors

		public DeviceDB(string Dsn): base (Dsn)
		{			
		}

		#endregion

		#region Public methods
		public IDataReader GetDeviceByPrinterID(int printerID)
		{
			// Every lookup by printer ID uses the same shape: a missing row, or a value of an
			// unexpected type, gives a fixed fallback rather than an exception. The fallback
			// differs by method (empty string, -1 or 0), so check which one a caller expects.
			return getDeviceByPrinterID(printerID);
		}

		public string GetDeviceIPAddressByPrinterID(int printerID)
		{
			return getDeviceIPAddressByPrinterID(printerID);
		}

		public string GetMACAddressByPrinterID(int printerID)
		{
			return getMACAddressByPrinterID(printerID);
		}

		public int GetPrinterCount()
		{
			return getPrinterCount();
		}

		public int GetPrinterIDByIPAddress(string ipAddress)
		{
			return getPrinterIDByIPAddress(ipAddress);
		}

        public int GetPrinterIDBySuppliesRetrieved()
        {
            return getPrinterIDBySuppliesRetrieved();
        }

		public int GetPrinterIDByMACAddress(string macAddress)
		{
			// The MAC address is escaped because it goes inside a quoted literal.
			string sqlQuery = 
				string.Format(@"select p_printerID
					   from printer
					   where p_macAddress = '{0}'", escapeSqlLiteral(macAddress));

			object tmp = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			// When no printer has this MAC address the scalar is null and the result is -1. A
			// DBNull p_printerID would fail the cast below.
			if (tmp == null) return -1;

			return (int)tmp;
		}

		public int GetPrinterIDByIPXAddress(string ipxNetwork, string ipxAddress)
		{
			return getPrinterIDByIPXAddress(ipxNetwork, ipxAddress);
		}

		public DateTime GetMaxDiscoveryDate()
		{
			return getMaxDiscoveryDate();
		}

		public bool DeleteDevice(int printerID)
		{
			return deleteDevice(printerID);
		}

		public IDataReader GetDeviceByMACAddress(string macAddress)
		{
			return getDeviceByMACAddress(macAddress);
		}

		public IDataReader GetAllPrinters()
		{
			return getAllDevices();
		}
		#endregion



		#region Transmitter methods

		public IDataReader GetTransmittedMetersByPrinterID(int printerID)
		{
			return getTransmittedMetersByPrinterID(printerID);
		}

		public bool IsTransmittedMetersExist(int printerID)
		{
			return isTransmittedMetersExist(printerID);
		}

		/// <summary>
		/// Builds "1, 2, 3" from [1, 2, 3]. Each element is unboxed as int, so a non-int element
		/// throws InvalidCastException. An empty list gives an empty string.
		/// </summary>
		private string retrievePrinterIdsByCSV(ArrayList PrinterIDs)
		{
			string csvPrinterIDs = "";
			foreach (int printerId in PrinterIDs)
			{
				csvPrinterIDs += printerId + ", "; // delimtiter = ", "
			}

			// Removes the final ", " (two characters), which is why the substring drops exactly 2.
			if (csvPrinterIDs.Length > 0) // if it is not empty then remove comma (,) to end string
			{
				csvPrinterIDs = csvPrinterIDs.Substring(0, csvPrinterIDs.Length - 2);
			}

			return csvPrinterIDs;
		}

		/// <summary>
		/// Doubles single quotes so the value can be placed inside a quoted SQL literal
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string escapeSqlLiteral(string value)
		{
			// Doubles each quote so the value stays inside its SQL literal, e.g. O'Brien becomes
			// O''Brien. Null passes through as null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Parses a comma separated list of printer IDs and returns it as a list of integers
		/// </summary>
		/// <param name="printerIDList"></param>
		/// <returns></returns>
		private static string toPrinterIdCsv(string printerIDList)
		{
			// Each comma-separated token is parsed as an invariant integer and written back out,
			// so only integer text reaches the IN clause. Example: " 3, ,07" becomes "3, 7",
			// because blank tokens are skipped and leading zeros disappear. A non-numeric token
			// throws FormatException, and a value outside the int range throws OverflowException.
			// Null gives an empty string.
			if (printerIDList == null) return string.Empty;
			List<string> ids = new List<string>();
			foreach (string part in printerIDList.Split(','))
			{
				string trimmed = part.Trim();
				if (trimmed.Length == 0) continue;
				// The invariant culture keeps parsing and formatting independent of the machine's
				// regional settings.
				ids.Add(int.Parse(trimmed, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
			}
			return string.Join(", ", ids.ToArray());
		}


		/// <summary>
		/// Add Transmitted Meter Entries for the given printerIDs (deletes old entries for the same printerIDs)
		/// </summary>
		/// <param name="PrinterIDs"></param>
		/// <returns></returns>
		public bool addTransmittedMeterEntries(ArrayList PrinterIDs)
		{
			// Writes a fresh transmitted-meter snapshot for each listed printer. Old rows for the
			// same printers are deleted first, so each printer keeps at most one snapshot row.
			// Failures in the listed exception types are swallowed and reported as false.
			if (PrinterIDs == null)
				throw new ArgumentNullException("Argument PrinterIDs is null");
			
			
			bool isAdded = false;

			try
			{
				// The CSV is built from ints, so it holds only digits and ", " separators.
				string csvPrinterIDs = retrievePrinterIdsByCSV(PrinterIDs);

				if (csvPrinterIDs != string.Empty && csvPrinterIDs.Trim().Length == 0)
				{
					return false;
				}

				// The delete runs before the insert. Without it, repeated calls would add a second
				// snapshot row per printer. If the delete fails, nothing is inserted and the
				// method returns false.
				if (!deleteTransmittedMeterEntries(csvPrinterIDs))
				{
					return false;
				}

				// The column list and the SELECT list are matched by position. A column added to
				// one list needs its value at the same position in the other. The inner join with
				// printer2 means a printer without a printer2 row gets no snapshot.
				// t_LastSynchronizedTime is taken from the database clock (GETDATE), not the
				// application clock.
				string sqlQueryDefinition = @"INSERT INTO transmittedMeters 
								([t_PrinterId], 
								[t_LastStatusReadTime], [t_LastSynchronizedTime], 
								[t_PageCount], [t_PageCountUnit], 
								[t_PageCountMono], [t_PageCountMonoUnit], 
								[t_PageCountColor], [t_PageCountColorUnit], 
								[t_PageCountDuplex], [t_PageCountDuplexUnit], 
								[t_PowerOnCount], 
								[t_TotalImpressionsCount], [t_TotalImpressionsCountUnit], 
								[t_Meter1], [t_Meter1Unit], 
								[t_Meter2], [t_Meter2Unit], 
								[t_Meter3], [t_Meter3Unit], 
								[t_Meter4], [t_Meter4Unit], 
								[t_ThreeTieredBlackPlusColorLevel1Meter], [t_ThreeTieredBlackPlusColorLevel1MeterUnit], 
 								[t_ThreeTieredColorLevel2Meter], [t_ThreeTieredColorLevel2MeterUnit], 
                                [t_ThreeTieredColorLevel3Meter], [t_ThreeTieredColorLevel3MeterUnit], 
                                [t_ThreeTieredLevel1Meter], [t_ThreeTieredLevel1MeterUnit], 
                                [t_ThreeTieredLevel2Meter], [t_ThreeTieredLevel2MeterUnit], 
                                [t_ThreeTieredLevel3Meter], [t_ThreeTieredLevel3MeterUnit], 
                                [t_LargePageCount], [t_LargePageCountUnit], 
								[t_LargePageCountMono], [t_LargePageCountMonoUnit], 
								[t_LargePageCountColor], [t_LargePageCountColorUnit], 
								[t_SheetCount], [t_SheetCountUnit], 
								[t_FaxImpressions], [t_FaxImpressionsUnit], 
								[t_FaxImagesReceived], [t_FaxImagesReceivedUnit], 
								t_ExtraLongImpressionsCount, t_ExtraLongImpressionsUnit, 
								t_BlackExtraLongImpressionsCount, t_BlackExtraLongImpressionsUnit, 
								t_ColorExtraLongImpressionsCount, t_ColorExtraLongImpressionsUnit, 
								t_ExtraLongSheets, t_ExtraLongSheetsUnit, 
								t_BlackExtraLongSheets, t_BlackExtraLongSheetsUnit, 
								t_BlackPrintedExtraLongSheets, t_BlackPrintedExtraLongSheetsUnit, 
								t_ColorExtraLongSheets, t_ColorExtraLongSheetsUnit, 
								t_ColorPrintedExtraLongSheets, t_ColorPrintedExtraLongSheetsUnit, 
								t_3xA4LongImpressions, t_3xA4LongImpressionsUnit, 
								t_Black3xA4LongImpressions, t_Black3xA4LongImpressionsUnit, 
								t_Color3xA4LongImpressions, t_Color3xA4LongImpressionsUnit)
							SELECT 
								p_PrinterId, 
								p_lastCommAttempt, GETDATE(), 
								p_PageCount, p_PageCountUnit, 
								p_PageCountMono, p_PageCountMonoUnit, 
								p_PageCountColor, p_PageCountColorUnit, 
								p_PageCountDuplex, p_PageCountDuplexUnit, 
								p_PowerOnCount, 
								p_TotalImpressionsCount, p_TotalImpressionsCountUnit, 
								p2_Meter1, p2_Meter1Unit, 
								p2_Meter2, p2_Meter2Unit, 
								p2_Meter3, p2_Meter3Unit, 
								p2_Meter4, p2_Meter4Unit, 
								p2_ThreeTieredBlackPlusColorLevel1Meter, p2_ThreeTieredBlackPlusColorLevel1MeterUnit, 
								p2_ThreeTieredColorLevel2Meter, p2_ThreeTieredColorLevel2MeterUnit, 
								p2_ThreeTieredColorLevel3Meter, p2_ThreeTieredColorLevel3MeterUnit, 
  								p2_ThreeTieredLevel1Meter, p2_ThreeTieredLevel1MeterUnit, 
								p2_ThreeTieredLevel2Meter, p2_ThreeTieredLevel2MeterUnit, 
								p2_ThreeTieredLevel3Meter, p2_ThreeTieredLevel3MeterUnit, 
								p2_LargePageCount, p2_LargePageCountUnit, 
								p2_LargePageCountMono, p2_LargePageCountMonoUnit, 
								p2_LargePageCountColor, p2_LargePageCountColorUnit, 
								p2_SheetCount, p2_SheetCountUnit, 
								p2_FaxImpressions, p2_FaxImpressionsUnit, 
								p2_FaxImagesReceived, p2_FaxImagesReceivedUnit, 
								p2_ExtraLongImpressionsCount, p2_ExtraLongImpressionsUnit, 
								p2_BlackExtraLongImpressionsCount, p2_BlackExtraLongImpressionsUnit, 
								p2_ColorExtraLongImpressionsCount, p2_ColorExtraLongImpressionsUnit, 
								p2_ExtraLongSheets, p2_ExtraLongSheetsUnit, 
								p2_BlackExtraLongSheets, p2_BlackExtraLongSheetsUnit, 
								p2_BlackPrintedExtraLongSheets, p2_BlackPrintedExtraLongSheetsUnit, 
								p2_ColorExtraLongSheets, p2_ColorExtraLongSheetsUnit, 
								p2_ColorPrintedExtraLongSheets, p2_ColorPrintedExtraLongSheetsUnit, 
								p2_3xA4LongImpressions, p2_3xA4LongImpressionsUnit, 
								p2_Black3xA4LongImpressions, p2_Black3xA4LongImpressionsUnit, 
								p2_Color3xA4LongImpressions, p2_Color3xA4LongImpressionsUnit
							FROM printer p 
							INNER JOIN printer2 p2 
							ON p.p_PrinterId = p2.p2_PrinterId
							WHERE p.p_PrinterId IN ({0});";
				// Only the IN list is formatted into the statement. The braces in the SQL body are
				// the {0} placeholder and nothing else.
				string sql = string.Format(sqlQueryDefinition, csvPrinterIDs);
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql);
				// Success only means the statement ran. Printer IDs that match no row insert
				// nothing and still return true.
				isAdded = true;
			}
			catch (SqlCeException sqlCeException)
			{
				isAdded = false;
			}
			catch (System.Data.SqlClient.SqlException sqlException)
			{
				isAdded = false;
			}
			catch (System.ArgumentNullException argNullException)
			{
				isAdded = false;
			}
			catch (System.FormatException formatExc)
			{
				isAdded = false;
			}
			catch (System.NotSupportedException notSupptdExc)
			{
				isAdded = false;
			}
			catch (System.MethodAccessException methodAccessExc)
			{
				isAdded = false;
			}
			catch (System.Configuration.ConfigurationErrorsException configErrorsExc)
			{
				isAdded = false;
			}
			catch (System.InvalidCastException castExc)
			{
				isAdded = false;
			}
			catch (System.IndexOutOfRangeException idxOutOfRangeExc)
			{
				isAdded = false;
			}
			catch (System.ObjectDisposedException objectDisposedExc)
			{
				isAdded = false;
			}
			catch (System.InvalidOperationException invalidOpExc)
			{
				isAdded = false;
			}
            catch (IOException ioException)
            {
                isAdded = false;
            }

			return isAdded;
		}

		/// <summary>
		/// Delete Transmitted Meter Entries for CSV printerIDs 
		/// </summary>
		/// <param name="csvPrinterIDs"></param>
		/// <returns></returns>
		public bool deleteTransmittedMeterEntries(string csvPrinterIDs)
		{
			// This overload takes a CSV string and normalises it through toPrinterIdCsv. A
			// non-integer token raises FormatException, which is caught below and reported as
			// false.
			bool isDeleted = false;
			try
			{
				string sqlQueryDefinition = @"DELETE FROM transmittedMeters 
								WHERE t_PrinterId IN ({0});";
				// The IDs are re-parsed here even when the caller built the CSV from ints, so this
				// overload accepts any caller-supplied text.
				string sql = string.Format(sqlQueryDefinition, toPrinterIdCsv(csvPrinterIDs));
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql);
				isDeleted = true;
			}
			catch (SqlCeException sqlCeException)
			{
				isDeleted = false;
			}
			catch (System.Data.SqlClient.SqlException sqlException)
			{
				isDeleted = false;
			}
			catch (System.FormatException formatExc)
			{				
				isDeleted = false;
			}
			catch (System.IndexOutOfRangeException idxOutOfRangeExc)
			{
				isDeleted = false;
			}
			catch (System.InvalidCastException castExc)
			{
				isDeleted = false;
			}
			catch (IOException ioException)
			{
				isDeleted = false;
			}
			catch (System.ObjectDisposedException objectDisposedExc)
			{
				isDeleted = false;
			}
			catch (System.InvalidOperationException invalidOpExc)
			{
				isDeleted = false;
			}
			catch (System.Configuration.ConfigurationErrorsException configErrorsExc)
			{
				isDeleted = false;
			}

			return isDeleted;
		}

		/// <summary>
		/// Delete Transmitted Meter Entries for the given printerIDs
		/// </summary>
		/// <param name="PrinterIDs"></param>
		/// <returns></returns>
		public bool deleteTransmittedMeterEntries(ArrayList PrinterIDs)
		{
			// This list overload returns false for an empty list before any SQL runs, so an empty
			// list never deletes anything.
			if (PrinterIDs == null)
				throw new ArgumentNullException("Argument PrinterIDs is null");
						
			bool isDeleted = false;

			try
			{
				string csvPrinterIDs = retrievePrinterIdsByCSV(PrinterIDs);

				if (csvPrinterIDs != string.Empty && csvPrinterIDs.Trim().Length == 0)
				{
					return false;
				}

				// An empty ID list would leave "IN ()" in the statement, so it stops here with
				// false.
				if (string.IsNullOrEmpty(csvPrinterIDs))
				{
					return false;
				}

				string sqlQueryDefinition = @"DELETE FROM transmittedMeters 
								WHERE t_PrinterId IN ({0});";
				string sql = string.Format(sqlQueryDefinition, csvPrinterIDs);
				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql);
				isDeleted = true;
			}
			catch (SqlCeException sqlCeException)
			{
				isDeleted = false;
			}
			catch (System.Data.SqlClient.SqlException sqlException)
			{
				isDeleted = false;
			}
			catch (System.NotSupportedException notSupptdExc)
			{
				isDeleted = false;
			}
			catch (System.InvalidCastException castExc)
			{
				isDeleted = false;
			}
			catch (System.MethodAccessException methodAccessExc)
			{
				isDeleted = false;
			}
			catch (System.ArgumentNullException argNullException)
			{
				isDeleted = false;
			}
			catch (System.FormatException formatExc)
			{
				isDeleted = false;
			}
			catch (System.ArgumentException argExc)
			{
				isDeleted = false;
			}
			catch (System.ObjectDisposedException objectDisposedExc)
			{
				isDeleted = false;
			}
			catch (System.InvalidOperationException invalidOpExc)
			{
				isDeleted = false;
			}
			catch (System.Configuration.ConfigurationErrorsException configErrorsExc)
			{
				isDeleted = false;
			}
			catch (IOException ioException)
			{
				isDeleted = false;
			}
			return isDeleted;
		}



		#endregion


		#region Device Records Maintenence methods
		#endregion

		#region Device Query methods
        public IDataReader getAllDevices()
		{
			StringBuilder sb = new StringBuilder();
			// IDs below 100 are excluded here. The same cut-off appears as ">= 100" elsewhere,
			// which is equivalent for integers.
			sb.AppendFormat(@"Select p_printerID, p_statusID, p_type from [printer] where p_printerID > 99");
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}

		public Guid GetPrinterGUIDByPrinterID(int printerID)
		{
			string sqlQuery = "select p_uniqueID from printer where p_printerID = " + printerID;
			// When no row matches, ExecuteScalar returns null and ToString throws
			// NullReferenceException. A stored value that is not a GUID makes the Guid constructor
			// throw FormatException.
			string id = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery).ToString();

			return new Guid(id);
		}

		public DateTime GetPrinterLastCommAttemptByPrinterID(int printerID)
		{
			string sqlQuery = "select p_lastCommAttempt from printer where p_printerID = " + printerID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			// A missing row or a NULL p_lastCommAttempt both give DateTime.MinValue.
			if (result is DateTime)
			{
				return (DateTime)result;
			}

			return DateTime.MinValue;
		}

		public IDataReader GetPrintersByScope(bool inscope)
		{
			string sqlQuery = "";

			sqlQuery += "select p_printerID, p_macAddress, p_ipAddress, p_ipxNetwork, p_ipxAddress, p_type, p_sysObjectID, p_lastComm, p_uniqueID from printer ";
			// p_managed is stored as 1 or 0. Managed and unmanaged are the in-scope and
			// out-of-scope sets here.
			if (inscope)
			{
				sqlQuery += "where p_managed=" + 1.ToString();
			}
			else
			{
				sqlQuery += "where p_managed=" + 0.ToString();
			}
			// Rows with an ID below 100 are excluded from both scopes.
			sqlQuery += " and (p_printerID >= 100)";

			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery);
		}
		public IDataReader GetPrintersByPrinterIDList(string printerIDList)
		{
			// The inner join with PrinterCustomColumns drops any printer that has no
			// custom-columns row. The other joins are outer, so they keep the printer.
			string query = "select * from printer LEFT JOIN printer2 ON printer.p_printerID = printer2.p2_printerID LEFT JOIN [PrinterServices] ON printer.p_printerID = ps_PrinterID inner join PrinterCustomColumns on pcc_printerID= p_printerID where printer.p_printerID in (" + toPrinterIdCsv(printerIDList) + ")";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
		}
		public IDataReader GetAllPrintersInfoByPrinterIDList(string printerIDList)
		{
			string query = "select * from printer LEFT JOIN printer2 ON printer.p_printerID = printer2.p2_printerID LEFT JOIN [PrinterServices] ON printer.p_printerID = ps_PrinterID inner join PrinterCustomColumns on pcc_printerID= p_printerID where printer.p_printerID in (" + toPrinterIdCsv(printerIDList) + ")";
			
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
		}

		/// <summary>
		/// Get serial number of a printer from the db.
		/// </summary>
		/// <param name="printerID">The printer id</param>
		/// <returns>empty if we could not get the serial number</returns>
		public String GetDeviceSerNumByPrinterID(int printerID)
		{
			// The printer ID is an int, so formatting it into the SQL adds only digits.
			string sqlQuery = String.Format("select p_serialNumber from printer where p_printerID = {0}", printerID);
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			                                          
			// A NULL serial number or a missing printer both give an empty string.
			if (result is string)
			{
				return (string)result;
			}
			else
			{
				return string.Empty;
			}
		}
        public String GetDeviceAssociationIDByPrinterID(int printerID)
        {
            string sqlQuery = String.Format("select p_associationID from printer where p_printerID = {0}", printerID);
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            if (result is string)
            {
                return (string)result;
            }
            else
            {
                return string.Empty;
            }
        }

		/// UpdateFilterFields - Not Implemented, see other overloading
		public void UpdateFilterFields(IList<XsmSettingsPrinterExportData> settingsToSave)
		{
			// Always throws. Callers of this interface member must use the overload named in the
			// message.
			throw new Exception("Not implemented. Use CWWLib.DeviceDB.UpdateFilterFields(settingsToSave) instead.");
		}

		public bool UpdateFilterField(string fieldName, bool sendEnabledLocally)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" update [FilterField] set SendEnabledLocally=");
			// The boolean is written through AddOleDbValue. TrimEnd then strips the trailing comma
			// that the value list leaves behind.
			AddOleDbValue(ref sb, sendEnabledLocally);

			string updateStatement = sb.ToString().TrimEnd(new char[] { ',' });
			updateStatement += " where FieldName='";
			updateStatement += escapeSqlLiteral(fieldName) + "'";

			int result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);
			// Zero affected rows means no FilterField row has that name. That case returns false
			// without inserting anything.
			if (0 == result)
			{
				return false;
			}
			return true;
		}

		public bool UpDateDeviceScrubbedSerialNumber(int printerID, string scrubbedSerialNumber)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(" update [printer] set p_serialNumberScrubbed=");
			AddOleDbValue(ref sb, scrubbedSerialNumber);

			string updateStatement = sb.ToString().TrimEnd(new char[] { ',' });
			updateStatement += " where p_PrinterID=";
			updateStatement += printerID;

			// Zero affected rows means the printer ID does not exist.
			int result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);
			if (0 == result)
			{
				return false;
			}
			return true;
		}


		public bool UpdateOrInsertJBAConfiguredfield(int printerID, int JBAConfigured)
       {
            StringBuilder sb = new StringBuilder();
            // Only the update is issued, whatever the method name says. No row is inserted when
            // da_PrinterID is missing, yet the method still returns true.
            sb.Append(" update [DeviceAccountingConf] set da_state=" + JBAConfigured);

            string updateStatement = sb.ToString();
              
            updateStatement += " where da_PrinterID=";
            updateStatement += printerID;

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);
            return true;
        }

		public void CreateServicesManagerDiscoveryMethod(string methodName)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("  insert into [methodSettings] (methodName, methodType, TypeName, IsDiscoveryReadOnly)");
			sb.Append(" VALUES ('");
			sb.Append(escapeSqlLiteral(methodName));
			// The constants stored here are 1 for methodType, the type name PINGSWEEP, and 1 for
			// read-only.
			sb.Append("',1, 'PINGSWEEP', 1)");

			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sb.ToString());

		}

		public void CreateServicesManagerDiscoveryMethodStaticsBackDoor(int methodPK)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("  insert into [DiscoveryStatistics] ([MethodPK], [StatisticsName], [IsRunning], [cntServersfound],[cntSubnetsfound], [cntDetailedComputerFetches],[cntBasicComputerFetches],[cntComputersFound],[cntNewComputers])");
			sb.Append(" VALUES (");
			sb.Append(methodPK);
			// Creates the statistics row for the given method key, with the fixed name and every
			// counter starting at 0.
			sb.Append(" ,'Services Manager Sweep', 0,0,0,0,0,0,0)");

			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sb.ToString());

		}

        public int UpdateToManagedOrUnManaged(string[] deviceList, bool changeToManaged)
		{
            // A null or empty list changes nothing and reports 0 rows.
            if((deviceList == null) || (deviceList.Length == 0))
            {
                return 0;
            }

            string queryFilter = " [p_PrinterID]  in ( ";
            foreach (string device in deviceList)
            {
                // Each element goes through toPrinterIdCsv, so one element may itself hold several
                // comma-separated IDs. A non-numeric element throws FormatException before any SQL
                // runs.
                queryFilter += toPrinterIdCsv(device) + ",";
			}
			
			queryFilter = queryFilter.TrimEnd(new char[] {','});
			queryFilter += ")";

			string updateStatement = null;

			if(changeToManaged)
			{
				updateStatement = "Update [printer] set p_managed=1" ;
			}
			else
			{
				updateStatement = "Update [printer] set p_managed=0" ;
            }
			updateStatement += " where " + queryFilter;

            // Returns the number of printer rows updated.
            return XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);
		}

		//
		// Check if Upgrade is supported on a printer
		// Input: printerID
		// Output: upgradeFileType
		//
		public int getPrinterUpgradeType(int printerID)
		{
			int upgradeFileType = 0;

			string sqlQuery = "SELECT pum.pum_putID FROM printer p ";
			// This match is a containment test: the model OID may appear anywhere in
			// p_sysObjectID. IsUpgradeSupported uses a prefix match instead, so the two can
			// disagree for the same printer.
			sqlQuery += "INNER JOIN printerUpgradeModel pum ON p.p_sysObjectID LIKE ('%'+pum.pum_sysObjectId+'%') ";
			sqlQuery += "WHERE p.p_printerID = " + printerID.ToString();

			object objResult = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			if (objResult != null)
			{
				// When the value does not parse, or no model matches, the result stays 0.
				int.TryParse(objResult.ToString(), out upgradeFileType);
			}

			return upgradeFileType;
		}

		public IDataReader getPrinterUpgradeTypeWithReader(int upgradeTypeHashCode)
		{
			// The hash code is an int, so only digits are added to the SQL.
			string sqlQuery = "SELECT * FROM printerUpgradeType WHERE put_id = " + upgradeTypeHashCode.ToString();
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery);
		}

        public int GetPrinterIDByAssociationID(string associationID)
        {
            string sqlQuery = "select p_printerID from printer where p_associationID = '" + escapeSqlLiteral(associationID) + "'";
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
            int printerID = -1;

            // A missing association or a non-int value gives -1.
            if (result is int)
            {
                printerID = (int)result;
            }

            return printerID;
		}
		public bool UpdateDeviceAssociationID(int printerID, string deviceAssociationID)
		{
			// Returns false when no printer row has this ID.
			string updateStatement = string.Format(" update [printer] set p_associationID='{0}' where p_PrinterID={1}", escapeSqlLiteral(deviceAssociationID), printerID);

			if (0 == XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion

		public int getPrinterIDByGUID(Guid guid)
		{
			// Guid.ToString gives the lowercase hyphenated form without braces. This lookup
			// matches only rows stored in that form, whereas the UniqueID lookups further down
			// wrap the value in uppercase braces.
			string sqlQuery = "select p_printerID from printer where p_uniqueID = '" + guid.ToString() + "'";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			int printerID = -1;
			if (result is int)
			{
				printerID = (int)result;
			}

			return printerID;
		}

		public DataTable getAllDevicesWithTrapsRegisteredTable()
		{
			DataSet ds = XDADbHelper.ExecuteDataset(this.Dsn, CommandType.Text, "select printer.p_printerID, printer.p_ipAddress, printer.p_ipxNetwork, printer.p_ipxAddress, p_macAddress, p_lastIPAddress, p_model, p_dnsName, p_description, p_printerName from printer where p_trapsInstalled = 1");

			// The method returns null when the helper yields no data set or no table. Callers must
			// handle null as well as an empty table.
			if (ds == null || ds.Tables.Count < 1)
			{
				return null;
			}

			return ds.Tables[0];
		}		
		public bool deviceExists(int printerID)
		{
			// Existence is tested through p_ipAddress. A row whose p_ipAddress is NULL also makes
			// ExecuteScalar return null, so that row counts as absent.
			string sqlQuery = "select p_ipAddress from printer where p_printerID = " + printerID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			
			if(result == null)
				return false;

			return true;
		}		

		public IDataReader getTransmittedMetersByPrinterID(int intPrinterID)
		{
			StringBuilder sb = new StringBuilder();
			// t_LastStatusReadTime is taken from the printer's current p_lastComm, not from the
			// stored snapshot column. The snapshot stores p_lastCommAttempt under that name.
			sb.Append(@"SELECT [t_PrinterId], [p_lastComm] AS [t_LastStatusReadTime], [t_LastSynchronizedTime], [t_PageCount], [t_PageCountUnit], [t_PageCountMono], [t_PageCountMonoUnit], [t_PageCountColor], [t_PageCountColorUnit], [t_PageCountDuplex], [t_PageCountDuplexUnit], [t_PowerOnCount], [t_TotalImpressionsCount], [t_TotalImpressionsCountUnit], [t_Meter1], [t_Meter1Unit], [t_Meter2], [t_Meter2Unit], [t_Meter3], [t_Meter3Unit], [t_Meter4], [t_Meter4Unit], [t_ThreeTieredBlackPlusColorLevel1Meter], [t_ThreeTieredBlackPlusColorLevel1MeterUnit], [t_ThreeTieredColorLevel2Meter], [t_ThreeTieredColorLevel2MeterUnit], [t_ThreeTieredColorLevel3Meter], [t_ThreeTieredColorLevel3MeterUnit], [t_ThreeTieredLevel1Meter], [t_ThreeTieredLevel1MeterUnit], [t_ThreeTieredLevel2Meter], [t_ThreeTieredLevel2MeterUnit], [t_ThreeTieredLevel3Meter], [t_ThreeTieredLevel3MeterUnit], [t_LargePageCount], [t_LargePageCountUnit], [t_LargePageCountMono], [t_LargePageCountMonoUnit], [t_LargePageCountColor], [t_LargePageCountColorUnit], [t_SheetCount], [t_SheetCountUnit], [t_FaxImpressions], [t_FaxImpressionsUnit], [t_FaxImagesReceived], [t_FaxImagesReceivedUnit], [t_ExtraLongImpressionsCount], [t_ExtraLongImpressionsUnit], [t_BlackExtraLongImpressionsCount], [t_BlackExtraLongImpressionsUnit], [t_ColorExtraLongImpressionsCount], [t_ColorExtraLongImpressionsUnit], [t_ExtraLongSheets], [t_ExtraLongSheetsUnit], [t_BlackExtraLongSheets], [t_BlackExtraLongSheetsUnit], [t_BlackPrintedExtraLongSheets], [t_BlackPrintedExtraLongSheetsUnit], [t_ColorExtraLongSheets], [t_ColorExtraLongSheetsUnit], [t_ColorPrintedExtraLongSheets], [t_ColorPrintedExtraLongSheetsUnit], [t_3xA4LongImpressions], [t_3xA4LongImpressionsUnit], [t_Black3xA4LongImpressions], [t_Black3xA4LongImpressionsUnit], [t_Color3xA4LongImpressions], [t_Color3xA4LongImpressionsUnit]  from [transmittedMeters] t ");
			sb.Append("INNER JOIN [printer] p ON p.p_PrinterId = t.t_PrinterId ");
			sb.AppendFormat("WHERE t_PrinterId  = {0}", intPrinterID.ToString());

			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}
		public bool isTransmittedMetersExist(int intPrinterID)
		{
			object count = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "select count(t_PrinterId) from [transmittedMeters] where t_PrinterId  = " + intPrinterID.ToString());
			// Convert.ToInt32 turns a null scalar into 0, so a failed count reads as "no meters".
			if (Convert.ToInt32(count) == 0)
				return false;

			return true;
		}

		public IDataReader getDeviceByPrinterID(int intPrinterID)
		{
			StringBuilder sb = new StringBuilder();
			// The inner joins require both a PrinterServices row and a printer2 row, otherwise the
			// printer is not returned. The accounting and peripherals joins are outer joins.
			sb.Append("select * from (printer ");
			sb.Append("inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterId)");
			sb.Append("inner join printer2 on printer.p_printerID = printer2.p2_printerID ");
			sb.Append("left join DeviceAccountingConf da on printer.p_printerID = da.da_printerID ");
			sb.Append("left join printerperipherals on printer.p_printerID = printerperipherals.pp_printerID ");
			sb.AppendFormat(" where p_printerID = {0}", intPrinterID.ToString());
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}

		public IDataReader getDeviceByPrinterIDNoLock(int intPrinterID)
		{
			// Despite the name, no locking hint is used. The difference from getDeviceByPrinterID
			// is the required PrinterCustomColumns row and the absence of the accounting and
			// peripherals joins.
			string query = @"select * from printer inner join PrinterCustomColumns on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID";
			query += " inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID";
			query += " inner join printer2 on printer.p_printerID = printer2.p2_printerID";
			query += " where ( [printer].[p_printerID] = " + intPrinterID + " )";			
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
		}

		public string getDeviceIPAddressByPrinterID(int intPrinterID)
		{
			string sqlQuery = "select p_ipAddress from printer where p_printerID = " + intPrinterID.ToString();

			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			if (result is string)
			{
				return (string)result;
			}
			else
			{
				return "";
			}

		}

		public string getMACAddressByPrinterID(int intPrinterID)
		{
			string sqlQuery = "select p_macAddress from printer where p_printerID = " + intPrinterID.ToString();

			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			if (result is string)
			{
				return (string)result;
			}
			else
			{
				return "";
			}
		}

		public int getPrinterCount()
		{
			int count = 0;
			// TryParse on the scalar's string form gives 0 if the count cannot be read. Only IDs
			// from 100 upward are counted.
			int.TryParse(Convert.ToString(XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, "select count(*) from printer where p_printerID >= 100")), out count);
			return count;
		}

		public int getManagedPrintersCount()
		{
			int count = 0;
			int.TryParse(Convert.ToString(XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, "select count(*) from printer where p_printerID >= 100 and p_managed=1")), out count);
			return count;
		}

		public int getPrinterIDByIPAddress(string strIPAddress)
		{
			object result = null;
			// An empty or null address returns -1 without querying the database.
			if (!string.IsNullOrEmpty(strIPAddress))
			{
				string sqlQuery = "select p_printerID from printer where p_ipAddress = '" + escapeSqlLiteral(strIPAddress) + "'";
				try
				{
					result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
				}
				catch (SqlCeException ex)
				{
					// Database errors are rethrown as DMException with the message only. The
					// original exception is not attached.
					throw new DMException(ex.Message);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					throw new DMException(ex.Message);
				}
			}
			else
			{
				return -1;
			}

			// If several printers share the address, ExecuteScalar gives the first row's ID. No
			// ordering is applied.
			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			}
		}

        public int getPrinterIDBySuppliesRetrieved()
        {
            // This returns one printer still marked as not having supplies retrieved, or -1 when
            // none is left. addDevice stores 0 in this column for new rows.
            string sqlQuery = "select p_printerID from printer where p_printerID >= 100 and p_suppliesRetrieved = 0";
            
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            if (result is int)
            {
                return (int)result;
            }
            else
            {
                return -1;
            }
        }

		public int getPrinterIDByIPXAddress(string strIPXNetwork, string strIPXAddress)
		{
			// Both IPX parts must match. Each is escaped separately.
			string sqlQuery = "select p_printerID from printer where p_ipxNetwork = '" +
				escapeSqlLiteral(strIPXNetwork) + "' and p_ipxAddress = '" + escapeSqlLiteral(strIPXAddress) + "'";

			object result = null;
			try
			{
				result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			}
			catch (SqlCeException ex)
			{
				throw new DMException(ex.Message);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				throw new DMException(ex.Message);
			}

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			} 
		}
		
		public Hashtable getDeviceBasicInfoByPrinterID(int intPrinterID)
		{
			
			Hashtable deviceBasicInfoHT = new Hashtable();
			string sqlQuery = @"select p_ipAddress,p_macAddress,p_model,p_printerName,p_statusID,p_manufacturerID,p_serialNumber
					            from printer
					            where p_printerID = {0}";
			sqlQuery = string.Format(sqlQuery, intPrinterID);
			using (IDataReader dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery))
			{
				// The printer ID is a key, so at most one row is expected. A second row would make
				// Hashtable.Add throw on the duplicate key. No row gives an empty table.
				while (dr.Read())
				{
					deviceBasicInfoHT.Add("p_ipAddress", dr[0]);
					deviceBasicInfoHT.Add("p_macAddress", dr[1]);
					deviceBasicInfoHT.Add("p_model", dr[2]);
					deviceBasicInfoHT.Add("p_printerName", dr[3]);
					deviceBasicInfoHT.Add("p_statusID", dr[4]);
					deviceBasicInfoHT.Add("p_manufacturerID", dr[5]);
					deviceBasicInfoHT.Add("p_serialNumber", dr[6]);
				}
			}

			return deviceBasicInfoHT;
		}

		public DateTime getMaxDiscoveryDate()
		{
			string sqlQuery = "select max(p_discoveryDate) from printer";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
			
			if(result is DateTime)
			{
				return (DateTime)result;
			}

			// An empty printer table gives MAX as NULL. The method then falls back to 24 hours
			// before the current local time.
			return DateTime.Now - TimeSpan.FromDays(1);
		}

		public T getPrinter2InfoByPrinterID<T>(int printerID, string columnName) 
		{
			// columnName is placed into the SQL unchanged, so it must be a real printer2 column
			// name. T must match the boxed type exactly. For a value-type T, a missing row (null)
			// throws, and a NULL column (DBNull) throws InvalidCastException.
			string sqlQuery = string.Format("select {0} from printer2 where p2_printerID = {1}", columnName, printerID);
			return (T)XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
		}
		public int GetBillingImpressionByPrinterID(int intPrinterID)
		{
            string sqlQuery = "select p2_BillingImpressions from printer2 where p2_printerID = " + intPrinterID;

            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            // A missing row or a NULL value gives 0.
            if (result is int)
                return (int)result;

            return 0;
        }
		public int GetBillingConfigurationByPrinterID(int intPrinterID)
		{
            string sqlQuery = "select p2_BillingConfiguration from printer2 where p2_printerID = " + intPrinterID;

            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            if (result is int)
                return (int)result;

			return 0;
		}
		public IDataReader GetA4EquivalentImpressionsByPrinterID(int intPrinterID)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(@"Select p2_a4equivalentImpressions, p2_a4equivalentImpressionsUnit, p2_blacka4equivalentImpressions, p2_blacka4equivalentImpressionsUnit, p2_colora4equivalentImpressions, p2_colora4equivalentImpressionsUnit from [printer2] where p2_printerID = " + intPrinterID);
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}
		public IDataReader GetKnownTypeDefLibImpressionByPrinterID(int intPrinterID)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(@"Select p2_a4equivalentImpressions, p2_a4equivalentImpressionsUnit, p2_blacka4equivalentImpressions, p2_blacka4equivalentImpressionsUnit, p2_colora4equivalentImpressions, p2_colora4equivalentImpressionsUnit, p2_singleImpressions,p2_singleImpressionsUnit, p2_blackSingleImpressions, p2_blackSingleImpressionsUnit, p2_colorSingleImpressions, p2_colorSingleImpressionsUnit, p2_ExtraLongImpressionsCount, p2_ExtraLongImpressionsUnit, p2_ExtraLongSheets, p2_ExtraLongSheetsUnit, p2_BlackExtraLongSheets, p2_BlackExtraLongSheetsUnit, p2_ColorExtraLongSheets, p2_ColorExtraLongSheetsUnit, p2_BlackPrintedExtraLongSheets, p2_BlackPrintedExtraLongSheetsUnit, p2_ColorPrintedExtraLongSheets, p2_ColorPrintedExtraLongSheetsUnit, p2_3xA4LongImpressions, p2_3xA4LongImpressionsUnit, p2_Black3xA4LongImpressions, p2_Black3xA4LongImpressionsUnit, p2_Color3xA4LongImpressions, p2_Color3xA4LongImpressionsUnit, p2_ColorExtraLongImpressionsCount, p2_ColorExtraLongImpressionsUnit, p2_BlackExtraLongImpressionsCount, p2_BlackExtraLongImpressionsUnit from [printer2] where p2_printerID = " + intPrinterID);
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}
		
		#region Device Update methods
		public int addDevice(int intType, string strMACAddress, string strIPAddress, string strIPSort, string strLastKnownIP, string strSubnetAddr, string strSubnetSort, string strIPXAddress, string strIPXNetwork, int intManufacturerID, string strModel, string strDescription, string strSysObjectID, string strPrinterName, string strDNSName, string strSerialNumber, string strServiceTag, string strLocation, Int64 intStatusID, Int64 intImmediateStatusID, int intStatusStringID, string strIcon, string strAssetTag, Int64 intPageCount, int intPageCountUnit, DateTime datDiscoveryDate, DateTime datLastCommunication, DateTime datLastCommAttempt, string strFirmware, string strGetCommunityStr, string strSetCommunityStr, string strTrapCommunityStr, int intColorCapable, string strCust1, string strCust2, string strCust3, string strCust4, string strCust5, int intDuplexCapable, int intAdPPM, int intUtilRate, int intTargetVol, string strDeviceLang, string strIPXServiceName, int intFinishingCap, Int64 intCopyCount, Int64 intPrintCount, Int64 intFaxCount, Int64 intScanCount, int intDiscoveryMethod, string strMibLang, string strMibCountry, string strConsoleLang, string strConsoleCountry, int intMarkerTech, int intHrMemorySize, int intWebEnabled, int intScanInstalled, int intAdvFinishSupport, int intFaxInstalled, int intFaxCapable, string strSysContact, int intTrapsCapable, int intTrapsInstalled, DateTime datSysUpTime, Int64 intPowerOnPageCount, string strTimeZone, int intFixedDiskPresent, Int64 intFixedDiskSize, int intScanFileCapable, int intScanEmailCapable, int intScanLanFaxCapable, int intScanIFaxCapable, int colorPPM, string subnetMask, string gatewayAddress, string strFaxDescr, Int64 intFaxStatusID, int intFaxStatusStringID, string strFaxIcon, string strFaxPhoneNumber, string strScannerDescr, Int64 intScannerStatusID, int intScannerStatusStringID, string strScannerIcon, String CustomerAssetNumber, String ObrefenAssetNumber, int DiscoveryType, Guid uniqueID, int DiscoveryProtocol, int IPAddressSource, string strNicFirmware, String strNicModel, int httpSEnabled, int firmWareUpgradeEnabled, String strIPV4, String strIPV6, String strLastKnownIPv6, Int32 intIPv6Prefix, String strIPv6NetworkAddress, DateTime basicMeterReadDate, int eipEnabled, Nullable<bool> dnsReverseLookupSucceeded, int prtBillingImpressions, int prtBillingConfiguration, int cloneFileEnabled, string firmwarePatchVersion)
		{
             // The values below are appended in the same order as this column list, and the two
             // are matched only by position. Note that p_scanCount comes before p_faxCount, even
             // though the parameter list has them the other way round.
             StringBuilder sbIns = new StringBuilder("insert into [printer]");
			 sbIns.Append("( [p_type],[p_macAddress],");
			 sbIns.Append("[p_ipAddress],[p_ipSort],[p_lastIPAddress], [p_subnetAddress],[p_subnetSort],[p_ipxAddress],");
			 sbIns.Append("[p_ipxNetwork],[p_ipxServerName],[p_manufacturerID],[p_model],[p_description],");
			 sbIns.Append("[p_sysObjectID],[p_printerName],[p_dnsName],[p_serialNumber],[p_serviceTag],");
			 sbIns.Append("[p_location],[p_statusID],[p_immediateStatusID],[p_statusStringID],[p_icon],[p_assetTag],[p_pageCount],[p_pageCountUnit],");
			 sbIns.Append("[p_discoveryDate],[p_lastComm],[p_lastCommAttempt],[p_firmware],[p_getCommunityStr],[p_setCommunityStr],");
			 sbIns.Append("[p_trapCommunityStr],[p_colorCapable],[p_duplexCapable],");
			 sbIns.Append("[p_finishingCap],[p_advertisedPPM],[p_utilizationRate],[p_targetVolume],[p_copyCount],[p_printCount],[p_scanCount],");
			 sbIns.Append("[p_faxCount],[p_deviceLanguage],[p_discoveryMethod],[p_prtMibLang],[p_prtMibCountry],[p_prtConsoleLang],[p_prtConsoleCountry],");
			 sbIns.Append("[p_prtMarkerMarkTech],[p_hrMemorySize],[p_webEnabled],[p_scanInstalled],[p_advFinisherInstalled],");
			 sbIns.Append("[p_faxInstalled],[p_faxCapable],[p_sysContact],[p_trapsCapable],[p_trapsInstalled],");
			 sbIns.Append("[p_sysUpTime],[p_powerOnCount],[p_deviceTimeZone],[p_fixedDiskPresent],[p_fixedDiskSize],");
			 sbIns.Append("[p_colorPPM],[p_subnetMask],[p_ipGateway],");
			 sbIns.Append("[p_faxDescr],[p_faxStatusID],[p_faxStatusStringID],");
			 sbIns.Append("[p_faxIcon],[p_faxPhoneNumber],[p_scannerDescr],");
			 sbIns.Append("[p_scannerStatusID],[p_scannerStatusStringID],[p_scannerIcon],");
			 sbIns.Append("[p_customerAssetNumber],[p_obrefenAssetNumber],[p_discoveryType],");
			 sbIns.Append("[p_uniqueID],");
			 sbIns.Append("[p_scanFileCapable],[p_scanEmailCapable],[p_scanLanFaxCapable],[p_scanIFaxCapable] , [p_basicMeterReadDate], [p_suppliesRetrieved],[p_firmwarePatchVersion] ");

			 sbIns.Append(") values ( ");
             AddOleDbValue(ref sbIns, intType);
			 AddOleDbValue(ref sbIns, strMACAddress);
			 AddOleDbValue(ref sbIns, strIPAddress);
			 AddOleDbValue(ref sbIns, strIPSort);
			 AddOleDbValue(ref sbIns, strLastKnownIP);
			 AddOleDbValue(ref sbIns, strSubnetAddr);
			 AddOleDbValue(ref sbIns, strSubnetSort);
			 AddOleDbValue(ref sbIns, strIPXAddress);
			 AddOleDbValue(ref sbIns, strIPXNetwork);
			 AddOleDbValue(ref sbIns, strIPXServiceName);
             AddOleDbValue(ref sbIns, intManufacturerID);
			 AddOleDbValue(ref sbIns, strModel);
			 AddOleDbValue(ref sbIns, strDescription);
			 AddOleDbValue(ref sbIns, strSysObjectID);
			 AddOleDbValue(ref sbIns, strPrinterName);
			 AddOleDbValue(ref sbIns, strDNSName);
			 AddOleDbValue(ref sbIns, strSerialNumber);
			 AddOleDbValue(ref sbIns, strServiceTag);
			 AddOleDbValue(ref sbIns, strLocation);
             AddOleDbValue(ref sbIns, intStatusID);
             AddOleDbValue(ref sbIns, intImmediateStatusID);
             AddOleDbValue(ref sbIns, intStatusStringID);
			 AddOleDbValue(ref sbIns, strIcon);
			 AddOleDbValue(ref sbIns, strAssetTag);
             AddOleDbValue(ref sbIns, intPageCount);
             AddOleDbValue(ref sbIns, intPageCountUnit);
			 AddOleDbValue(ref sbIns, datDiscoveryDate);
			 AddOleDbValue(ref sbIns, datLastCommunication);
			 AddOleDbValue(ref sbIns, datLastCommAttempt);
			 AddOleDbValue(ref sbIns, strFirmware);
			 AddOleDbValue(ref sbIns, strGetCommunityStr);
			 AddOleDbValue(ref sbIns, strSetCommunityStr);
			 AddOleDbValue(ref sbIns, strTrapCommunityStr);
             AddOleDbValue(ref sbIns, intColorCapable);
             AddOleDbValue(ref sbIns, intDuplexCapable);
             AddOleDbValue(ref sbIns, intFinishingCap);
             AddOleDbValue(ref sbIns, intAdPPM);
             AddOleDbValue(ref sbIns, intUtilRate);
             AddOleDbValue(ref sbIns, intTargetVol);
			 AddOleDbValue(ref sbIns, intCopyCount);
			 AddOleDbValue(ref sbIns, intPrintCount);
			 AddOleDbValue(ref sbIns, intScanCount);
			 AddOleDbValue(ref sbIns, intFaxCount);
			 AddOleDbValue(ref sbIns, strDeviceLang);
             AddOleDbValue(ref sbIns, intDiscoveryMethod);
			 AddOleDbValue(ref sbIns, strMibLang);
			 AddOleDbValue(ref sbIns, strMibCountry);
			 AddOleDbValue(ref sbIns, strConsoleLang);
			 AddOleDbValue(ref sbIns, strConsoleCountry);
             AddOleDbValue(ref sbIns, intMarkerTech);
             AddOleDbValue(ref sbIns, intHrMemorySize);
             AddOleDbValue(ref sbIns, intWebEnabled);
             AddOleDbValue(ref sbIns, intScanInstalled);
             AddOleDbValue(ref sbIns, intAdvFinishSupport);
             AddOleDbValue(ref sbIns, intFaxInstalled);
             AddOleDbValue(ref sbIns, intFaxCapable);
			 AddOleDbValue(ref sbIns, strSysContact);
             AddOleDbValue(ref sbIns, intTrapsCapable);
             AddOleDbValue(ref sbIns, intTrapsInstalled);
			 AddOleDbValue(ref sbIns, datSysUpTime);
             AddOleDbValue(ref sbIns, intPowerOnPageCount);
			 AddOleDbValue(ref sbIns, strTimeZone);
             AddOleDbValue(ref sbIns, intFixedDiskPresent);
             AddOleDbValue(ref sbIns, intFixedDiskSize);
             AddOleDbValue(ref sbIns, colorPPM);
			 AddOleDbValue(ref sbIns, subnetMask);
			 AddOleDbValue(ref sbIns, gatewayAddress);
			 AddOleDbValue(ref sbIns, strFaxDescr);
             AddOleDbValue(ref sbIns, intFaxStatusID);
             AddOleDbValue(ref sbIns, intFaxStatusStringID);
			 AddOleDbValue(ref sbIns, strFaxIcon);
			 AddOleDbValue(ref sbIns, strFaxPhoneNumber);
			 AddOleDbValue(ref sbIns, strScannerDescr);
             AddOleDbValue(ref sbIns, intScannerStatusID);
             AddOleDbValue(ref sbIns, intScannerStatusStringID);
			 AddOleDbValue(ref sbIns, strScannerIcon);

			 AddOleDbValue(ref sbIns, CustomerAssetNumber);
			 AddOleDbValue(ref sbIns, ObrefenAssetNumber);
			 AddOleDbValue(ref sbIns, DiscoveryType);

			 // The GUID is stored in the default lowercase hyphenated text form.
			 AddOleDbValue(ref sbIns, uniqueID.ToString());

			 AddOleDbValue(ref sbIns, intScanFileCapable);
             AddOleDbValue(ref sbIns, intScanEmailCapable);
			 AddOleDbValue(ref sbIns, intScanLanFaxCapable);
			 AddOleDbValue(ref sbIns, intScanIFaxCapable);
             AddOleDbValue(ref sbIns, basicMeterReadDate);
             // New printers start with supplies not retrieved, which puts them in the
             // getPrinterIDBySuppliesRetrieved queue.
             AddOleDbValue(ref sbIns, 0); // supplies retrieved
             AddOleDbValue(ref sbIns,firmwarePatchVersion);
			 //Remove the last comma
			 sbIns = sbIns.Remove(sbIns.Length-1,1);
			 //Add the last paren
			 sbIns.Append(")");

             int result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sbIns.ToString());

             // A result of -1 from the helper is treated as failure. In that case no child rows
             // are written.
             if (result == -1)
             {
		
                 return -1;
             }

			// Now we need to get the printerID of what we just inserted

             int IDAfterInsert = this.getPrinterIDByIPAddress(strIPAddress);
            
             if (IDAfterInsert == -1)
             {

                 return -1;
 
             }
			 

			// Now insert into the customer columns table
			sbIns.Remove(0,sbIns.Length);
			// The custom-columns, services and printer2 rows are written after the printer row.
			// Several device queries inner-join these tables, so the printer is hidden from those
			// queries until all three exist.
			sbIns.Append("insert into [PrinterCustomColumns] ");
			sbIns.Append("( [pcc_PrinterID],[pcc_Cust1],[pcc_Cust2],[pcc_Cust3],[pcc_Cust4],[pcc_Cust5] )");
			sbIns.Append("values ( ");
			AddOleDbValue(ref sbIns, IDAfterInsert);
			AddOleDbValue(ref sbIns, strCust1);
			AddOleDbValue(ref sbIns, strCust2);
			AddOleDbValue(ref sbIns, strCust3);
			AddOleDbValue(ref sbIns, strCust4);
			AddOleDbValue(ref sbIns, strCust5);
			//Remove the last comma
			sbIns = sbIns.Remove(sbIns.Length-1,1);
			//Add the last paren
			sbIns.Append(")");

			result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sbIns.ToString());
			
			if( -1 == result )
			{
				return -1;
			}

			// Now insert into the printerservices columns table
			sbIns.Remove(0,sbIns.Length);
			sbIns.Append("insert into [PrinterServices] ");
			sbIns.Append("( [ps_PrinterID] )");
			sbIns.Append("values ( ");
			AddOleDbValue(ref sbIns, IDAfterInsert);
			//Remove the last comma
			sbIns = sbIns.Remove(sbIns.Length-1,1);
			//Add the last paren
			sbIns.Append(")");

			result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sbIns.ToString());
			
			if( -1 == result )
			{
				return -1;
			}
		    
			// Now insert into the printer2 table
			sbIns.Remove(0,sbIns.Length);
			sbIns.Append("insert into printer2 (p2_printerID,p2_discoveryProtocol,p2_IPAddressSource,p2_sslEnabled,p2_firmwareUpgradeEnabled,p2_IPv4,p2_IPv6,p2_LastKnownIPv6,p2_IPv6Prefix,p2_IPv6NetworkAddress, p2_DnsReverseLookupSucceeded, p2_BillingImpressions, p2_BillingConfiguration, p2_cloneFileEnabled) values (");
			AddOleDbValue(ref sbIns, IDAfterInsert);
			AddOleDbValue(ref sbIns, DiscoveryProtocol);
			AddOleDbValue(ref sbIns, IPAddressSource);
			AddOleDbValue(ref sbIns, httpSEnabled);
			AddOleDbValue(ref sbIns, firmWareUpgradeEnabled);
			AddOleDbValue(ref sbIns, strIPV4);
			AddOleDbValue(ref sbIns, strIPV6);
			AddOleDbValue(ref sbIns, strLastKnownIPv6);
            AddOleDbValue(ref sbIns, intIPv6Prefix);
			AddOleDbValue(ref sbIns, strIPv6NetworkAddress);
			AddOleDbValue(ref sbIns, dnsReverseLookupSucceeded);
            AddOleDbValue(ref sbIns, prtBillingImpressions);
            AddOleDbValue(ref sbIns, prtBillingConfiguration);
            AddOleDbValue(ref sbIns, cloneFileEnabled);

			//Remove the last comma
			sbIns = sbIns.Remove(sbIns.Length - 1, 1);
			//Add the last paren
			sbIns.Append(")");

			// The outcome of the printer2 insert is not checked. The new ID is returned either
			// way.
			result = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sbIns.ToString());

			return IDAfterInsert;
		}

		#endregion

		#region Transactions
		public bool UpdateDeviceOnImport(int PrinterID, String AssociationID, bool Lockdown)
		{
			try
			{
                string updateStatement = null;
                // The lockdown flag is stored as 1 or 0. The association ID is escaped and written
                // in the same statement.
                if (Lockdown)
                    updateStatement = String.Format("UPDATE printer SET p_lockdown = {0}, p_associationID = '{1}' WHERE p_printerID = {2}", 1, escapeSqlLiteral(AssociationID), PrinterID);
                else
                    updateStatement = String.Format("UPDATE printer SET p_lockdown = {0}, p_associationID = '{1}' WHERE p_printerID = {2}", 0, escapeSqlLiteral(AssociationID), PrinterID);

				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);

				return true;
			}
			catch (SqlCeException sqlCeEx)
			{
				// Database errors are logged and reported as false. Other exception types
				// propagate to the caller.
				ErrorLog.getInstance().logInfo(sqlCeEx.Message);
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{ 
				ErrorLog.getInstance().logInfo(sqlEx.Message);
			}
            return false;

		}

		// ************************ PagePackCode Start *****************************
		public bool UpdatePagePackInfo(int printerID, int pagepackService, int pagepackCapable, int pagepackEnabled)
		{
			try
			{
				string updateStatement = String.Format("UPDATE printer SET p_pagePackPINService = {0}, p_pagePackPINCapable = {1}, p_pagePackPINEnabled = {2} WHERE p_printerID = {3}",
										pagepackService, pagepackCapable, pagepackEnabled, printerID);

				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);

				return true;
			}
			catch (SqlCeException sqlCeEx)
			{
				ErrorLog.getInstance().logInfo(sqlCeEx.Message);
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				ErrorLog.getInstance().logInfo(sqlEx.Message);
			}
			return false;
		}
		// ************************ Pagepack Code END ******************************

		public bool UpdateSuppliesRetrieved(int PrinterID, bool retrieved)
		{
			try
			{
				string updateStatement = null;
				// The bool is formatted as the text 'True' or 'False' inside quotes. The database
				// has to convert that text to the column's type.
				updateStatement = String.Format("UPDATE printer SET p_suppliesRetrieved = '{0}' WHERE p_printerID = {1}", retrieved, PrinterID);

				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);

				return true;
			}
			catch (SqlCeException sqlCeEx)
			{
				ErrorLog.getInstance().logInfo(sqlCeEx.Message);
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				ErrorLog.getInstance().logInfo(sqlEx.Message);
			}
			return false;

		}

		public bool UpdateColorCapable(int PrinterID, int colorcapable)
		{
			try
			{
				string updateStatement = null;
				// The int is written inside quotes, so the database converts the text to the
				// column's type.
				updateStatement = String.Format("UPDATE printer SET p_colorCapable = '{0}' WHERE p_printerID = {1}", colorcapable, PrinterID);

				XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, updateStatement);

				return true;
			}
			catch (SqlCeException sqlCeEx)
			{
				ErrorLog.getInstance().logInfo(sqlCeEx.Message);
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				ErrorLog.getInstance().logInfo(sqlEx.Message);
			}
			return false;

		}

		public bool deleteDevice(int intPrinterID)
		{
            // Peripherals are deleted before the printer row. Returns true only when a printer row
            // was actually removed.
            PeripheralDB _dao = new PeripheralDB(this.Dsn);
            _dao.DeletePrinterPeripheralsById(intPrinterID);

			string sqlQuery = string.Format("delete from printer where p_printerid ={0}", intPrinterID);
			int count = XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlQuery);
            if (count > 0)
                return true;
            else
                return false;
		}

		#endregion

		#region Old Migrated APIs
		public IDataReader getDeviceByMACAddress(string strMACAddress)
		{
			// The MAC address must match exactly. Use the reader's contents before disposing it.
			string query = "select * from [printer] where ( [printer].[p_macAddress] = '" + escapeSqlLiteral(strMACAddress) + "' )";
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
		}
		public IDataReader getPrintersByPrinterIDList(string printerIDList)
		{
			try
			{
				// Database errors are rethrown as DMException. A FormatException from a bad ID
				// list is not wrapped.
				return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, "select * from printer where p_printerID in (" + toPrinterIdCsv(printerIDList) + ")");
			}
			catch (SqlCeException ex)
			{
				throw new DMException(ex.Message);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				throw new DMException(ex.Message);
			}
		}
		/// <summary>
		/// getDeviceSerNumByID - Gets the serial number, if any, for the printer.
		/// </summary>
		/// <param name="iPrinterID">The printer</param>
		/// <returns>Blank if printer not found</returns>
		public String getDeviceSerNumByID(int iPrinterID)
		{
			string sqlQuery = "select p_serialNumber from printer where p_printerID = " + iPrinterID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is string)
			{
				return (string)result;
			}
			else
			{
				return "";
			}
		}
		public int getManufacturerIDByPrinterID(int intPrinterID)
		{
			string sqlQuery = "select p_manufacturerID from printer where p_printerID = " + intPrinterID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			}
		}
		/// <summary>
		/// Counts only rows with p_type 1 from one of two manufacturer IDs. The AllTypes variant
		/// drops those filters.
		/// </summary>
		public int getCountByUniqueID(String strUniqueID)
		{
			//to upper case
			strUniqueID.ToUpper();

			// Stored unique IDs are compared in braced uppercase form, e.g. "ab12-..." becomes
			// "{AB12-...}". A null argument throws NullReferenceException.
			String strQuery = "{" + strUniqueID.ToUpper() + "}";

			//The SQL should be static here
			string sqlQuery = "select count(*) from printer where p_uniqueID = '" + escapeSqlLiteral(strQuery) + "' and p_type=1 and (p_manufacturerid=253 or p_manufacturerid=297)";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			}
		}
		public int getCountByUniqueIDAllTypes(String strUniqueID)
		{
			//to upper case
			strUniqueID.ToUpper();

			String strQuery = "{" + strUniqueID.ToUpper() + "}";

			//The SQL should be static here
			string sqlQuery = "select count(*) from printer where p_uniqueID ='" + escapeSqlLiteral(strQuery) + "'";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			} 
		}
        public int getCountByAssociationID(String strAssociationID)
        {
            //The SQL should be static here
            string sqlQuery = "select count(*) from printer where p_associationID = '" + escapeSqlLiteral(strAssociationID) + "' and p_type=1 and (p_manufacturerid=253 or p_manufacturerid=297)";
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            if (result is int)
            {
                return (int)result;
            }
            else
            {
                return 0;
            }
        }

        public int getCountByAssociationIDAllTypes(String strAssociationID)
        {
            //The SQL should be static here
            string sqlQuery = "select count(*) from printer where p_associationID = '" + escapeSqlLiteral(strAssociationID) + "'";
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

            if (result is int)
            {
                return (int)result;
            }
            else
            {
                return 0;
            }
        }
		public int getCountBySerialnumber(String strSerialNum)
		{
			//The SQL should be static here
			string sqlQuery = "select count(*) from printer where p_serialNumber = '" + escapeSqlLiteral(strSerialNum) + "' and p_type=1 and (p_manufacturerid=253 or p_manufacturerid=297)";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			}
		}
		public int getCountAllBySerialnumber(String strSerialNum)
		{
			//The SQL should be static here
			string sqlQuery = "select count(*) from printer where p_serialNumber = '" + escapeSqlLiteral(strSerialNum) + "'";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			} 
		}
		public int getCountBySerialNumberAllTypes(String strSerialNum)
		{
			//The SQL should be static here
			string sqlQuery = "select count(*) from printer where p_serialNumber = '" + escapeSqlLiteral(strSerialNum) + "'";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			} 
		}
		/// <summary>
		/// return the PrinterID associated with this serial number.  We have to
		/// use a GetReader since it could be an Empty Serial number, or none...
		/// </summary>
		/// <param name="strSerialNum">The S.N. We want to look up the PrinterId for</param>
		/// <returns>0 if not found, else the PrinterId</returns>
		public int getPrinterIDBySerialNumber(String strSerialNum)
		{
			// Unlike most lookups here, "not found" is 0, not -1. With several matching rows, the
			// first one read wins.
			string sqlQuery = "select p_printerID from printer where p_serialNumber = '" + escapeSqlLiteral(strSerialNum) + "'";
			IDataReader dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery);

			if (dr.Read())
			{
				object dataobj = dr["p_printerID"];
				if (!Convert.IsDBNull(dataobj))
				{
					return (int)dataobj;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// return the PrinterID associated with this scrubbed serial number.  We have to
		/// use a GetReader since it could be an Empty Serial number, or none...
		/// </summary>
		/// <param name="strSerialNum">The S.N. We want to look up the PrinterId for</param>
		/// <returns>0 if not found, else the PrinterId</returns>
		public int getPrinterIDBySerialNumberScrubbed(String strSerialNum)
		{
			// Matches the scrubbed serial written by UpDateDeviceScrubbedSerialNumber. "Not found"
			// is 0.
			string sqlQuery = "select p_printerID from printer where p_serialNumberScrubbed = '" + escapeSqlLiteral(strSerialNum) + "'";
			IDataReader dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery);

			if (dr.Read())
			{
				object dataobj = dr["p_printerID"];
				if (!Convert.IsDBNull(dataobj))
				{
					return (int)dataobj;
				}
				else
				{
					return 0;
				}
			}
			else
			{
				return 0;
			} 
		}
		public int getPrinterIDByUniqueID(String strUniqueID)
		{
			//to upper case
			strUniqueID.ToUpper();

			// The same braced-uppercase normalisation as getCountByUniqueID. "Not found" is 0.
			String strQuery = "{" + strUniqueID.ToUpper() + "}";

			string sqlQuery = "select p_printerID from printer where p_uniqueID = '" + escapeSqlLiteral(strQuery) + "'";
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return 0;
			} 
		}
		public bool IsUpgradeSupported(int printerID)
		{
			// A prefix match: the printer's OID must start with the model OID.
			string sqlQuery = string.Format("select p_printerID from printer inner join printerUpgradeModel on p_sysObjectID LIKE pum_sysObjectID + '%' where p_printerID = {0}", printerID);

			if (XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery) != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public int getPrinterType(int intPrinterID)
		{
			string sqlQuery = "select p_type from printer where p_printerID = " + intPrinterID;
			object objType = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (objType is int)
			{
				return (int)objType;
			}
			else
			{
				// -1 means no printer, or a non-int type value.
				return -1;
			}
		}

		public DataTable GetFilterFields()
		{
			DataSet ds = XDADbHelper.ExecuteDataset(this.Dsn, CommandType.Text, "SELECT * FROM FilterField");
			// The data set is expected to hold one table. Tables[0] throws if it holds none.
			return ds.Tables[0];
		}

		public IDataReader getDeviceHttpDataByHostNameorDns(string ipAddress)
		{
			// The same text is matched against both the IP address and the DNS name. With several
			// hits the highest printer ID wins.
			string sqlQuery = "select p_printerid from Printer where p_ipaddress = '{0}' or p_dnsName = '{1}' order by p_printerid desc";
			sqlQuery = string.Format(sqlQuery, escapeSqlLiteral(ipAddress), escapeSqlLiteral(ipAddress));
			int printerid = 0;
			using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQuery))
			{
				if (dr.Read())
				{
					printerid = DBUtils.getDBInt32(dr, "p_printerid");						
				}
			}
			sqlQuery = "select p_printerid,p_webenabled,p_ipaddress,p_macAddress,p_ipxAddress,p_sysobjectID,p2_sslEnabled from printer p inner join	printer2 p2 on	p.p_printerid = p2.p2_printerID where p_printerid = {0}";
			sqlQuery = string.Format(sqlQuery, printerid);
			// When nothing matched, printerid stays 0 and the second query returns an empty
			// reader.
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQuery);

		}

		public int updateDeviceHttpPort(string hostAddress, int httpPort, int httpsPort)
		{
			int retVal = 0;
			string sqlQuery = string.Format("select p_printerid from Printer where p_ipaddress = '{0}' or p_dnsName = '{1}' order by p_printerid desc", escapeSqlLiteral(hostAddress), escapeSqlLiteral(hostAddress));
			int printerid = 0;
			using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQuery))
			{
				if (dr.Read())
				{
					printerid = DBUtils.getDBInt32(dr, "p_printerid");
				}
			}
			if (printerid > 0)
			{
				// The HTTP port value is stored in p_webEnabled, and the HTTPS value in
				// p2_sslEnabled.
				sqlQuery = string.Format("Update printer set p_webEnabled = {0} where p_printerid = {1} ",httpPort,printerid);
				retVal = XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,sqlQuery);
				sqlQuery = string.Format("Update printer2 set p2_sslenabled = {0} where p2_printerid = {1} ", httpsPort, printerid);
				// retVal ends up holding the row count of the printer2 update only.
				retVal = XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlQuery);
			}
			else
			{
				// 0 means no printer matched the host.
				return 0;
			}
            return retVal;
		}

        public int GetPrinterType(int printerType)
		{
            // Forwards its argument as a printer ID to getPrinterType.
            return this.getPrinterType(printerType);
		}

		public void deletePrintersByType(int intType)
		{
			// Removes every printer of the given type. Dependent rows are not touched here.
			string sqlQuery = string.Format("delete [printer] where ( [printer].[p_type] = {0} )", intType);

			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlQuery);
		}

		public int GetPrinterIDByGUID(Guid guid)
		{
			return this.getPrinterIDByGUID(guid);
		}

		public int GetSuppliesActivationPINService(int printerID)
		{
			// A missing row or a non-int value gives -1.
			string sqlQuery = "select p_pagePackPINService from printer where p_printerID = " + printerID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			}
		}

		public int GetSuppliesActivationPINCapable(int printerID)
		{
			string sqlQuery = "select p_pagePackPINCapable from printer where p_printerID = " + printerID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			}
		}

        public Int64 GetDeviceStatusByPrinterID(int printerId)
        {
            string sqlQuery = string.Format("SELECT p_statusID FROM printer WHERE p_printerID ={0} ", printerId);

            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text,sqlQuery);

            // p_statusID is read as Int64. Any other boxed type, or a missing row, gives -1.
            if (result is Int64)
            {
                return (Int64)result;
            }
            else
            {
                return -1;
            }
        }

		public int GetSuppliesActivationPINEnabled(int printerID)
		{
			string sqlQuery = "select p_pagePackPINEnabled from printer where p_printerID = " + printerID;
			object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);

			if (result is int)
			{
				return (int)result;
			}
			else
			{
				return -1;
			}
		}

        public double? GetPrinterChargebackPrice(string ipAddress, ChargebackPriceType cbType)
        {
            // Any type other than Mono selects the colour price.
            string sqlCase = cbType == ChargebackPriceType.Mono ? "p2_ChargebackPriceMono" : "p2_ChargebackPriceColor";
            // One escaped address is compared against both the IPv4 and the IPv6 column.
            string sqlQuery = string.Format("SELECT {0} FROM printer2 WHERE (p2_IPv4 = '{1}') OR (p2_IPv6 = '{1}')", sqlCase, escapeSqlLiteral(ipAddress));

            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sqlQuery);
            // A NULL price gives null. A missing row also gives null, because the cast of a null
            // object to double? is null.
            return (result is DBNull) ? null : (double?)result;
        }

		public virtual string GetDeviceConsoleLanguage(string ipAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		} 

		private int printer_InsertBareBones(
			int pType,
			int intStatusStringID,
			string strIcon,
			int discoveryMethod,
			int discoveryType
			)
		{
            // Writes the minimal printer row. The statement is parameterised, so none of the
            // values are formatted into the SQL text.
            string printerSql = @"insert into [printer]
                    (
		                [printer].[p_type],
		                [printer].[p_statusStringID],
		                [printer].[p_icon],
		                [printer].[p_discoveryMethod],
		                [printer].[p_discoveryType],
                        [printer].[p_pageCount]

	                )
	                values
	                (
		                @pType,
		                @intStatusStringID,
		                @strIcon,
		                @discoveryMethod,
		                @discoveryType,
                        @pageCount
	                )";
            int printerID = XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn,
                     printerSql,
                     new KeyValuePair<string, object>("@pType", pType),
                     new KeyValuePair<string, object>("@intStatusStringID", intStatusStringID),
                     new KeyValuePair<string, object>("@strIcon", strIcon),
                     new KeyValuePair<string, object>("@discoveryMethod", discoveryMethod),
                     new KeyValuePair<string, object>("@discoveryType", discoveryType),
                      new KeyValuePair<string, object>("@pageCount", -1)// to enable TotalBillablePages to be updated 
                     );        
			
			//this needs to be created as a preference since they are tied by foreign key constraints from printer table
			printerSql = @"insert into PrinterCustomColumns (pcc_PrinterID) values (@printerID)";
            // The four child rows are created right after the printer row. Queries that inner-join
            // these tables skip the printer until they exist.
            XDADbHelper.ExecuteNonQuery(Dsn,
                     CommandType.Text,
                     printerSql,
                      new KeyValuePair<string, object>("@printerID", printerID)
                     );

            printerSql = @"insert into PrinterServices (ps_PrinterID) values (@printerID)";
            XDADbHelper.ExecuteNonQuery(Dsn,
                     CommandType.Text,
                     printerSql,
                      new KeyValuePair<string, object>("@printerID", printerID)
                     );

            printerSql = @"insert into printer2 (p2_printerID) values (@printerID)";
            XDADbHelper.ExecuteNonQuery(Dsn,
                     CommandType.Text,
                     printerSql,
                       new KeyValuePair<string, object>("@printerID", printerID)
                     );
			// insert printerid in deviceaccountingconf table
			printerSql = @"insert into deviceaccountingconf (da_printerid)  values (@printerID)";
			XDADbHelper.ExecuteNonQuery(Dsn,
							 CommandType.Text,
							 printerSql,
							   new KeyValuePair<string, object>("@printerID", printerID)
							 );
			return printerID;
		}

		public int addDeviceLocalOrUnknown(
			string strModel,
			Int64 printerStatusID,
			Int64 printerImmediateStatusID,
			int intStatusStringID,
			string strIcon,
			string strLocation,
			System.Guid guid,
			int discoveryMethod,
			int discoveryType,
			int pType,
			int mfgID
			)
		{

			// Creates the printer and its child rows first, then fills in the remaining fields by
			// update against the returned ID.
			int printerID = printer_InsertBareBones(pType, intStatusStringID, strIcon, discoveryMethod, discoveryType);	

            string printerSql = @"update [printer]
                    set
		                [printer].[p_statusID]		= @printerStatusID,
		                [printer].[p_immediateStatusID]	= @printerImmediateStatusID,
		                [printer].[p_model]		= @strModel,
		                [printer].[p_location]		= @strLocation,
		                [printer].[p_uniqueID]		= @guid,
		                [printer].[p_faxCount]		= 0,
		                [printer].[p_manufacturerID]	= @mfgID,
		                [printer].[p_sysContact]		= ''
	                where
	                (
		                [printer].[p_printerID] = @printerID
	                )";

            // faxCount starts at 0 and sysContact at an empty string. These are fixed here and do
            // not come from the caller.
            XDADbHelper.ExecuteNonQuery(Dsn,
                CommandType.Text,
                printerSql,
                   new KeyValuePair<string, object>("@printerStatusID", printerStatusID),
                   new KeyValuePair<string, object>("@printerImmediateStatusID", printerImmediateStatusID),
                   new KeyValuePair<string, object>("@strModel", strModel),
                   new KeyValuePair<string, object>("@strLocation", strLocation),
                   new KeyValuePair<string, object>("@guid", guid),
                   new KeyValuePair<string, object>("@mfgID", mfgID),
                   new KeyValuePair<string, object>("@printerID", printerID)
                );

			// Discovery protocol 1 is set for every device added this way.
			printerSql = @"update [printer2]
                    set
		                [printer2].[p2_discoveryProtocol]	= 1
	                where
	                (
		                [printer2].[p2_printerID] = @printerID
	                )";

            XDADbHelper.ExecuteNonQuery(Dsn,
                CommandType.Text,
                printerSql,
                       new KeyValuePair<string, object>("@printerID", printerID)
                    );
		
			return printerID;
		}

		public int addDeviceNotDiscovered(
			string strModel,
			Int64 printerStatusID,
			Int64 printerImmediateStatusID,
			int intStatusStringID,
			string strIcon,
			string strLocation,
			System.Guid guid,
			int discoveryMethod,
			int discoveryType,
			int pType, 
			int mfgID, 
			string strSerialNumber,
			string strMacAddress,
			string strIPAddress,
			string strDnsName,
			string strSubnetMask
			)
		{

			// Creates the printer and its child rows first, then fills in the remaining fields by
			// update against the returned ID.
			int printerID = printer_InsertBareBones(pType, intStatusStringID, strIcon, discoveryMethod, discoveryType);	

            string printerSql = @"update [printer]
                    set
		                [printer].[p_statusID]		= @printerStatusID,
		                [printer].[p_immediateStatusID]	= @printerImmediateStatusID,
		                [printer].[p_model]		= @strModel,
		                [printer].[p_location]		= @strLocation,
		                [printer].[p_uniqueID]		= @guid,
                        [printer].[p_macAddress]		= @strMacAddress,
		                [printer].[p_serialNumber]		= @strSerialNumber,
		                [printer].[p_ipAddress]		= @strIPAddress,
		                [printer].[p_dnsName]		= @strDnsName,
		                [printer].[p_subnetMask] = @strSubnetMask,
		                [printer].[p_faxCount]		= 0,
		                [printer].[p_manufacturerID]	= @mfgID,
		                [printer].[p_sysContact]		= ''
	                where
	                (
		                [printer].[p_printerID] = @printerID
	                )";


            // Uses the OleDb helper rather than XDADbHelper. Parameters are given as
            // OleDbParameter objects in the order listed.
            OleDbHelper.ExecuteNonQuery(Dsn,
                CommandType.Text,
                printerSql,
                   new OleDbParameter("@printerStatusID", printerStatusID),
                   new OleDbParameter("@printerImmediateStatusID", printerImmediateStatusID),
                   new OleDbParameter("@strModel", strModel),
                   new OleDbParameter("@strLocation", strLocation),
                   new OleDbParameter("@strMacAddress", strMacAddress),
                   new OleDbParameter("@strSerialNumber", strSerialNumber),
                   new OleDbParameter("@strIPAddress", strIPAddress),
                   new OleDbParameter("@strDnsName", strDnsName),
                   new OleDbParameter("@strSubnetMask", strSubnetMask),
                   new OleDbParameter("@guid", guid),
                   new OleDbParameter("@mfgID", mfgID),
                   new OleDbParameter("@printerID", printerID)
                );

            printerSql = @"update [printer2]
                    set
		                [printer2].[p2_discoveryProtocol]	= 1
	                where
	                (
		                [printer2].[p2_printerID] = @printerID
	                )";

            OleDbHelper.ExecuteNonQuery(Dsn,
                CommandType.Text,
                printerSql,
                   new OleDbParameter("@printerID", printerID)
                );
		
			return printerID;
		}

		public void updateDeviceInfo(
			int intPrinterID,
			string strModel,
			Int64 printerStatusID,
			Int64 printerImmediateStatusID,
			int intStatusStringID,
			string strIcon,
			string strLocation,
			DateTime dtLastComm,
            DateTime dtLastCommAttempt
			)
		{
            string printerSql = @"update printer
                set
		            p_Model		= @strModel, 
		            p_statusID		= @printerStatusID,
		            p_immediateStatusID	= @printerImmediateStatusID,
		            p_statusStringID		= @intStatusStringID,
		            p_icon		= @strIcon,
		            p_location		= @strLocation,
		            p_lastComm		= @dtLastComm,
		            p_lastCommAttempt	= @dtLastCommAttempt
	            where
		            p_printerID = @intPrinterID";

            // The two dates are passed through BaseDB.formatCanonicalDate rather than as DateTime
            // values.
            XDADbHelper.ExecuteNonQuery(Dsn,
                CommandType.Text,
                printerSql,
                   new KeyValuePair<string, object>("@strModel", strModel),
                   new KeyValuePair<string, object>("@printerStatusID", printerStatusID),
                   new KeyValuePair<string, object>("@printerImmediateStatusID", printerImmediateStatusID),
                   new KeyValuePair<string, object>("@intStatusStringID", intStatusStringID),
                   new KeyValuePair<string, object>("@strIcon", strIcon),
                   new KeyValuePair<string, object>("@strLocation", strLocation),
                   new KeyValuePair<string, object>("@dtLastComm", BaseDB.formatCanonicalDate(dtLastComm)),
                   new KeyValuePair<string, object>("@dtLastCommAttempt", BaseDB.formatCanonicalDate(dtLastCommAttempt)),
                   new KeyValuePair<string, object>("@intPrinterID", intPrinterID)
                );
		}

		public string GetDeviceImageURL(string sysObjectID)
		{
            return new ProtocolSupportedSysObjectIDsService().GetDeviceImageUrl(sysObjectID);
		}

		public IDataReader getModelsByPrinterIDList(string printerIDList)
		{
            // The length limit is checked on the raw string before normalisation. A null list
            // throws NullReferenceException at this check.
            if (printerIDList.Length > 3800) throw new ArgumentException("printerIDList argument cannot be greater than 3800 characters.");

            string query = string.Format(@"select distinct printer.p_model from printer where printer.p_printerID in ( {0} )", toPrinterIdCsv(printerIDList));
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, query);
		}

		public IDataReader getPrintersByServerID(int intServerID)
		{
            string sql = @"select distinct
		            printer.p_printerID,
		            printer.p_macAddress,
		            printer.p_ipAddress,
		            printer.p_ipxNetwork,
		            printer.p_ipxAddress,
		            printer.p_type,
		            printer.p_sysObjectID,
		            printer.p_lastComm,
		            printer.p_uniqueID
	            from
		            printer
	            inner join queue on queue.q_printerID = printer.p_printerID
	            inner join Computers on Computers.c_ComputersID = queue.q_ComputersID
	            where
		            Computers.c_ComputersID = @intServerID
		            and 
		            printer.p_printerID >= 100
		            and p_type <> 8";

            // Queue-type printers (p_type 8) and IDs below 100 are excluded. DISTINCT collapses
            // printers reached through several queues.
            return XDADbHelper.ExecuteReader(this.Dsn,
                CommandType.Text,
                sql,
                    new KeyValuePair<string, object>("@intServerID", intServerID)
                    );
		}

		private void UpDatePrinterStatusColumn(string columnName, int NewStatusStringID, int printerID)
		{
			// columnName is placed into the SQL unchanged. Only the three fixed status column
			// names are passed to it below.
			string sqlQuery = string.Format("update [printer] set {0}={1} where p_printerID={2}"
				, columnName, NewStatusStringID, printerID);

			XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlQuery);
		}

		public void ChangePrinterStatusStringIDOfAllPrinters(string strnewLang)
		{
			LanguageDB _languageDB= new LanguageDB(this.Dsn);
			// The language name is lower-cased before the culture lookup.
			int newLanguageID = _languageDB.GetLanguageCultureID(strnewLang.ToLower());

			string sqlstr = string.Format(@"select p_PrinterID, p_StatusStringID, p_faxStatusStringID ,p_ScannerStatusStringID from [Printer] where p_PrinterID>=100");
			// The updates run while this reader is still open on the same data source.
			using (IDataReader dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlstr))
			{
				while(dr.Read())
				{
					int printerID = dr.GetInt32(0);
					// A NULL status string ID is skipped. A -1 from the lookup means there is no
					// translation, and the column is left unchanged.
					if(!dr.IsDBNull(1))
					{
						int statusStringID = dr.GetInt32(1);
						string ststusStringIDKey = _languageDB.GetLangugaeStringEnum(statusStringID);
						int newStatusStringID = _languageDB.GetNewLangugaeStringID(ststusStringIDKey, newLanguageID);
						if(newStatusStringID != -1)
						{
							UpDatePrinterStatusColumn("p_StatusStringID",newStatusStringID, printerID);
						}
					}
					if(!dr.IsDBNull(2))
					{
						int statusStringID = dr.GetInt32(2);
						string ststusStringIDKey = _languageDB.GetLangugaeStringEnum(statusStringID);
						int newStatusStringID = _languageDB.GetNewLangugaeStringID(ststusStringIDKey, newLanguageID);
						if(newStatusStringID != -1)
						{
							UpDatePrinterStatusColumn("p_faxStatusStringID",newStatusStringID, printerID);
						}
					}
					if(!dr.IsDBNull(3))
					{
						int statusStringID = dr.GetInt32(3);
						string ststusStringIDKey = _languageDB.GetLangugaeStringEnum(statusStringID);
						int newStatusStringID = _languageDB.GetNewLangugaeStringID(ststusStringIDKey, newLanguageID);
						if(newStatusStringID != -1)
						{
							UpDatePrinterStatusColumn("p_ScannerStatusStringID",newStatusStringID, printerID);
						}
					}

				}
			}

		}

		public int addDeviceNonNet(
			int intType,
			int intManufacturerID,
			string strModel,
			string strPrinterName,
			string strSystemContact,
			string strFirmware,
			string strSerialNumber,
			string strServiceTag,
			string strLocation,
			int intStatusStringID,
			string strIcon,
			long intPageCount,
			long intPrintCount,
			long intCopyCount,
			long intFaxCount,
			DateTime datDiscoveryDate,
			int intColorCapable,
			string strCust1,
			string strCust2,
			string strCust3,
			string strCust4,
			string strCust5,
			int intDuplexCapable,
			int intAdPPM,
			int colorPPM,
			int intTargetVol,
			int intFinishingCap,
			int intDiscoveryType,
			int intTrapsCapable,
			int intTrapsInstalled
			, String customerAssetNumber, String obrefenAssetNumber,
			long printCountMono,
			long printCountColor,
			long intPageCountMono,
			long intPageCountColor,
			long intPageCountDuplex,
			long intCopyCountMono,
			long intCopyCountColor,
			long intCopyCountDuplex,
			long intDuplexPct,
			int intDiscoveryMethod,
			long intLargePageCount ,
			long intLargePageCountMono,
			long intLargePageCountColor,
			long intLargeCopyCountMono,
			long intLargeCopyCountColor,
			long intTotalImpressionsCount,
			long sheetCount,
			long faxImpressions,
			long faxImagesReceived,
			long embeddedFaxImpressions,
			long embeddedFaxImagesReceived,
			long embeddedFax2SidedSheets,
			long serverFaxImagesReceived,
			long serverFaxImpressions,
			long internetFaxImagesReceived,
			long internetFaxImpressions,
			long imagesSent,
			long embeddedFaxImagesSent,
			long scannedImagesStored
			)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
		public virtual bool UpdatePrinterFirmwareLevelForPrinter(int printerID, string printerSoftwareLevel)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int UpdatePrinterFirmwarePatchVersionFromDiscoveryData(string printerIP)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void UpdateImportUNCPath(string methodName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool CleanSN(String strSerialNumber, String strSysObjectID, ref String strSerialNumberFinal, bool verbose)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual void clearIPXAddress(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual bool deleteAllDevices()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool deviceExists(string strIPAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllCommunityStrings()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getAllDevicesWithTrapsRegistered()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader GetByPrinterType(int printerType)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getDeviceByLastCommunication(DateTime datLastCommunication)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceByModelAndMACAddressList(string strModel, string strMACAddressList)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getDeviceByModelAndPrinterIDList(string strModel, string strPrinterIDList)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceDistinctModelByMACAddressList(string strMACAddressList)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getDeviceDistinctModelByPrinterIDList(string printerIDList)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getDeviceDistinctSysObjectIDByModel(string strModel)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceIPAddressNotFound(int intPTypeNotFound)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual string getDeviceSerialNumberByPrinterID(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDevicesByPrinterIDs(int[] printerIDs, string columns, int groupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetDeviceUpgradeInformation(int printerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData(int customColumnNumber, string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData1(string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData2(string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData3(string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData4(string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDeviceWithCustomColumnData5(string vstrColumnData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDistinctPrinterModelsByGroupID(int intGroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int getFirmwareUpgradeStatusByPrinterID(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public int getCloneFileEnabledStatusByPrinterID(int intPrinterID)
        {
            throw new Exception("The method or operation is not impleneted.");
        }

		public IDataReader getNicModelsByPrinterIDList(string printerIDList)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int getNonNetPrinterCount()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int getPrinterCountByGroupIDAndLikeSysObjectID(int iGroupID, string strSysObjectID, int iExcludePrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int getPrinterCountByGroupIDAndModel(int iGroupID, string strModel, int iExcludePrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int getCountOfPrintersByDnsName(string strDnsName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int getPrinterIDByDnsName(string strDnsName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetPrintersWithMeterRetrievalOlderThan(int iGroupID, int minutes)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetPrintersWithSuppliesRetrievalOlderThan(int iGroupID, int minutes)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetPrintersWithAlertsRetrievalOlderThan(int iGroupID, int minutes)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse, int iSingleGroupID, bool bCreateXAMTable)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public List<int> GetPrinterIDsByExtendedDataSystemDefault()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual List<int> GetPrinterIDsByExtendedDataByGroupID(int groupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual string GetPrinterModelFromPrinterIP(string printerIP)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getPrintersBySelection(int enumSelWanted, int enumColumnToUse, int iSingleGroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getPrintersForHistoryPollingByComputerID(int iComputerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getPrintersForHistoryPollingByDirectoryID(int iDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetPrintersUpgradeableByUpgradeFile(int puf_id)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetSysObjectIDByPrinterID(int printerID)
		{
			string sqlQuery = string.Format("SELECT p_sysObjectID FROM printer WHERE p_printerID = {0}", printerID);
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sqlQuery);
		}

		public string getUniqueDummyIP()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual Guid GetUniqueID(int printerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool isDeviceIPXOnly(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsUpgradeSupportByManufacturer(int printerID, int manufacturer)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsUpgradeSupportedAthenticatedHttp(string sysObjectID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsUpgradeSupportedHttp(string sysObjectID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual bool UpdateChargebackPrices(List<PrinterChargebackPrices> prices)
		{
            throw new Exception("The method or operation is not implemented.");
		} 

		public virtual bool UpdatePrinterRecValue(int printerID, bool printerRecValue)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual bool UpdateAllwaysRecommendPrinter(int printerID, bool allwaysRecommendPrinter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDeviceDiscoveryMethod(int intPrinterID, int intDiscoveryMethod)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual bool updateDeviceDNSName(int intPrinterID, string strDNSName)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public bool updateDeviceIcon(int intPrinterID, string strIcon, int newStatusStringID)
		{
            string sqlQuery = string.Format("UPDATE printer SET p_icon = '{0}', p_statusStringID = {1} WHERE p_printerID = {2}", escapeSqlLiteral(strIcon), newStatusStringID, intPrinterID);

            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlQuery);

            return true;
		}

		public bool updateDeviceIPAddress(int intPrinterID, string strOldIPAddress, string strNewIPAddress, string strIPSort)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDeviceMibLanguage(int printerID, string prtMibLang, string prtMibCountry, string consoleLang, string consleCountryLang)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual bool updateFirmwareOverrideStatus(int intPrinterID, string firmware, bool firmwareOverride)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateFirmwareUpgradeStatus(int intPrinterID, int firmWareUpgradeEnabled)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public bool updateCloneFileStatus(int intPrinterID, int cloneFileEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

		public virtual bool updateSerialOverrideStatus(int intPrinterID, string serialNumber, bool serialNumberOverride)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual void UpdateUniqueID(int printerID, Guid uniqueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual IDataReader getPrintersByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int printerInTask(int printerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IList<int> GetAllIDs()
		{
			// Only IDs from 100 upward are returned, in whatever order the database reads them.
			string selectStatement = "SELECT p_printerID FROM printer WHERE p_printerID >= 100";
			IList<int> lstIds = new List<int>();
			using (IDataReader dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, selectStatement))
			{
				while (dr.Read())
				{
					lstIds.Add(dr.GetInt32(0));
				}

			}
			return lstIds;
		}
		#endregion
		#region XDM to Expense
		public IDataReader GetAllPrintersSimple()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// build the core sql query for printer information retrieval
		/// </summary>
		/// <returns>StringBuilder</returns>
		private StringBuilder getPrinterDataRetrievalSql()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("select");
			sb.AppendLine("p_printerID,");
			sb.AppendLine("p_uniqueID,");
			sb.AppendLine("p_associationID,");
			sb.AppendLine("p_printerName,");
			sb.AppendLine("p_model,");
			sb.AppendLine("p_dnsName,");
			sb.AppendLine("p_macAddress,");
			sb.AppendLine("p_type,");
			sb.AppendLine("p_ColorCapable,");
			sb.AppendLine("p_DuplexCapable,");
			sb.AppendLine("p_advertisedPPM,");
			sb.AppendLine("p_colorPPM,");
			sb.AppendLine("p_location,");
			sb.AppendLine("p2_IPv4,");
			sb.AppendLine("p2_IPv6,");
			sb.AppendLine("p2_ChargebackPriceMono,");
			sb.AppendLine("p2_ChargebackPriceColor,");
            sb.AppendLine("p2_PrinterRecValue,");
            sb.AppendLine("p2_PrintPolicyPlanID,");
            sb.AppendLine("p2_PrintPolicyPlanUseDefault,");
            sb.AppendLine("da_ValidateWalkUpUsersOnly,");
            sb.AppendLine("da_PrintActype,");
            sb.AppendLine("PrintPolicyPlan.[Name],");
            sb.AppendLine("PrintPolicyPlan.[RequestChargebackCode],");			
			sb.AppendLine("q.q_portName,");
			sb.AppendLine("q.q_driverName,");
			sb.AppendLine("c.[c_Name],");
			sb.AppendLine("p_serialNumberScrubbed,");
			sb.AppendLine("p_serialNumber,");
			sb.AppendLine("p_serviceTag,");
			sb.AppendLine("p_obrefenAssetNumber");
		
			sb.AppendLine("from printer");
			sb.AppendLine("inner join PrinterCustomColumns");
			sb.AppendLine("on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID");
			sb.AppendLine("inner join PrinterServices ps");
			sb.AppendLine("on printer.p_printerID = ps.ps_PrinterID");
			sb.AppendLine("inner join printer2");
			sb.AppendLine("on printer.p_printerID = printer2.p2_printerID");
			sb.AppendLine("left join DeviceAccountingConf da");
			sb.AppendLine("on [printer].[p_printerID]=da.da_printerID");
			sb.AppendLine("left join PrintPolicyPlan ");
			sb.AppendLine("on [printer2].[p2_PrintPolicyPlanID]=PrintPolicyPlan.PrintPolicyPlanID");
			sb.AppendLine("left join [queue] AS q");
			// The queue join applies only to p_type 8 rows. Other printers get NULL queue and
			// computer columns.
			sb.AppendLine("ON (printer.[p_type] = 8 AND  printer.[p_printerID] = q.[q_printerID])");
			sb.AppendLine("left join [Computers] AS c");
			sb.AppendLine("ON (q.[q_ComputersID] = c.[c_ComputersID])");
			return sb;
		}
		public IDataReader GetAllDeviceDataXPA()
		{
			StringBuilder sb = getPrinterDataRetrievalSql();
			// > 99 selects the same IDs as >= 100.
			sb.AppendLine("WHERE p_printerID > 99 ");
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());

		} 
		public IDataReader GetDeviceDataForPrinter(int printerID)
		{
			List<int> printerIds = new List<int>();
			printerIds.Add(printerID);
			return this.GetDeviceDataForPrinter(printerIds);
		}
		public IDataReader GetDeviceDataForPrinter(List<int> printerIds)
		{
			string printerInClause = "(";
			foreach (int printerId in printerIds)
			{
				// The IDs are ints, so only digits and commas are added to the IN clause.
				printerInClause += printerId.ToString() + ",";
			}
			printerInClause = printerInClause.TrimEnd(new char[] { ',' });
			printerInClause += ")";

			StringBuilder sb = getPrinterDataRetrievalSql();
			sb.AppendLine("where ( [printer].[p_printerID] in ");
			sb.AppendLine(printerInClause);
			sb.AppendLine(")");
			return XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, sb.ToString());
		}
		public bool ProceedToExecuteConfigPolicy(int printerId)
		{
			throw new Exception("The method or operation is not implemented.");
		}	
		public int GetPrintersInScopeCount()
		{
			throw new Exception("The method or operation is not implemented.");
		} 
		public int GetAvgStatusAgeInMinutes()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IDataReader GetAliveFastObrefenV2Reader(int avgStatusAge)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IDataReader GetAliveFastObrefenNotV2Reader(int avgStatusAge)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IDataReader GetAliveFastNotObrefenReader(int avgStatusAge)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IDataReader GetAliveNotFastReader(int avgStatusAge)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public IDataReader GetNotAliveReader(int avgStatusAge)
		{
			throw new Exception("The method or operation is not implemented.");
		} 
		#endregion

		#region Device updates


		public int addDevice(int intType, string strMACAddress, string strIPAddress, string binIPSort, string strLastKnownIP, string strSubnetAddr, string strSubnetSort, string strIPXAddress, string strIPXNetwork, int intManufacturerID, string strModel, string strDescription, string strSysObjectID, string strPrinterName, string strDNSName, string strSerialNumber, string strServiceTag, string strLocation, Int64 intStatusID, Int64 intImmediateStatusID, int intStatusStringID, string strIcon, string strAssetTag, Int64 intPageCount, int intPageCountUnit, DateTime datDiscoveryDate, DateTime datLastCommunication, DateTime datLastCommAttempt, string strFirmware, string strGetCommunityStr, string strSetCommunityStr, string strTrapCommunityStr, int intColorCapable, string strCust1, string strCust2, string strCust3, string strCust4, string strCust5, int intDuplexCapable, int intAdPPM, int intUtilRate, int intTargetVol, string strDeviceLang, string strIPXServiceName, int intFinishingCap, Int64 intCopyCount, Int64 intPrintCount, Int64 intFaxCount, Int64 intScanCount, int intDiscoveryMethod, string strMibLang, string strMibCountry, string strConsoleLang, string strConsoleCountry, int intMarkerTech, int intHrMemorySize, int intWebEnabled, int intScanInstalled, int intAdvFinishSupport, int intFaxInstalled, int intFaxCapable, string strSysContact, int intTrapsCapable, int intTrapsInstalled, DateTime datSysUpTime, Int64 intPowerOnPageCount, string strTimeZone, int intFixedDiskPresent, Int64 intFixedDiskSize, int intScanFileCapable, int intScanEmailCapable, int intScanLanFaxCapable, int intScanIFaxCapable, int colorPPM, string subnetMask, string gatewayAddress, string strFaxDescr, Int64 intFaxStatusID, int intFaxStatusStringID, string strFaxIcon, string strFaxPhoneNumber, string strScannerDescr, Int64 intScannerStatusID, int intScannerStatusStringID, string strScannerIcon, string strCustomerAssetNumber, string strObrefenAssetNumber, int intDiscoveryType, Guid uniqueID, int intDiscoveryProtocol, int intIPAddressSource, string strNicFirmware, string strNicModel, int httpSEnabled, int firmWareUpgradeEnabled, string strIPV4, string strIPV6, string strLastKnownIPv6, Int32 intIPv6Prefix, string strIPv6NetworkAddress, DateTime basicMeterReadDate, int eipEnabled, Nullable<bool> dnsReverseLookupSucceeded, string strPrtKeyboardLUI, int PrtAllowFeatureInstallation, int prtBillingImpressions, int prtBillingConfiguration, int RemoteConsolePanelValue, int cloneFileEnabled, String firmwarePatchVersion)
		{
			// Forwards to the shorter overload. strPrtKeyboardLUI, PrtAllowFeatureInstallation and
			// RemoteConsolePanelValue are not passed on, so they are not stored.
			return this.addDevice(intType, strMACAddress, strIPAddress, binIPSort, strLastKnownIP, strSubnetAddr, strSubnetSort, strIPXAddress, strIPXNetwork, intManufacturerID, strModel, strDescription, strSysObjectID, strPrinterName, strDNSName, strSerialNumber, strServiceTag, strLocation, intStatusID, intImmediateStatusID, intStatusStringID, strIcon, strAssetTag, intPageCount, intPageCountUnit, datDiscoveryDate, datLastCommunication, datLastCommAttempt, strFirmware, strGetCommunityStr, strSetCommunityStr, strTrapCommunityStr, intColorCapable, strCust1, strCust2, strCust3, strCust4, strCust5, intDuplexCapable, intAdPPM, intUtilRate, intTargetVol, strDeviceLang, strIPXServiceName, intFinishingCap, intCopyCount, intPrintCount, intFaxCount, intScanCount, intDiscoveryMethod, strMibLang, strMibCountry, strConsoleLang, strConsoleCountry, intMarkerTech, intHrMemorySize, intWebEnabled, intScanInstalled, intAdvFinishSupport, intFaxInstalled, intFaxCapable, strSysContact, intTrapsCapable, intTrapsInstalled, datSysUpTime, intPowerOnPageCount, strTimeZone, intFixedDiskPresent, intFixedDiskSize, intScanFileCapable, intScanEmailCapable, intScanLanFaxCapable, intScanIFaxCapable, colorPPM, subnetMask, gatewayAddress, strFaxDescr, intFaxStatusID, intFaxStatusStringID, strFaxIcon, strFaxPhoneNumber, strScannerDescr, intScannerStatusID, intScannerStatusStringID, strScannerIcon, strCustomerAssetNumber, strObrefenAssetNumber, intDiscoveryType, uniqueID, intDiscoveryProtocol, intIPAddressSource, strNicFirmware, strNicModel, httpSEnabled, firmWareUpgradeEnabled, strIPV4, strIPV6, strLastKnownIPv6, intIPv6Prefix, strIPv6NetworkAddress, basicMeterReadDate, eipEnabled, dnsReverseLookupSucceeded, prtBillingImpressions, prtBillingConfiguration, cloneFileEnabled, firmwarePatchVersion);
		}
		#endregion

		#region Legacy methods
		public virtual ArrayList getDeviceExtendedSecurity(int PrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public virtual int getPrinterTypexerox(int intPrinterID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public DataTable ImportPassword(DataTable dtImport)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public string GetDeviceUsernameByIpAddress(string IpAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public virtual int GetDeviceID(string macAddress, string serialNumber)
		{
			throw new Exception("The method or operation is not implemented.");
		}	

		public virtual bool UpdateAndroidSofwareLevelForPrinter(int printerID, string androidSoftwareLevel)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion
		
		public IDataReader GetDeviceStatusAndSuppliesByPrinterID(int printerID)
		{
			// All joins are inner joins, so a printer missing a printer2, Supplies or printerAlert
			// row returns nothing. DISTINCT removes duplicates caused by several supplies or alert
			// rows.
			string sqlQuery = "SELECT DISTINCT p_printerID,p_statusID,p_basicMeterReadDate,p2_suppliesStatusMask,s_CollectedAt,pa_pollDate FROM dbo.[printer] INNER JOIN dbo.[printer2] ON p_printerID=p2_printerID INNER JOIN dbo.[Supplies] ON p_printerID=s_PrinterID INNER JOIN dbo.printerAlert ON p_printerID = pa_PrinterID WHERE [p_printerID] = @printerID";

			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text,sqlQuery,new KeyValuePair<string, object>("@printerID", printerID));
		}
    }
}
