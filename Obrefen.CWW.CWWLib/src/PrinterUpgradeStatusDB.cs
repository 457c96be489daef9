using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Collections.Generic;

using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib
{

    /// <summary>
    /// Per-device progress of an upgrade task, stored for each pus_id and for each hop of that
    /// device. Calls go straight to the chosen back end.
    /// </summary>
    public class PrinterUpgradeStatusDB : BaseDB, IPrinterUpgradeStatusDB
    {
        #region Private Members
        private IPrinterUpgradeStatusDB printerUpgradeStatusDB = null;
        #endregion Private Members

        #region Constructors

        public PrinterUpgradeStatusDB(string Dsn)
            : base(Dsn)
        {
            // A failed "as" cast here leaves the field null, and the first call then throws.
            printerUpgradeStatusDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterUpgradeStatusDB),
                                                                  typeof(CWWLib.SqlCe.PrinterUpgradeStatusDB),
                                                                  null) as IPrinterUpgradeStatusDB;
        }

        #endregion Constructors


        //--------------------------------------------------------
        // PRINTER UPGRADE STATUS
        //--------------------------------------------------------
        public void addUpgradePrinters(string printerList, int taskId)
        {
            // printerList is one string holding the printers for the task. Its format is set by
            // the back end.
            printerUpgradeStatusDB.addUpgradePrinters(printerList, taskId);
        }

        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
        {
            printerUpgradeStatusDB.AddPrinterUpgradePostStatus(printerUpgradeStatusID, checkEveryTotal, status);
        }

        /// <summary>
        /// A post status row is keyed by status id together with checkEveryTotal. The update below
        /// needs a row added earlier for the same pair.
        /// </summary>
        public int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal)
        {
            return printerUpgradeStatusDB.GetPrinterUpgradePostStatusByCheckEveryTotal(printerStatusUpgradeID, checkEveryTotal);
        }

        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status)
        {
            printerUpgradeStatusDB.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printerStatusUpgradeID, checkEveryTotal, status);
        }

        public List<int> getAllVerifyingPrinterUpgrades()
        {
            return printerUpgradeStatusDB.getAllVerifyingPrinterUpgrades();
        }

        public List<int> getAllPrinterUpgradesByOpStatus(int operationStatus)
        {
            return printerUpgradeStatusDB.getAllPrinterUpgradesByOpStatus(operationStatus);
        }

        public int getAttempts(int pus_id)
        {
            return printerUpgradeStatusDB.getAttempts(pus_id);
        }

        public DataTable getDataTableByTaskId(int taskId)
        {
            return printerUpgradeStatusDB.getDataTableByTaskId(taskId);
        }

        public DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            return printerUpgradeStatusDB.getDataSetByPrinterUpgradeStatusId(printerUpgradeStatusID);
        }

        /// <summary> get the Data Set by the printerUpgradeStatusID
        /// </summary>
        public DataSet getFinalPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            return printerUpgradeStatusDB.getFinalPrinterUpgradeStatusId(printerUpgradeStatusID);
        }

        public string getFinalFirmware(int pus_id)
        {
            return printerUpgradeStatusDB.getFinalFirmware(pus_id);
        }

        public int getOperationStatus(int pusId)
        {
            return printerUpgradeStatusDB.getOperationStatus(pusId);
        }

        public string getOriginalFirmware(int pus_id)
        {
            return printerUpgradeStatusDB.getOriginalFirmware(pus_id);
        }

        public int getPollCount(int pus_id)
        {
            return printerUpgradeStatusDB.getPollCount(pus_id);
        }

        public DateTime getPollDate(int pus_id)
        {
            return printerUpgradeStatusDB.getPollDate(pus_id);
        }

        public int getPrinterId(int pus_id)
        {
            return printerUpgradeStatusDB.getPrinterId(pus_id);
        }

        public List<int> getPrinterIdsByTaskId(int taskId)
        {
            return printerUpgradeStatusDB.getPrinterIdsByTaskId(taskId);

        }

        public int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            return printerUpgradeStatusDB.getPrinterUpgradeStatusId(printerId, taskId);
        }

        public int getSendStatus(int pus_id)
        {
            return printerUpgradeStatusDB.getSendStatus(pus_id);

        }

        public int getNotSucceededCount(int pus_ptid)
        {
            return printerUpgradeStatusDB.getNotSucceededCount(pus_ptid);
        }

        public int getTaskId(int pus_id)
        {
            return printerUpgradeStatusDB.getTaskId(pus_id);
        }

        public int getTotalUpgrades(int taskId)
        {
            return printerUpgradeStatusDB.getTotalUpgrades(taskId);

        }

        public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            return printerUpgradeStatusDB.getUpgradeTypeByPrinterId(printerId, manufacturerID, taskId);

        }

        /// <summary>
        /// Unlike the hop setters, these setters take the value first and the id second. The ints
        /// swap silently if the order is mixed up.
        /// </summary>
        public void setAttempts(int attempt, int pus_id)
        {
            printerUpgradeStatusDB.setAttempts(attempt, pus_id);
        }

        /// <summary>
        /// Returns a string even though it is named as a setter.
        /// </summary>
        public string setFinalFirmware(int pus_id)
        {
            return printerUpgradeStatusDB.setFinalFirmware(pus_id);
        }

        public void setOperationStatus(int status, int pusId)
        {
            printerUpgradeStatusDB.setOperationStatus(status, pusId);
        }

        public string setOriginalFirmware(int pus_id)
        {
            return printerUpgradeStatusDB.setOriginalFirmware(pus_id);
        }

        public void setPollCount(int count, int pus_id)
        {
            printerUpgradeStatusDB.setPollCount(count, pus_id);
        }

        public void setPollDate(DateTime time, int pus_id)
        {
            printerUpgradeStatusDB.setPollDate(time, pus_id);
        }

        public void setPreStatus(int status, int pusId)
        {
            printerUpgradeStatusDB.setPreStatus(status, pusId);
        }

        public void setSendStatus(int status, int pusId)
        {
            printerUpgradeStatusDB.setSendStatus(status, pusId);
        }


        //  new methods for hops
        public int getPrinterHop(int pusId)
        {
            return printerUpgradeStatusDB.getPrinterHop(pusId);
        }

        /// <summary>
        /// Hop setters take the id first and then the value, the opposite of setPollCount and the
        /// other setters above.
        /// </summary>
        public void setPrinterHop(int pusId, int hopOrder)
        {
            printerUpgradeStatusDB.setPrinterHop(pusId, hopOrder);
        }

        //  gets the current firmware of a specific hop
        public string getCurrentFirmware(int pus_id, int hopId)
        {
            return printerUpgradeStatusDB.getCurrentFirmware(pus_id, hopId);
        }

        /// <summary>
        /// Takes no firmware value. The value to store is decided by the back end.
        /// </summary>
        public void setCurrentFirmware(int pus_id, int hopId)
        {
            printerUpgradeStatusDB.setCurrentFirmware(pus_id, hopId);
        }

        //  gets the new firmware of a specific hop
        public string getNewFirmware(int pus_id, int hopId)
        {
            return printerUpgradeStatusDB.getNewFirmware(pus_id, hopId);
        }

        public void setNewFirmware(int pus_id, int hopId)
        {
            printerUpgradeStatusDB.setNewFirmware(pus_id, hopId);
        }

        public int getHopPreStatus(int pus_id, int hopId)
        {
            return printerUpgradeStatusDB.getHopPreStatus(pus_id, hopId);
        }

        public void setHopPreStatus(int pus_id, int hopId, int preStatus)
        {
            printerUpgradeStatusDB.setHopPreStatus(pus_id, hopId, preStatus);
        }

        public int getHopSendStatus(int pus_id, int hopId)
        {
            return printerUpgradeStatusDB.getHopSendStatus(pus_id, hopId);
        }

        public void setHopSendStatus(int pus_id, int hopId, int sendStatus)
        {
            printerUpgradeStatusDB.setHopSendStatus(pus_id, hopId, sendStatus);
        }

        public int getHopStatus(int pus_id, int hopId)
        {
            return printerUpgradeStatusDB.getHopStatus(pus_id, hopId);
        }

        public void setHopStatus(int pus_id, int hopId, int status)
        {
            printerUpgradeStatusDB.setHopStatus(pus_id, hopId, status);

        }

        //  new methods for verification
        public void setCurrentFirmwareByOriginal(int pus_id)
        {
            printerUpgradeStatusDB.setCurrentFirmwareByOriginal(pus_id);
        }

        public void deleteByTaskId(int taskId)
        {
            printerUpgradeStatusDB.deleteByTaskId(taskId);
        }

        /// <summary>
        /// Same call as getDataTableByTaskId, kept under a second spelling.
        /// </summary>
        public DataTable GetDataTableByTaskId(int taskId)
        {
            return printerUpgradeStatusDB.getDataTableByTaskId(taskId);
        }
    }
}
