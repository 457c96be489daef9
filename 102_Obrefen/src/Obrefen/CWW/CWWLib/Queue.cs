// CWWLib's print-queue manager (not among the files), written from its callers (Domains, SchedJobPrinterCreate
// and the install pages): adds a queue row through QueueDB and finds the manufacturer a printer driver
// belongs to.
using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    public class Queue : Base
    {
        public Queue(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>Adds one queue and returns its new ID (0 or less when the insert failed).</summary>
        public int AddQueue(int serverID, int printerID, string queueName, string shareName, bool shared, bool published,
            long statusID, int statusStringID, string location, string comment, string driverName, string portName,
            int portType, string networkAddress, string ipAddress, string portMonitorName, DateTime lastComm,
            DateTime lastCommAttempt, bool accounting)
        {
            QueueDB queueDB = new QueueDB(GS.Dsn);
            return queueDB.addQueue(serverID, printerID, queueName, shareName, shared, published, statusID, statusStringID,
                location, comment, driverName, portName, portType, networkAddress, ipAddress, portMonitorName,
                lastComm, lastCommAttempt, accounting);
        }

        /// <summary>
        /// The ID of the known manufacturer whose name the driver (or model) name starts with, e.g.
        /// "Xerox WorkCentre 7855 PS" gives Xerox's ID; 0 when none matches.
        /// </summary>
        public static int GetMfgIdFromPrinterDriver(string driverName)
        {
            if (string.IsNullOrEmpty(driverName))
                return 0;
            string name = driverName.Trim();
            int matchID = 0;
            int matchLength = 0;
            ManufacturerDB manufacturerDB = new ManufacturerDB(new GlobalSettings().Dsn);
            using (IDataReader reader = manufacturerDB.getAllNameAndID())
            {
                while (reader != null && reader.Read())
                {
                    string manufacturerName = reader.GetString(reader.GetOrdinal("m_manufacturerName"));
                    // The longest matching name wins, so "Fuji Xerox" is preferred to "Fuji".
                    if (!string.IsNullOrEmpty(manufacturerName) && manufacturerName.Length > matchLength
                        && name.StartsWith(manufacturerName, StringComparison.OrdinalIgnoreCase))
                    {
                        matchID = reader.GetInt32(reader.GetOrdinal("m_manufacturerID"));
                        matchLength = manufacturerName.Length;
                    }
                }
            }
            return matchID;
        }
    }
}
