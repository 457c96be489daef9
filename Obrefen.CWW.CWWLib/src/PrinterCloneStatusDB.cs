using System;
using System.Collections.Generic;
using System.Data;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
	/// <summary> Interface to printer clone database </summary>
	public class PrinterCloneStatusDB : BaseDB, IPrinterCloneStatusDB
	{
		/// <summary>
		/// Only the Sql Server implementation is supplied, so a Compact DSN has no clone status
		/// backend.
		/// </summary>
		private IPrinterCloneStatusDB printerCloneStatusDB;


		// Constructor
        public PrinterCloneStatusDB(string Dsn) : base(Dsn)
		{
            //We're running everything on Sql Server, so we're not using the SqlCe stuff at this time.
			printerCloneStatusDB = CreateDatabaseObject(typeof(Sql.PrinterCloneStatusDB), null, null) as IPrinterCloneStatusDB;
		}
		
        // Interface.
        public void addClonePrinters(string printerList, int taskId)
        {
            // printerList is one string and is passed through unparsed; its format is defined by
            // the backend.
            printerCloneStatusDB.addClonePrinters(printerList, taskId);
        }

        /// <summary>
        /// Each post-clone check is recorded per clone status row and check number.
        /// </summary>
        public void AddPrinterClonePostStatus(int printerCloneStatusID, int checkEveryTotal, int status)
        {
            printerCloneStatusDB.AddPrinterClonePostStatus(printerCloneStatusID, checkEveryTotal, status);
        }

        /// <summary>
        /// Reads the status recorded for one check number of one clone status row.
        /// </summary>
        public int GetPrinterClonePostStatusByCheckEveryTotal(int printerStatusCloneID, int checkEveryTotal)
        {
            return printerCloneStatusDB.GetPrinterClonePostStatusByCheckEveryTotal(printerStatusCloneID, checkEveryTotal);
        }

        public void UpdatePrinterClonePostStatusByCheckEveryTotal(int printerStatusCloneID, int checkEveryTotal, int status)
        {
            printerCloneStatusDB.UpdatePrinterClonePostStatusByCheckEveryTotal(printerStatusCloneID, checkEveryTotal, status);
        }

        public List<int> getAllVerifyingPrinterClones()
        {
            return printerCloneStatusDB.getAllVerifyingPrinterClones();
        }

        public int getAttempts(int pcs_id)
        {
            return printerCloneStatusDB.getAttempts(pcs_id);
        }

        public System.Data.DataTable getDataTableByTaskId(int taskId)
        {
            return printerCloneStatusDB.getDataTableByTaskId(taskId);
        }

        public System.Data.DataSet getDataSetByPrinterCloneStatusId(int printerCloneStatusID)
        {
            return printerCloneStatusDB.getDataSetByPrinterCloneStatusId(printerCloneStatusID);
        }

        public System.Data.DataSet getFinalPrinterCloneStatusId(int printerCloneStatusID)
        {
            return printerCloneStatusDB.getFinalPrinterCloneStatusId(printerCloneStatusID);
        }

        public string getFinalCloneInstallDate(int pcs_id)
        {
            return printerCloneStatusDB.getFinalCloneInstallDate(pcs_id);
        }

        public int getOperationStatus(int pusId)
        {
            return printerCloneStatusDB.getOperationStatus(pusId);
        }

        public string getPreviousCloneInstallDate(int pcs_id)
        {
            return printerCloneStatusDB.getPreviousCloneInstallDate(pcs_id);
        }

        public int getPollCount(int pcs_id)
        {
            return printerCloneStatusDB.getPollCount(pcs_id);
        }

        public DateTime getPollDate(int pcs_id)
        {
            return printerCloneStatusDB.getPollDate(pcs_id);
        }

        public int getPrinterId(int pcs_id)
        {
            return printerCloneStatusDB.getPrinterId(pcs_id);
        }

        public List<int> getPrinterIdsByTaskId(int taskId)
        {
            return printerCloneStatusDB.getPrinterIdsByTaskId(taskId);
        }

        /// <summary>
        /// Maps a printer and task pair to its clone status row ID.
        /// </summary>
        public int getPrinterCloneStatusId(int printerId, int taskId)
        {
            return printerCloneStatusDB.getPrinterCloneStatusId(printerId, taskId);
        }

        public int getSendStatus(int pcs_id)
        {
            return printerCloneStatusDB.getSendStatus(pcs_id);
        }

        public int getNotSucceededCount(int pcs_ptid)
        {
            return printerCloneStatusDB.getNotSucceededCount(pcs_ptid);
        }

        public int getTaskId(int pcs_id)
        {
            return printerCloneStatusDB.getTaskId(pcs_id);
        }

        public int getTotalClones(int taskId)
        {
            return printerCloneStatusDB.getTotalClones(taskId);
        }

        /// <summary>
        /// The manufacturer ID is passed along with the printer and task to the backend.
        /// </summary>
        public int getCloneTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            return printerCloneStatusDB.getCloneTypeByPrinterId(printerId, manufacturerID, taskId);
        }
        /// <summary>
        /// Argument order is the value first, then the ID, unlike setStatus on the task class,
        /// which takes the status first too but differs elsewhere; check the order before calling.
        /// </summary>
        public void setAttempts(int attempt, int pcs_id)
        {
            printerCloneStatusDB.setAttempts(attempt, pcs_id);
        }
        /// <summary>
        /// Returns a string even though the name reads as a setter; the value returned comes from
        /// the backend.
        /// </summary>
        public string setFinalCloneInstallDate(int pcs_id)
        {
            return printerCloneStatusDB.setFinalCloneInstallDate(pcs_id);
        }

        public void setOperationStatus(int status, int pusId)
        {
            printerCloneStatusDB.setOperationStatus(status, pusId);
        }

        /// <summary>
        /// Also returns a string, in the same way as setFinalCloneInstallDate.
        /// </summary>
        public string setPreviousCloneInstallDate(int pcs_id)
        {
            return printerCloneStatusDB.setPreviousCloneInstallDate(pcs_id);
        }

        public void setPollCount(int count, int pcs_id)
        {
            printerCloneStatusDB.setPollCount(count, pcs_id);
        }

        public void setPollDate(DateTime time, int pcs_id)
        {
            printerCloneStatusDB.setPollDate(time, pcs_id);
        }

        /// <summary>
        /// The parameter is named pusId here, as in the other status setters.
        /// </summary>
        public void setPreStatus(int status, int pusId)
        {
            printerCloneStatusDB.setPreStatus(status, pusId);
        }

        public void setSendStatus(int status, int pusId)
        {
            printerCloneStatusDB.setSendStatus(status, pusId);
        }

    } // end class
} // end namespace
