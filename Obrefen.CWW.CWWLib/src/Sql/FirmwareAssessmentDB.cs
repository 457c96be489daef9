using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql{
	public class FirmwareAssessment
	{
		private string m_FirmwareForREM;
		private string m_DeviceFirmware;
		private string m_FirmwareFromREM;

        public int ModelID { get; set; }

        public int PrinterID { get; set; }

		public string ModelName { get; set; }

		public string FirmwareForREM
		{
			get
			{
				return m_FirmwareForREM;
			}
			set
			{
				// The setter reads ModelName, so ModelName must be assigned first or a null
				// reference exception is thrown; GetModelList keeps that order.
				if (!string.IsNullOrEmpty(value) && ModelName.ToUpper().Contains("VERSALINK"))
				{
					m_FirmwareForREM = AddLeadingZeroes(value);
				}
				else
				{
					m_FirmwareForREM = value;
				}
			}
		}
		public string LatestFirmware { get; set; }
		public string DeviceFirmware
		{
			get
			{
				return m_DeviceFirmware;
			}
			set
			{
				if (!string.IsNullOrEmpty(value) && ModelName.ToUpper().Contains("VERSALINK"))
				{
					m_DeviceFirmware = AddLeadingZeroes(value);
				}
				else
				{
					m_DeviceFirmware = value;
				}
			}

		}
		public int FirmwareAssessmentStatus { get; set; }
		public string FirmwareFromREM
		{
			get
			{
				return m_FirmwareFromREM;
			}
			set
			{
				if (!string.IsNullOrEmpty(value) &&  ModelName.ToUpper().Contains("VERSALINK"))
				{
					m_FirmwareFromREM = AddLeadingZeroes(value);
				}
				else
				{
					m_FirmwareFromREM = value;
				}
			}
		}

		public string AddLeadingZeroes(string firmware)
		{
			// Only values shorter than 8 characters, once trailing commas are removed, are padded,
			// and they must have at least 6 characters, with the rest numeric. For example,
			// "1234567" becomes "123456" + "07" = "12345607", while a 6-character value gives an
			// empty tail and Convert.ToInt32 throws.
			if (!string.IsNullOrEmpty(firmware) && firmware.TrimEnd(',').Length < 8)
			{	
				string tmpSystemsoftware = firmware.TrimEnd(',').Substring(0,6);  //Taking out first 6 characters for main firmware
				// The characters after the sixth are parsed as an integer so that D2 formatting
				// can left-pad them to two digits.
				int last2characters = Convert.ToInt32(firmware.TrimEnd(',').Substring(6,firmware.TrimEnd(',').Length-6));  //Taking out the remaining characters after the first 6
				string last2charactersinDouble = last2characters.ToString("D2"); //Converting integer to string with leading zeros 
				return tmpSystemsoftware+last2charactersinDouble; // Joining software firmware with last two characters to get the result it.
			}
			return firmware;
		}
	}

	/// <summary>
	/// FirmwareAssessment DataBase
	/// </summary>
	internal class FirmwareAssessmentDB : BaseDB, IFirmwareAssessmentDB
	{
		public FirmwareAssessmentDB(string Dsn) : base(Dsn) { }
		
		/// <summary>
		/// To get the list of device models
		/// </summary>
		/// <returns></returns>
		public List<FirmwareAssessment> GetModelList(bool isLegacyDeviceModel)
		{
			FirmwareAssessment model = null;
			List<FirmwareAssessment> firmwareConfigModel = null;
			firmwareConfigModel = new List<FirmwareAssessment>();
			// The reader is never closed or disposed here, so its connection stays open until it
			// is collected.
			IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "FirmwareAssessment_GetDeviceModels", new SqlParameter("@IsLegacyDeviceModel", isLegacyDeviceModel));
			while (dr.Read())
			{
				model = new FirmwareAssessment();
				model.ModelID = Convert.ToInt32(dr["ModelID"]);
				// ModelName must be assigned before the three firmware properties, because their
				// setters pad values only for VersaLink models.
				model.ModelName = Convert.ToString(dr["ModelName"]);
				// Trailing commas are stripped before the setter, and AddLeadingZeroes also strips
				// them when it measures the length.
				model.FirmwareForREM = Convert.ToString(dr["FirmwareForREM"]).TrimEnd(',');
				model.PrinterID = Convert.ToInt32(dr["PrinterID"]);
				model.DeviceFirmware = Convert.ToString(dr["DeviceFirmware"]).TrimEnd(',');
				model.FirmwareFromREM = Convert.ToString(dr["FirmwareFromREM"]).TrimEnd(',');
				firmwareConfigModel.Add(model);
			}
			return firmwareConfigModel;
		}

		/// <summary>
		/// To save the latest firmware for device models
		/// </summary>
		/// <param name="devicemodelXML"></param>
		/// <returns></returns>
		public string SaveLatestFirmware(string devicemodelXML)
		{
			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				using (SqlCommand command = new SqlCommand("FirmwareAssessment_InsertUpdateXML", connection))
				{
					// The whole model list goes to the procedure as a single XML string; the
					// string it returns becomes the result, and a null becomes the output of
					// ToStringNullSafe.
					command.Parameters.Add("@xml", devicemodelXML);
					command.CommandTimeout = 90;
					command.CommandType = CommandType.StoredProcedure;
					command.Connection.Open();
					object result = command.ExecuteScalar();
					command.Connection.Close();
					return ObjectExtensions.ToStringNullSafe(result);
				}
			}
		}
	}
}
