/*
 * Keeps a list of printers, keyed by serial number, in the deRegisterPrinterList table, together
 * with each printer's metering registration status and its AMR, ASR and RMRD flags.
 * insertBySerialNum adds or updates an entry, the getters return readers over the stored rows, and
 * the delete methods remove one serial number or the whole list. A null serial number is treated
 * as an empty string throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data accessor layer for the 'deRegisterPrinterList' table in the sqlCE database.
	/// </summary>
	class deRegisterPrinterListDB : BaseDB, IdeRegisterPrinterListDB
	{
		///<summary>
		///Constructor
		///</summary>
		///<param name="Dsn">
		///DataBaseContext needed for SQLHelper functions
		///</param> 
		public deRegisterPrinterListDB(string Dsn):
			base (Dsn)
		{
		}

		#region deRegisterPrinterListDB Members

		/// <summary>
		/// Deletes every row in the list; the reader from ExecuteReader goes back to the caller,
		/// who owns it and should close it.
		/// </summary>
		public IDataReader deleteAllDevices()
		{
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "delete from deRegisterPrinterList");
		}

		/// <summary>
		/// Removes all rows with this serial number; a null argument matches rows stored with an
		/// empty serial.
		/// </summary>
		public void deletePrintersBySerialNumber(string strSerialNumber)
		{
			String strCommand = "DELETE FROM deRegisterPrinterList WHERE (dpl_serialNumber = @SerialNumber)";
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strCommand,
				new KeyValuePair<String, Object>("@SerialNumber", strSerialNumber ?? string.Empty));
		}

		public IDataReader getAllDevicesToDeRegister()
		{
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "select *  from [deRegisterPrinterList]");
		}

		/// <summary>
		/// The caller owns the returned reader and must close it; a null serial reads the rows
		/// stored with an empty serial.
		/// </summary>
		public IDataReader getBySerialNumber(string strSerialNumber)
		{
			String strCommand = "select * from deRegisterPrinterList where dpl_serialNumber = @SerialNumber";
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strCommand,
				new KeyValuePair<String, Object>("@SerialNumber", strSerialNumber ?? string.Empty));
		}


		/// <summary>
		/// Updates the entry for the serial number when the lookup finds a dpl_id, or inserts one
		/// when it finds none. The flags are written as the text of bool.ToString(), so status 3
		/// with true, false, true becomes 3, 'True', 'False', 'True'. The update changes every row
		/// that has that serial number.
		/// </summary>
		public void insertBySerialNum(string strSerialNumber, int iRegStatus, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
		{
			object serialNumber = strSerialNumber ?? string.Empty;

			string sqlStr = "select dpl_id from  deRegisterPrinterList where dpl_serialNumber = @SerialNumber";
			object obj = XDADbHelper.ExecuteScalar(base.Dsn, CommandType.Text, sqlStr,
				new KeyValuePair<String, Object>("@SerialNumber", serialNumber));
			if (obj != null)
			{
				sqlStr = "";
				sqlStr += "update deRegisterPrinterList set dpl_meteringRegistrationStatus = " + iRegStatus.ToString();
				sqlStr += ", dpl_AMREnabled = '" + blAMREnabled.ToString() + "'";
				sqlStr += ", dpl_ASREnabled = '" + blASREnabled.ToString() + "'";
				sqlStr += ", dpl_RMRDEnabled = '" + blRMRDEnabled.ToString() + "'";
				sqlStr += " where dpl_serialNumber = @SerialNumber";

				XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlStr,
					new KeyValuePair<String, Object>("@SerialNumber", serialNumber));
			}
			else
			{
				sqlStr = "";
				sqlStr += "insert into deRegisterPrinterList (dpl_serialNumber, dpl_meteringRegistrationStatus, dpl_AMREnabled, dpl_ASREnabled, dpl_RMRDEnabled)";
				sqlStr += string.Format(" values (@SerialNumber, {0}, '{1}', '{2}', '{3}')", new object[] { iRegStatus.ToString(), blAMREnabled.ToString(), blASREnabled.ToString(), blRMRDEnabled.ToString() });
				XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlStr,
					new KeyValuePair<String, Object>("@SerialNumber", serialNumber));
			}

		}

		#endregion

	}

}
