using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Wraps the device and status tables for one clone status row and one printer. Every property
    /// access is a database round trip.
    /// </summary>
    public class PrinterCloneDataAccess : PrinterCloneBase
    {
        private DeviceDB m_deviceDB = null;
        private PrinterCloneStatusDB m_pcsDB = null;

        private int m_pcsId = -1;
        private int m_printerId = -1;

        /// <summary>
        /// Leaves both database helpers null, so any member used after this constructor throws
        /// NullReferenceException.
        /// </summary>
        public PrinterCloneDataAccess() { }

        /// <summary>
        /// pusId is the clone status row id that all status reads and writes use.
        /// </summary>
        public PrinterCloneDataAccess(int pusId, int printerId)
        {
            m_pcsId = pusId;
            m_printerId = printerId;
            m_deviceDB = new DeviceDB(GS.Dsn);
            m_pcsDB = new PrinterCloneStatusDB(GS.Dsn);
        }

        public PrinterCloneEnums.PrinterCloneStatus OperationStatus
        {
            get
            {
                // The stored integer is cast without checking. A value outside the enum still
                // casts and does not throw.
                return (PrinterCloneEnums.PrinterCloneStatus)m_pcsDB.getOperationStatus(m_pcsId);
            }
            set
            {
                m_pcsDB.setOperationStatus((int)value, m_pcsId);
            }
        }

        public PrinterCloneEnums.PrinterClonePreStatus PreStatus
        {
            set { m_pcsDB.setPreStatus((int)value, m_pcsId); }
        }

        public PrinterCloneEnums.PrinterClonePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal)
        {
            return (PrinterCloneEnums.PrinterClonePostStatus)m_pcsDB.GetPrinterClonePostStatusByCheckEveryTotal(m_pcsId, checkEveryTotal);
        }

        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal, PrinterCloneEnums.PrinterClonePostStatus postStatus)
        {
            m_pcsDB.UpdatePrinterClonePostStatusByCheckEveryTotal(m_pcsId, checkEveryTotal, (int)postStatus);
        }

        public DataTable GetPrinterUpgradePostStatuses()
        {
            DataSet ds = m_pcsDB.getDataSetByPrinterCloneStatusId(m_pcsId);
            // Assumes the query returns at least one table. Tables[0] throws if there is none.
            DataTable dt = ds.Tables[0];
            return dt;
        }

        public DataTable GetFinalPrinterUpgradePostStatuses()
        {
            DataSet ds = m_pcsDB.getFinalPrinterCloneStatusId(m_pcsId);
            DataTable dt = ds.Tables[0];
            return dt;
        }

        public PrinterCloneEnums.PrinterCloneSendStatus SendStatus
        {
            get
            {
                return (PrinterCloneEnums.PrinterCloneSendStatus)m_pcsDB.getSendStatus(m_pcsId);
            }
            set
            {
                m_pcsDB.setSendStatus((int)value, m_pcsId);
            }

        }

        public int PrinterId
        {
            get
            {
                return m_printerId;
            }
        }

        public string IPAddress
        {
            get
            {
                string ipAddress = m_deviceDB.getDeviceIPAddressByPrinterID(m_printerId);
                return ipAddress;
            }
        }

        public DateTime PollDate
        {
            get
            {
                return m_pcsDB.getPollDate(m_pcsId);
            }
            set
            {
                m_pcsDB.setPollDate(value, m_pcsId);
            }
        }

        public int PollCount
        {
            get
            {
                return m_pcsDB.getPollCount(m_pcsId);
            }
            set
            {
                m_pcsDB.setPollCount(value, m_pcsId);
            }
        }

        /// <summary>
        /// Hard-coded to true.
        /// </summary>
        public bool isOnline()
        {
            return true;
        }

        public int Attempts
        {
            get
            {
                return m_pcsDB.getAttempts(m_pcsId);
            }
            set
            {
                m_pcsDB.setAttempts(value, m_pcsId);
            }
        }

        public bool DeviceCommunicating
        {
            get
            {
                bool isCommunicating = true;
                long deviceStatus = m_deviceDB.GetDeviceStatusByPrinterID(m_printerId);
                PrinterStatusIDType deviceStatusIDType = (PrinterStatusIDType)deviceStatus;
                // NoResponse is tested as a bit flag. Any stored status with that bit set counts
                // as not communicating, whatever other bits are set.
                PrinterStatusIDType status = deviceStatusIDType & PrinterStatusIDType.NoResponse;
                if (status == PrinterStatusIDType.NoResponse)
                {
                    isCommunicating = false;
                }
                return isCommunicating;
            }
        }
    }
}
