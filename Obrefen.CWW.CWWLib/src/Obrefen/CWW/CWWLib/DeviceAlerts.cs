using System;
using System.Data;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using System.Data.SqlClient;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using System.Globalization;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for DeviceAlerts.
	/// </summary>
	/// 
	public class DeviceAlerts : Base
	{
        /// <summary>
        /// This constructor passes no settings to Base. Members that read GS then depend on
        /// whatever Base provides by default.
        /// </summary>
        [Obsolete("Don't use DeviceAlerts(); use DeviceAlerts( GlobalSettings GS ) instead")]
        public DeviceAlerts()
        {
        }

        public DeviceAlerts( IGlobalSettings GS )
            : base(GS)
        {
        }

        /// <summary>
        /// Returns a DataTable filled with all the alert items for the devices
        /// with id == printerID on the current page.
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="LangID">Language of the Display</param>
        /// <returns>Returns a DataTable containing all the pertinent information
        /// about the alerts</returns>
        public DataTable  GetDeviceAlertTable(int printerID, string LangID)
        {

            // The column names created here must match the keys assigned to each new row below.
            DataTable alertTable = createAlertTable();

            DeviceAlertsDB deviceAlertsDB = new DeviceAlertsDB(GS.Dsn);
            DateTime now = DateTime.Now;

            IList<PrinterAlerts> AlertData = deviceAlertsDB.getDeviceAlertsByPrinterID(printerID);
            // EntLib 5: This collection isn't Lazy so we can just iterate through it directly
            if (AlertData != null)
            {
                // Lets keep a report of the alerts that have been handled
                Hashtable handledAlertType = new Hashtable();
                foreach (PrinterAlerts dDRow in AlertData)
                {
                    int code = dDRow.Code;
                    string code_as_string = code.ToString();

                    int subunit = dDRow.SubUnit;
                    string subunit_as_string = subunit.ToString();

                    int index = dDRow.Index;
                    string index_as_string = index.ToString();

                    int severityLevel = dDRow.SeverityLevel;
                    int trainingLevel = dDRow.TrainingLevel;
                    string description = dDRow.Description;
                    System.DateTime alertDate = dDRow.AlertDate;

                    // Only the first row for each code/subunit/index combination is kept. The
                    // order returned by the database therefore decides which description and date
                    // are shown.
                    string alertKey = code_as_string + "_" + subunit_as_string + "_" + index_as_string;
                    if (handledAlertType[alertKey] == null)
                    {
                        handledAlertType.Add(alertKey, true);

                        DataRow newRow = alertTable.NewRow();
                        newRow["iconName"] = Common.GetSeverityLevelIcon(severityLevel); ;
                        newRow["skillLevel"] = errorCode.getTrainingString(trainingLevel,
                                                LangObject, LangID);
                        newRow["description"] = description;
                        // SqlDateTime.MinValue marks an alert with no recorded time. It is shown
                        // as "not available" instead of a date.
                        if (alertDate == System.Data.SqlTypes.SqlDateTime.MinValue)
                        {
                            newRow["alertTime"] = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                        }
                        else
                        {
                            // Culture info determines the formatting
                            if (AppCapabilities.PlatformFamily == FamilyType.XDMCWW)
                            {
                                // The culture comes from LangID. An unknown culture name makes
                                // GetCultureInfo throw.
                                newRow["alertTime"] = string.Format(CultureInfo.GetCultureInfo(LangID), "{0:G}<BR>({1})", alertDate,
                                  Common.getStatusAge(alertDate, LangObject, LangID));
                            }
                            else
                            {
                                newRow["alertTime"] = string.Format(CultureInfo.GetCultureInfo(LangID), "{0:G}, ({1})", alertDate,
                                  Common.getStatusAge(alertDate, LangObject, LangID));
                            }
                        }
                        alertTable.Rows.Add(newRow);
                    }
                }
            }
            
            return alertTable;
        }

        /// <summary>
        /// Creates the structure of a DataTable that will hold the alert
        /// icon, skillLevel, description and the time of the alert.
        /// </summary>
        /// <returns>Returns a well structured DataTable for storing the
        /// Device Alert.</returns>
		private DataTable createAlertTable()
		{
			DataTable alertTable = new DataTable("alertTable");
			
			// All four columns are strings, including the time, which is pre-formatted text.
			for(int x = 0; x < 4; x++) // 4 columns
			{
				DataColumn column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");

				switch(x)
				{
					case 0:
						column.ColumnName = "iconName";
						break;
					case 1:
						column.ColumnName = "skillLevel";
						break;
					case 2:
						column.ColumnName = "description";
						break;
					case 3:
						column.ColumnName = "alertTime";
						break;
				}
				
				alertTable.Columns.Add(column);
			}
			
			return alertTable;
		}

        /// <summary>
        /// Returns all the alert items for the device with id == printerID.
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <returns>Returns a list containing all the pertinent information
        /// about the alerts</returns>
        public IList<PrinterAlerts> GetDeviceAlertTableRaw(int printerID)
        {


            DeviceAlertsDB deviceAlertsDB = new DeviceAlertsDB(GS.Dsn);


            IList<PrinterAlerts> AlertData = deviceAlertsDB.getDeviceAlertsByPrinterID(printerID);

            // When the database layer returns null, null is passed on rather than an empty list.
            if (AlertData != null)
                return AlertData;

            return null;

        }

        /// <summary>
        /// Returns the description string for the given alert code.
        /// </summary>
        /// <param name="code">alert code</param>
        /// <returns>Alert code description as string</returns>
        public string GetAlertCodeDescription(int code)
        {
            // This uses this.Dsn, whereas the other methods here use GS.Dsn.
            DeviceAlertsDB deviceAlertsDB = new DeviceAlertsDB(this.Dsn);
            return (CaldaNex.Utilities.LanguageUtil.GetString(deviceAlertsDB.GetDeviceAlertTypeLanguageEnum(code)));
        }
	}
}
