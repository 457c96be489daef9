using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over stored device alerts and synthetic alert rule lookups, delegating to the
    /// implementation chosen in the constructor.
    /// </summary>
    public class DeviceAlertsDB : BaseDB, IDeviceAlertsDB
    {
        private IDeviceAlertsDB devDB;
        public DeviceAlertsDB(string Dsn) : base(Dsn)
        {
            // Both implementation types must implement IDeviceAlertsDB, otherwise devDB is null
            // and every call fails.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.DeviceAlertsDB), typeof(Obrefen.CWW.CWWLib.SqlCe.DeviceAlertsDB)) as IDeviceAlertsDB;
        }

        /// <summary>
        /// intAlertTime is unsigned 64-bit, unlike the other int alert fields.
        /// </summary>
        public bool addDeviceAlerts(int intPrinterID, ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, DateTime datAlertDate, DateTime datPollDate)
        {
            return devDB.addDeviceAlerts(intPrinterID, intAlertTime, intAlertIndex, intAlertSeverityLevel, intAlertCode, intSubUnit, intSubUnitIndex, intSubUnitLocation, intTrainingLevel, strAlertDescription, datAlertDate, datPollDate);
        }

        public bool deleteDeviceAlerts(int intPrinterID)
        {
            return devDB.deleteDeviceAlerts(intPrinterID);
        }

        public IList<PrinterAlerts> getDeviceAlertsByPrinterID(int intPrinterID)
        {
            
            return devDB.getDeviceAlertsByPrinterID(intPrinterID);
        }

        public IDataReader getDeviceAlertsByPrinterIDAndAlertFilterExpression(int intPrinterID, string strAlertFilterExpression)
        {

            return devDB.getDeviceAlertsByPrinterIDAndAlertFilterExpression(intPrinterID, strAlertFilterExpression);
        }

        public void DeleteAllSyntheticAlertRulesSqlLookup()
        {
            devDB.DeleteAllSyntheticAlertRulesSqlLookup();
        }

        /// <summary>
        /// The whole array is handed over in one call; an empty or null array is left to the
        /// implementation.
        /// </summary>
        public void Insert(SyntheticAlertRulesSqlLookup[] synAlerts)
        {
            devDB.Insert(synAlerts);
        }        

        public DataSet getDeviceAlertsByPrinterIDDS(int intPrinterID)
        {
            return devDB.getDeviceAlertsByPrinterIDDS(intPrinterID);
        }

        public DataSet getDeviceAlertsDataSetByPrinterID(int intPrinterID)
        {
            return devDB.getDeviceAlertsDataSetByPrinterID(intPrinterID);
        }

        public string GetDeviceAlertTypeLanguageEnum(int code)
        {
            return devDB.GetDeviceAlertTypeLanguageEnum(code);
        }

        /// <summary>
        /// Only takes a printer ID, unlike the alert threshold version that also takes a profile.
        /// </summary>
        public long GetTriggeredAlertSuppliesStatusBits(int PrinterID)
        {
            return devDB.GetTriggeredAlertSuppliesStatusBits(PrinterID);
        }

    }
}
