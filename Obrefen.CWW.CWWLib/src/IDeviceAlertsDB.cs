using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Perform CRUD operations against some table(s) in the database this instance works with.
    /// </summary>
    internal interface IDeviceAlertsDB
    {
        /// <summary>
        /// Alert time is an unsigned 64-bit value, while the alert and poll dates are passed as
        /// separate DateTime values.
        /// </summary>
        bool addDeviceAlerts(int intPrinterID, ulong intAlertTime, int intAlertIndex, int intAlertSeverityLevel, int intAlertCode, int intSubUnit, int intSubUnitIndex, int intSubUnitLocation, int intTrainingLevel, string strAlertDescription, DateTime datAlertDate, DateTime datPollDate);
        bool deleteDeviceAlerts(int intPrinterID);
        IList<PrinterAlerts> getDeviceAlertsByPrinterID(int intPrinterID);
        /// <summary>
        /// The filter expression is a string, so what it matches depends on how the implementation
        /// applies it.
        /// </summary>
        IDataReader getDeviceAlertsByPrinterIDAndAlertFilterExpression(int intPrinterID, string strAlertFilterExpression);

        /// <summary>
        /// Clears every lookup row for synthetic alert rules; call this before Insert to rebuild
        /// the table.
        /// </summary>
        void DeleteAllSyntheticAlertRulesSqlLookup();

        /// <summary>
        /// Add multiple alerts
        /// </summary>
        /// <param name="synAlerts">Alert list</param>
        void Insert(Obrefen.GALDELOR.RemoteDeviceManagement.SyntheticAlertRulesSqlLookup[] synAlerts);

        DataSet getDeviceAlertsByPrinterIDDS(int intPrinterID);

        DataSet getDeviceAlertsDataSetByPrinterID(int intPrinterID);
        string GetDeviceAlertTypeLanguageEnum(int code);

        /// <summary>
        /// Returns the supplies status bits of the alerts raised on a printer, packed into a long.
        /// </summary>
        long GetTriggeredAlertSuppliesStatusBits(Int32 PrinterID);
    }
}
