using System;
using System.IO;
using System.Data;
using MSIData;

namespace MSIConfig
{
	/// <summary>
	/// Summary description for ModifyMSI.
	/// </summary>
	public class ModifyMSI
	{
		public ModifyMSI()
		{
		}
		
		/// <summary>
		/// Returns null when the file is missing; a property not in the table makes rows[0] throw,
		/// and the exception is passed on.
		/// </summary>
		public string GetMSIProperty(string MSIPath, string propName)
		{
			string propValue = null;

			string tempDir =Path.GetTempPath();
			
			if(File.Exists(MSIPath))
			{
				MSIDatabase mSIDB = new MSIDatabase(MSIPath,tempDir, true,false);
				try
				{
					// pickup a few here
				
					mSIDB.MSITable("Property");
					DataRow[] rows= mSIDB.MSITable("Property").Select("Property='" + (propName ?? "").Replace("'","''") +"'");
					propValue = rows[0]["Value"].ToString();
				}
				catch(Exception ex)
				{
					throw ex;
				}
				finally // tidy up
				{
					mSIDB.Close();
					mSIDB.Dispose();
				}
			}
			else
			{
				return null;
			}
			return propValue;

		}

		/// <summary>
		/// Save runs in the finally block, so the database is saved even when the property was not
		/// found and the exception is being passed on.
		/// </summary>
		public bool SetMSIProperty(string MSIPath, string propName, string propValue)
		{

			// now edit the MSI
			string tempDir =Path.GetTempPath();
			
			if(File.Exists(MSIPath))
			{
				MSIDatabase mSIDB = new MSIDatabase(MSIPath,tempDir, false, false);
				try
				{
					// pickup a few here
				
					mSIDB.MSITable("Property");
					DataRow[] rows= mSIDB.MSITable("Property").Select("Property='" + (propName ?? "").Replace("'","''") +"'");
					rows[0]["Value"] = propValue;
				}
				catch(Exception ex)
				{
					throw ex;
				}
				finally // tidy up
				{
					mSIDB.Save();
					mSIDB.Close();
					mSIDB.Dispose();
				}
			}
			else
			{
				return false;
			}
			return true;

		}

		/// <summary>
		/// Writes every setting into the Property table; each name must already exist or rows[0]
		/// throws, ret and error are set, nothing is saved and the exception is still thrown.
		/// </summary>
		public bool ModifyJTMSI(string MSIPath, JtaInstallProperties props, out string error)
		{
			bool ret = true;
			error = "";

			// now edit the MSI
			string tempDir =Path.GetTempPath();
			
			if(File.Exists(MSIPath))
			{
				MSIDatabase mSIDB = new MSIDatabase(MSIPath,tempDir, false, false);
				mSIDB.MSITable("Property");
				try
				{
					// pickup a few here
					DataRow[] rows= mSIDB.MSITable("Property").Select("Property='URL'");
					rows[0]["Value"] = props.URL; 
					DataRow[] rows1= mSIDB.MSITable("Property").Select("Property='ReportImmediate'");
					rows1[0]["Value"] = props.ReportImmediate; 
					DataRow[] rows2= mSIDB.MSITable("Property").Select("Property='ReportingTimeHour'");
					rows2[0]["Value"] = props.ReportingTimeHour; 
					DataRow[] rows3= mSIDB.MSITable("Property").Select("Property='ReportingTimeInterval'");
					rows3[0]["Value"] = props.ReportingTimeInterval; 
					DataRow[] rows4= mSIDB.MSITable("Property").Select("Property='SSLEnabled'");
					rows4[0]["Value"] = props.SSLEnabled; 
					DataRow[] rows5= mSIDB.MSITable("Property").Select("Property='HandShakeInterval'");
					rows5[0]["Value"] = props.HandShakeInterval; 
					DataRow[] rows6= mSIDB.MSITable("Property").Select("Property='RemovalDate'");
					rows6[0]["Value"] = props.RemovalDate; 
					DataRow[] rows7= mSIDB.MSITable("Property").Select("Property='FailureRemovalTimeOut'");
					rows7[0]["Value"] = props.FailureRemovalTimeOut; 
					DataRow[] rows8= mSIDB.MSITable("Property").Select("Property='AttribJobNameEnabled'");
					rows8[0]["Value"] = props.AttribJobNameEnabled; 
					DataRow[] rows9= mSIDB.MSITable("Property").Select("Property='AttribUserNameEnabled'");
					rows9[0]["Value"] = props.AttribUserNameEnabled; 
					DataRow[] rows10= mSIDB.MSITable("Property").Select("Property='AttribClientMachineNameEnabled'");
					rows10[0]["Value"] = props.AttribClientMachineNameEnabled; 
					DataRow[] rows11= mSIDB.MSITable("Property").Select("Property='AttribPrintServerNameEnabled'");
					rows11[0]["Value"] = props.AttribPrintServerNameEnabled; 
					DataRow[] rows12= mSIDB.MSITable("Property").Select("Property='EmailAlertsEnabled'");
					rows12[0]["Value"] = props.EmailAlertsEnabled; 
					DataRow[] rows13= mSIDB.MSITable("Property").Select("Property='CommunicationFailureTimeout'");
					rows13[0]["Value"] = props.CommunicationFailureTimeout; 
				}
				catch(Exception ex)
				{
					error = ex.Message;
					ret = false;
					throw ex;
				}
				finally // tidy up
				{
					if (ret) mSIDB.Save();
					mSIDB.Close();
					mSIDB.Dispose();
				}
			}
			else
			{
				return false;
			}
			return ret;

		}

