using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// One device's part in a firmware upgrade task; its statuses, poll date, poll count and
    /// firmware values are read from and written to the database through m_dfdda rather than cached
    /// here.
    /// </summary>
    public class RemoteServicesDevice : FirmwareUpgradeBase
    {
        private FirmwareUpgradeEnums.PrinterUpgradeStatus m_operationStatus;
        protected AuditCheck m_ac = null;
        protected PrinterUpgradeAuditCheckDB m_puacDb = null;
        protected DeviceDB m_deviceDB = null;
        protected PrinterUpgradeFirmwarePolicyDB m_pufpDb = null;
        protected DeviceFileDistributionDataAccess m_dfdda = null;
        protected int m_printerId = -1;
        protected int m_policyId = -1;
        protected int m_printerUpgradeStatusId = -1;
        protected Task m_parentTask = new Task();
        protected bool m_finished = false;

        /// <summary>
        /// Leaves m_dfdda null, so every member that forwards to it throws until the two-argument
        /// constructor is used.
        /// </summary>
        public RemoteServicesDevice()
        {
           
        }

        public RemoteServicesDevice(int printerStatusId, int printerId)
        {
            m_printerId = printerId;
            m_printerUpgradeStatusId = printerStatusId;
            m_puacDb = new PrinterUpgradeAuditCheckDB(GS.Dsn);
            m_deviceDB = new DeviceDB(GS.Dsn);
            m_pufpDb = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
            m_dfdda = new DeviceFileDistributionDataAccess(printerStatusId, printerId);
            // Snapshot taken once at construction; OperationStatus reads this field afterwards, so
            // database changes made elsewhere are not seen.
            m_operationStatus = m_dfdda.OperationStatus;
        }

        public string IPAddress
        {
            get
            {
                return m_dfdda.IPAddress;
            }
        }

        public FirmwareUpgradeEnums.PrinterUpgradeStatus OperationStatus
        {
            get
            {
                return m_operationStatus;
            }
            set
            {
                m_operationStatus = value;
                // Setting writes through to the database as well as the local copy, keeping both
                // in step.
                m_dfdda.OperationStatus = m_operationStatus;
            }
        }

        public FirmwareUpgradeEnums.PrinterUpgradeSendStatus SendStatus
        {
            get
            {
                return m_dfdda.SendStatus;
            }
            set
            {
                m_dfdda.SendStatus = value;
            }
        }

        public Task Parent
        {
            get
            {
                return m_parentTask;
            }
            set
            {
                m_parentTask = value;
            }
        }

        public int PrinterUpgradeStatusId
        {
            get
            {
                return m_printerUpgradeStatusId;
            }
        }

        public int DFDResultId
        {
            get
            {
                // Queried afresh on every read, not cached.
                return DeviceFileDistributionDataAccess.GetDeviceFileDistributionResultID(m_printerUpgradeStatusId, m_printerId);
            }
        }    
        
        public FirmwareUpgradeEnums.PrinterUpgradePreStatus PreStatus
        {
            set
            {
                m_dfdda.PreStatus = value;
            }
        }

        public int PrinterId
        {
            get
            {
                return m_printerId;
            }
        }

        public int FileId
        {
            get
            {
                PrinterUpgradeTaskDB putDb = new PrinterUpgradeTaskDB(Dsn);
                // Opens a new database access and looks up by the parent task on each read; Parent
                // must be set first.
                return putDb.getFileIdByTaskId(Parent.TaskID);
            }
        }

        public bool Finished
        {
            get
            {
                return m_finished;
            }
            set
            {
                m_finished = value;
            }
        }

        public DateTime PollDate
        {
            get
            {
                return m_dfdda.PollDate;
            }
            set
            {
                m_dfdda.PollDate = value;
            }
        }

        public int PollCount
        {
            get
            {
                return m_dfdda.PollCount;
            }
            set
            {
                m_dfdda.PollCount = value;
                // Finished is set only once the count goes strictly past the maximum, so with a
                // maximum of 4 the fifth poll ends polling.
                if (value > this.PollCountMaximum)
                {
                    this.Finished = true;
                }
            }
        }

        /// <summary>
        /// Integer division: CheckForUpTo 60 and CheckEvery 15 give 4, while 50 and 15 give 3. A
        /// CheckEvery of zero throws DivideByZeroException.
        /// </summary>
        public int PollCountMaximum
        {
            get
            {
                return m_parentTask.CheckForUpTo / m_parentTask.CheckEvery;
            }
        }

        public string OriginalFirmware
        {
            get
            {
                return m_dfdda.OriginalFirmware;               
            }           
        }

        public string FinalFirmware
        {
            get
            {
                return m_dfdda.FinalFirmware;
            }         
        }

        public void SetOriginalFirmware()
        {
            m_dfdda.SetOriginalFirmware();        
        }

        public void SetFinalFirmware()
        {
            m_dfdda.SetFinalFirmware();
        }

        public FirmwareUpgradeEnums.PrinterUpgradePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal)
        {
            return m_dfdda.GetPrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal);
        }

        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal, FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus)
        {
            m_dfdda.UpdatePrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal, postStatus);
        }

        public DataTable GetPrinterUpgradePostStatuses()
        {
            return m_dfdda.GetPrinterUpgradePostStatuses();
        }

        public DataTable GetFinalPrinterUpgradePostStatuses()
        {
            return m_dfdda.GetFinalPrinterUpgradePostStatuses();
        }

        public bool DeviceCommunicating
        {
            get
            {
                return m_dfdda.DeviceCommunicating;
            }
        }

        public string SerialNumber
        {
            get
            {
                return m_dfdda.SerialNumber;
            }
        }

    }

    /// <summary>
    /// Typed list of devices, with no behaviour beyond List.
    /// </summary>
    public class RemoteServicesDeviceCollection : List<RemoteServicesDevice>
    {
        public RemoteServicesDeviceCollection() { }
    }

}
