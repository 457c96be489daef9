using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Database access for one printer upgrade status row and its device; each property reads or
    /// writes the database on every access.
    /// </summary>
    public class DeviceFileDistributionDataAccess : FirmwareUpgradeBase
    {
        private DeviceDB m_deviceDB = null;
        private PrinterUpgradeStatusDB m_pusDB = null;
        private int m_printerId = -1;
        private int m_pusId = -1;

        public DeviceFileDistributionDataAccess(){}

        public DeviceFileDistributionDataAccess(int pusId, int printerId)
        {
            m_pusId = pusId;
            m_printerId = printerId;
            m_deviceDB = new DeviceDB(GS.Dsn);
            m_pusDB = new PrinterUpgradeStatusDB(GS.Dsn);
        }

        public static List<int> getPrinterIdsByTaskId(int taskId)
        {
            PrinterUpgradeStatusDB puDb = new PrinterUpgradeStatusDB(GS.Dsn);
            return puDb.getPrinterIdsByTaskId(taskId);
        }

        public string IPAddress
        {
            get
            {
                string printerIP = m_deviceDB.getDeviceIPAddressByPrinterID(m_printerId);
                return printerIP;
            }
        }

        public string SerialNumber
        {
            get
            {
                return m_deviceDB.getDeviceSerialNumberByPrinterID(m_printerId);
            }
        }

        public FirmwareUpgradeEnums.PrinterUpgradeStatus OperationStatus
        {
            get
            {
                // The stored integer is cast without checking, so an out-of-range value comes back
                // as an undefined enum value.
                return (FirmwareUpgradeEnums.PrinterUpgradeStatus)m_pusDB.getOperationStatus(m_pusId);
            }
            set
            {

                m_pusDB.setOperationStatus((int)value, m_pusId);
            }
        }

        public FirmwareUpgradeEnums.PrinterUpgradeSendStatus SendStatus
        {
            get
            {
                return (FirmwareUpgradeEnums.PrinterUpgradeSendStatus)m_pusDB.getSendStatus(m_pusId);
            }
            set
            {
                m_pusDB.setSendStatus((int)value, m_pusId);
            }
        }

        public FirmwareUpgradeEnums.PrinterUpgradePreStatus PreStatus
        {
            set
            {
                m_pusDB.setPreStatus((int)value, m_pusId);
            }
        }

        public DateTime PollDate
        {
            get
            {
                return m_pusDB.getPollDate(m_pusId);
            }
            set
            {
                m_pusDB.setPollDate(value, m_pusId);
            }
        }

        public int PollCount
        {
            get
            {
                return m_pusDB.getPollCount(m_pusId);
            }
            set
            {
                m_pusDB.setPollCount(value, m_pusId);
            }
        }

        public static int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            PrinterUpgradeStatusDB puDb = new PrinterUpgradeStatusDB(GS.Dsn);
            return puDb.getPrinterUpgradeStatusId(printerId, taskId);
        }

        public static int GetDeviceFileDistributionResultID(int pusId,int printerId)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            return dfdr.GetDeviceFileDistributionResultID(pusId, printerId);
        }

        public static void SetDFDSupported(int dfdrId, bool isDFDSupported)
        {          
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            dfdr.SetDFDSupported(dfdrId, isDFDSupported);
        }

        public static string GetPrinterCodeword(string printerIP)
        {
            PrinterAdminDB pad = new PrinterAdminDB(GS.Dsn);
            return pad.getCodeWord(printerIP);
        }

        public static string GetPrinterUserName(string printerIP)
        {
            PrinterAdminDB pad = new PrinterAdminDB(GS.Dsn);
            return pad.getUserName(printerIP);
        }

        public static void SetEstablishTrustCommunity(int dfdrId, int resultCode)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            dfdr.SetEstablishTrustCommunity(dfdrId, resultCode);        
        }

        public static FirmwareUpgradeEnums.TrustCommunityStatus GetEstablishTrustCommunity(int dfdrId)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            return (FirmwareUpgradeEnums.TrustCommunityStatus)dfdr.GetEstablishTrustCommunity(dfdrId);         
        }

        public static void SetFleetSyncSettingsResult(int dfdrId, int resultCode,DateTime scheduledInstallDateTime)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            dfdr.SetFleetSyncSettingsResult(dfdrId, resultCode, scheduledInstallDateTime);     
        }

        public static void SetSWDownloadHistoryResult(int dfdrId, int resultCode, SWDownload downloadHistory)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            // Result code 1 records download start and end times; any other code records the
            // service code. In both cases downloadHistory and its nested members must be non-null.
            if (resultCode == 1)
            {
                dfdr.SetSWDownloadHistoryResult(dfdrId, resultCode, downloadHistory.DownloadTransactions.DownloadTransaction.EpochTimestamp.StartDownloadTimeConverted, downloadHistory.DownloadTransactions.DownloadTransaction.EpochTimestamp.EndDownloadTimeConverted, string.Empty, downloadHistory.Status.EngineeringDescription);
            }
            else
            {
                dfdr.SetSWDownloadHistoryResult(dfdrId, resultCode, null, null, downloadHistory.Status.ServiceCodes.ServiceCodeEntry.ServiceCode, downloadHistory.Status.EngineeringDescription);
            }        
        }

        /// <summary>
        /// Records a result code alone, with no times and empty texts.
        /// </summary>
        public static void SetSWDownloadHistoryResult(int dfdrId, int resultCode)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            dfdr.SetSWDownloadHistoryResult(dfdrId, resultCode, null, null, String.Empty, String.Empty);
        }

        public static void SetInstallHistoryResult(int dfdrId, int installStatus, DateTime installEndTime)
        {
            DeviceFileDistributionResultDB dfdr = new DeviceFileDistributionResultDB(GS.Dsn);
            dfdr.SetSWInstallHistoryResult(dfdrId, installStatus, installEndTime);      
        }   

        public string OriginalFirmware
        {
            get
            {
                return m_pusDB.getOriginalFirmware(m_pusId);
            }
        }

        public string FinalFirmware
        {
            get
            {
                return m_pusDB.getFinalFirmware(m_pusId);
            }
        }

        public bool DeviceCommunicating
        {
            get
            {
                // The device counts as communicating unless the NoResponse flag is set, so other
                // status flags do not affect the result.
                bool returnValue = true;

                long status = m_deviceDB.GetDeviceStatusByPrinterID(m_printerId);
                PrinterStatusIDType pStatus = (PrinterStatusIDType)status;
                // Masks out only the NoResponse bits so that other flags set alongside it still
                // match.
                PrinterStatusIDType result = pStatus & PrinterStatusIDType.NoResponse;
                if (result == PrinterStatusIDType.NoResponse)
                {
                    returnValue = false;
                }
                return returnValue;
            }
        }

        public void SetOriginalFirmware()
        {
            m_pusDB.setOriginalFirmware(m_pusId);
        }

        public void SetFinalFirmware()
        {
            m_pusDB.setFinalFirmware(m_pusId);
        }

        public FirmwareUpgradeEnums.PrinterUpgradePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal)
        {
            return (FirmwareUpgradeEnums.PrinterUpgradePostStatus)m_pusDB.GetPrinterUpgradePostStatusByCheckEveryTotal(m_pusId, checkEveryTotal);
        }

        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal, FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus)
        {
            m_pusDB.UpdatePrinterUpgradePostStatusByCheckEveryTotal(m_pusId, checkEveryTotal, (int)postStatus);
        }

        public DataTable GetPrinterUpgradePostStatuses()
        {
            DataSet printerUpdateStatuses = m_pusDB.getDataSetByPrinterUpgradeStatusId(m_pusId);
            // Assumes the returned data set holds at least one table, taking the first.
            return printerUpdateStatuses.Tables[0];
        }

        public DataTable GetFinalPrinterUpgradePostStatuses()
        {
            DataSet printerUpdateStatuses = m_pusDB.getFinalPrinterUpgradeStatusId(m_pusId);
            return printerUpdateStatuses.Tables[0];
        }
    }
}