		/// <summary>
		/// Reads each setting on its own so a missing property keeps the JtaInstallProperties
		/// default instead of failing the whole read; ProductVersion fills InstalledVersion.
		/// Returns false only when the file is missing.
		/// </summary>
		public bool GetJTMSI(string MSIPath, out JtaInstallProperties props, out string error)
		{
			bool ret = true;
			error = "";

			props = new JtaInstallProperties();
			string tempDir =Path.GetTempPath();
			
			if(File.Exists(MSIPath))
			{
				MSIDatabase mSIDB = new MSIDatabase(MSIPath,tempDir, true, false);
				mSIDB.MSITable("Property");
				try
				{
					// pickup a few here
					try
					{
						DataRow[] rows= mSIDB.MSITable("Property").Select("Property='URL'");
						props.URL = rows[0]["Value"].ToString();  
					}
					catch{}

					try
					{
						DataRow[] rows1= mSIDB.MSITable("Property").Select("Property='ReportImmediate'");
						props.ReportImmediate = rows1[0]["Value"].ToString();
					}
					catch{}

					try
					{
						DataRow[] rows2= mSIDB.MSITable("Property").Select("Property='ReportingTimeHour'");
						props.ReportingTimeHour = rows2[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows3= mSIDB.MSITable("Property").Select("Property='ReportingTimeInterval'");
						props.ReportingTimeInterval = rows3[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows4= mSIDB.MSITable("Property").Select("Property='SSLEnabled'");
						props.SSLEnabled = rows4[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows5= mSIDB.MSITable("Property").Select("Property='HandShakeInterval'");
						props.HandShakeInterval = rows5[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows6= mSIDB.MSITable("Property").Select("Property='RemovalDate'");
						props.RemovalDate = rows6[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows7= mSIDB.MSITable("Property").Select("Property='FailureRemovalTimeOut'");
						props.FailureRemovalTimeOut = rows7[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows8= mSIDB.MSITable("Property").Select("Property='ProductVersion'");
						props.InstalledVersion = rows8[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows9= mSIDB.MSITable("Property").Select("Property='AttribJobNameEnabled'");
						props.AttribJobNameEnabled = rows9[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows10= mSIDB.MSITable("Property").Select("Property='AttribUserNameEnabled'");
						props.AttribUserNameEnabled = rows10[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows11= mSIDB.MSITable("Property").Select("Property='AttribClientMachineNameEnabled'");
						props.AttribClientMachineNameEnabled = rows11[0]["Value"].ToString();  
					}
					catch{}

					try
					{
						DataRow[] rows12= mSIDB.MSITable("Property").Select("Property='AttribPrintServerNameEnabled'");
						props.AttribPrintServerNameEnabled = rows12[0]["Value"].ToString(); 
					}
					catch{}

					try
					{
						DataRow[] rows13= mSIDB.MSITable("Property").Select("Property='EmailAlertsEnabled'");
						props.EmailAlertsEnabled = rows13[0]["Value"].ToString();
					}
					catch{}

					try
					{
						DataRow[] rows14= mSIDB.MSITable("Property").Select("Property='CommunicationFailureTimeout'");
						props.CommunicationFailureTimeout = rows14[0]["Value"].ToString();
					}
					catch{}
				}
				catch(Exception ex)
				{
					error = ex.Message;
					ret = false;
					throw ex;
				}
				finally // tidy up
				{
					mSIDB.Close();
					mSIDB.Dispose();
				}
			}
			else
			{
				ret = false;
			}
			return ret;
		}


	}
}
