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

        /// <summary>Rewrites a queue row with what its print server reports (Domains' refresh of a known queue).</summary>
        public bool UpdateQueueInfo(int queueID, string queueName, string shareName, bool shared, bool published,
            string location, string comment, string driverName, string portName, int portType, string networkAddress,
            string ipAddress, string portMonitorName)
        {
            QueueDB queueDB = new QueueDB(GS.Dsn);
            return queueDB.updateQueueInfo(queueID, queueName, shareName, shared, published, location, comment, driverName,
                portName, portType, networkAddress, ipAddress, portMonitorName);
        }

        /// <summary>
        /// Asks the queue's print server (\\computer\queue) for the queue's current status and stores it with its
        /// status string; returns that status, -1 ("no answer", as errorCode.genQueueStatus reads it) when the queue row
        /// is not found or the server does not answer.
        /// </summary>
        public long updateQueueStatusNow(int queueID)
        {
            QueueDB queueDB = new QueueDB(GS.Dsn);
            string queueUNC = null;
            using (IDataReader reader = queueDB.getQueueAndComputerInfoByQueueID(queueID))
            {
                if (reader.Read())
                    queueUNC = string.Format(@"\\{0}\{1}", getDBString(reader, "c_Name"), getDBString(reader, "q_queueName"));
            }
            if (queueUNC == null)
                return -1;
            Obrefen.DotNetLib.Print.PrintQueue printQueue = new Obrefen.DotNetLib.Print.PrintQueue();
            if (printQueue.InitializeFromUNC(null, queueUNC, false, true) != Obrefen.DotNetLib.Print.PrintErrorType.NONE)
                return -1;
            long statusID = Convert.ToInt64(printQueue.Status);
            queueDB.updateStatusByQueueID(queueID, statusID, new TShoot(GS).getQueueStatusStringID(statusID));
            return statusID;
        }

        /// <summary>
        /// Whether a status updateQueueStatusNow returned was read from the server: not -1 (no answer) and none of the
        /// bits errorCode.genQueueStatus shows as no response (25), server access denied (26) or queue gone (27).
        /// </summary>
        public bool ReadableQueueStatus(long queueStatus)
        {
            return queueStatus != -1 && (queueStatus & 0xE000000L) == 0;
        }

        /// <summary>
        /// Links queues to the printers they print to (by IP address / port), after a discovery or a status poll.
        /// The database's queue_MapQueuesToPrinters maps networked and non-networked queues in one pass, so the
        /// printer and discovery type the callers name do not narrow it.
        /// </summary>
        public bool mapQueuesToPrinters(bool networked, int printerID, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType discoveryType)
        {
            QueueDB queueDB = new QueueDB(GS.Dsn);
            return queueDB.mapQueuesToPrintersNetworked();
        }

        /// <summary>
        /// Refreshes the queues stored for print server serverID from the server and maps them to their printers, as
        /// Device.doPendingDiscDevices does for pending queues (discovering printers at unknown addresses with
        /// discoveryType). numQueuesExamined counts the server's queues, numQueuesUpdated the database entries
        /// updated. False, with errorStringID set, when the server is not known.
        /// </summary>
        public bool updateServerQueues(int serverID, bool useThreads, bool managedQueues, out string errorStringID,
            out int numQueuesExamined, out int numQueuesUpdated, int printerID = -1,
            Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType discoveryType = Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.ComputerStatus)
        {
            errorStringID = "";
            numQueuesExamined = 0;
            numQueuesUpdated = 0;
            if (string.IsNullOrEmpty(new ComputersDB(GS.Dsn).getComputerNameByID(serverID)))
            {
                errorStringID = "SDE_UNABLE_DETERMINE_SERVER";
                return false;
            }
            lock (serversStatusRunning) serversStatusRunning.Add(serverID.ToString());
            try
            {
                QueueDB queueDB = new QueueDB(GS.Dsn);
                using (IDataReader reader = queueDB.getByServerID(serverID))
                {
                    while (reader.Read())
                        numQueuesExamined++;
                }
                using (IDataReader reader = queueDB.getByServerID(serverID))
                {
                    numQueuesUpdated = (int)new Device(GS).doPendingDiscDevices(reader, managedQueues, discoveryType);
                }
            }
            finally
            {
                lock (serversStatusRunning) serversStatusRunning.Remove(serverID.ToString());
            }
            return true;
        }

        /// <summary>IDs (as text) of the print servers whose queues updateServerQueues is refreshing now.</summary>
        private static readonly System.Collections.Generic.List<string> serversStatusRunning = new System.Collections.Generic.List<string>();

        /// <summary>Whether a queue refresh of the print server serverID runs now (server and computer pages).</summary>
        public static bool queueStatusRunning(string serverID)
        {
            lock (serversStatusRunning) return serversStatusRunning.Contains(serverID);
        }

        /// <summary>
        /// Deletes a queue on its print server and then its row; codes as updateQueueInfo (0 on success). A queue its
        /// server no longer has is only removed from the database.
        /// </summary>
        public int deleteQueue(int queueID)
        {
            string queueUNC = getQueueUNC(queueID);
            if (queueUNC == null)
                return (int)Obrefen.DotNetLib.Print.PrintErrorType.E_QUEUE_NOT_FOUND;
            Obrefen.DotNetLib.Print.PrintErrorType err = new Obrefen.DotNetLib.Print.PrintQueue().DeletePrintQueue(queueUNC);
            if (err != Obrefen.DotNetLib.Print.PrintErrorType.NO_ERROR_RETURN && err != Obrefen.DotNetLib.Print.PrintErrorType.E_QUEUE_NOT_FOUND)
                return (int)err;
            return new QueueDB(GS.Dsn).deleteQueueByQueueID(queueID) ? 0 : QUEUE_DATABASE_ERROR;
        }

        /// <summary>The print server names of the given queue IDs, comma separated (the delete queues page's title).</summary>
        public string getServerNamesForQueues(System.Collections.ArrayList queueIDs)
        {
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (object id in queueIDs)
                ids.Add(Convert.ToString(id));
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            using (IDataReader reader = new QueueDB(GS.Dsn).getServerNamesForQueues(string.Join(",", ids.ToArray())))
            {
                while (reader.Read())
                    if (!reader.IsDBNull(0) && !names.Contains(reader.GetString(0)))
                        names.Add(reader.GetString(0));
            }
            return string.Join(", ", names.ToArray());
        }

        /// <summary>What updateQueueInfo and publishQueue return when the print server took the change but the queue's row was not updated.</summary>
        public const int QUEUE_DATABASE_ERROR = 4200;

        /// <summary>
        /// The queue page's check of the share name: needed only for a shared queue, then 1 to 80 characters without the
        /// characters Windows refuses in a share name.
        /// </summary>
        public bool validateShareName(System.Web.UI.HtmlControls.HtmlInputCheckBox shared, System.Web.UI.WebControls.TextBox shareName, LanguageDictionary LangObject, string LangID)
        {
            if (!shared.Checked)
                return true;
            string name = shareName.Text.Trim();
            return name.Length > 0 && name.Length <= 80 && name.IndexOfAny("\\/[]:|<>+=;,?*\"".ToCharArray()) < 0;
        }

        /// <summary>The queue page's check of a queue (printer) name: 1 to 220 characters, no backslash and no comma.</summary>
        public bool validateQueueName(System.Web.UI.WebControls.TextBox queueName, LanguageDictionary LangObject, string LangID)
        {
            string name = queueName.Text.Trim();
            return name.Length > 0 && name.Length <= 220 && name.IndexOfAny(new char[] { '\\', ',' }) < 0;
        }

        /// <summary>The install page's check of a port name: 1 to 220 characters, no backslash and no comma (as a queue name).</summary>
        public bool validatePortName(System.Web.UI.WebControls.TextBox portName, LanguageDictionary LangObject, string LangID)
        {
            return validateQueueName(portName, LangObject, LangID);
        }

        /// <summary>
        /// Renames, (un)shares and describes a queue on its print server, then stores the same in the queue's row. 0 on
        /// success, the print server's PrintErrorType number when it refused (or the queue is not known), else
        /// QUEUE_DATABASE_ERROR.
        /// </summary>
        public int updateQueueInfo(int queueID, string queueName, bool shared, string shareName, string location, string comment)
        {
            string queueUNC = getQueueUNC(queueID);
            if (queueUNC == null)
                return (int)Obrefen.DotNetLib.Print.PrintErrorType.E_QUEUE_NOT_FOUND;
            Obrefen.DotNetLib.Print.PrintErrorType err = new Obrefen.DotNetLib.Print.PrintQueue().SetQueueInfo(queueUNC, queueName, shared ? shareName : string.Empty, location, comment);
            if (err != Obrefen.DotNetLib.Print.PrintErrorType.NO_ERROR_RETURN)
                return (int)err;
            return new QueueDB(GS.Dsn).updateQueueInfo(queueID, queueName, shareName, shared, location, comment) ? 0 : QUEUE_DATABASE_ERROR;
        }

        /// <summary>Publishes the queue in (or removes it from) the directory through its print server, then marks its row; codes as updateQueueInfo.</summary>
        public int publishQueue(int queueID, bool publish)
        {
            string queueUNC = getQueueUNC(queueID);
            if (queueUNC == null)
                return (int)Obrefen.DotNetLib.Print.PrintErrorType.E_QUEUE_NOT_FOUND;
            Obrefen.DotNetLib.Print.PrintErrorType err = new Obrefen.DotNetLib.Print.PrintQueue().PublishPrintQueue(queueUNC, publish);
            if (err != Obrefen.DotNetLib.Print.PrintErrorType.NO_ERROR_RETURN)
                return (int)err;
            return new QueueDB(GS.Dsn).updatePublishedByQueueID(queueID, publish) ? 0 : QUEUE_DATABASE_ERROR;
        }

        /// <summary>\\computer\queue of a stored queue, null when its row is not found.</summary>
        private string getQueueUNC(int queueID)
        {
            using (IDataReader reader = new QueueDB(GS.Dsn).getQueueAndComputerInfoByQueueID(queueID))
            {
                if (reader.Read())
                    return string.Format(@"\\{0}\{1}", getDBString(reader, "c_Name"), getDBString(reader, "q_queueName"));
            }
            return null;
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
