using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Timers;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib;
using Obrefen.Net.Address;
using System.Collections;
using System.Data;
using CaldaNex.Utilities;
using System.Data.SqlClient;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System;
using System.IO.Compression;
using CaldaNex.Process.DDFF;
using Microsoft.Win32;
using System.Transactions;
using PrinterQueue = Obrefen.GALDELOR.RemoteDeviceManagement.PrinterQueue;

namespace CaldaNex.Process
{
    /// <summary>
    /// These marker subclasses add nothing to CommandType. They exist so the export kind can be
    /// told apart by type.
    /// </summary>
    public class ExportJTAToXSMCommandType : Obrefen.GALDELOR.RemoteDeviceManagement.CommandType
    {
        public ExportJTAToXSMCommandType() : base() { }
    }

    public class ExportPowerUsageCommandType : Obrefen.GALDELOR.RemoteDeviceManagement.CommandType
    {
        public ExportPowerUsageCommandType() : base() { }
    }

    /// <summary>
    /// PrinterID starts at -1 and the strings start at null, which marks fields that were never
    /// filled in. The chargeback prices are nullable, so an unknown price can be kept distinct from
    /// zero.
    /// </summary>
    public class XSMLocationSyncData
    {
        public int PrinterID = -1;
        public string Guid = null;
        public string AssetNum = null;
        public string Location = null;
        public Nullable<decimal> BlackImpressionChargebackPrice;
        public Nullable<decimal> ColorImpressionChargebackPrice;

    }

    public class PrintQueueExport
    {
        public PrintQueueExport()
        {
        }

        /// <summary>
        /// Reads every queue row for the printer joined to its host computer. Returns null, not an
        /// empty array, when the printer has no queues, so callers must check for null before using
        /// the result.
        /// </summary>
        public PrinterQueue[] GetPrintQueueInfo(PagedQuery pQuery, int printerID, bool includeQueueName)
        {
            PrinterQueue[] collectQueueInfo = null;
            // The printer ID is an int, so appending it to the SQL text can only add digits or a
            // minus sign. The inner join drops queues whose computer row is missing.
            string sql = "select * from [queue] inner join  [computers] on q_ComputersID=c_ComputersID where [q_printerID]=";
            sql += printerID;
            ArrayList listQueueInfo = new ArrayList();
            using (IDataReader dr = pQuery.ExecuteReader(DBUtils.DBConn, System.Data.CommandType.Text, sql))
            {
                while (dr.Read())
                {
                    PrinterQueue queue = new PrinterQueue();
                    // Each nullable column is copied only when it is not DB null. The matching
                    // Specified flag is set alongside it, so XML serialization leaves out any
                    // value that was never read.
                    if (!dr.IsDBNull(dr.GetOrdinal("q_accounting")))
                    {
                        queue.accounting = DBUtils.getDBBit(dr, "q_accounting");
                        queue.accountingSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_addedByJTA")))
                    {
                        queue.addedByJTA = DBUtils.getDBBit(dr, "q_addedByJTA");
                        queue.addedByJTASpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_comment")))
                    {
                        queue.comment = DBUtils.getDBString(dr, "q_comment");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_ComputersID")))
                    {
                        queue.computersID = DBUtils.getDBInt32(dr, "q_ComputersID");
                        queue.computersIDSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_driverName")))
                    {
                        queue.driverName = DBUtils.getDBString(dr, "q_driverName");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_ipAddress")))
                    {
                        queue.ipAddress = DBUtils.getDBString(dr, "q_ipAddress");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_lastComm")))
                    {
                        queue.lastComm = DBUtils.getDBDateTime(dr, "q_lastComm");
                        queue.lastCommSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_lastCommAttempt")))
                    {
                        queue.lastCommAttempt = DBUtils.getDBDateTime(dr, "q_lastCommAttempt");
                        queue.lastCommAttemptSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_location")))
                    {
                        queue.location = DBUtils.getDBString(dr, "q_location");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_networkAddress")))
                    {
                        queue.networkAddress = DBUtils.getDBString(dr, "q_networkAddress");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_portMonitorName")))
                    {
                        queue.portMonitorName = DBUtils.getDBString(dr, "q_portMonitorName");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_portName")))
                    {
                        queue.portName = DBUtils.getDBString(dr, "q_portName");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_portType")))
                    {
                        queue.portType = DBUtils.getDBInt32(dr, "q_portType");
                        queue.portTypeSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_printerID")))
                    {
                        queue.printerID = DBUtils.getDBInt32(dr, "q_printerID");
                        queue.printerIDSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_published")))
                    {
                        queue.published = DBUtils.getDBBit(dr, "q_published");
                        queue.publishedSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_queueID")))
                    {
                        queue.queueID = DBUtils.getDBInt32(dr, "q_queueID");
                        queue.queueIDSpecified = true;
                    }

                    // The queue name is only set when the caller asks for it. Otherwise queueName
                    // stays unset, and GetBestPossibleSharedOrPublishedQueue will then return
                    // null.
                    if (!dr.IsDBNull(dr.GetOrdinal("q_queueName")) && includeQueueName)
                    {
                        // The host name falls back from DNS name to computer name to IP address,
                        // skipping each one that is null or empty.
                        string serverName = DBUtils.getDBString(dr, "c_DNSName");
                        if (serverName == null || serverName == "")
                        {
                            serverName = DBUtils.getDBString(dr, "c_Name");
                            if (serverName == null || serverName == "")
                                serverName = DBUtils.getDBString(dr, "c_IPAddress");
                        }
                        string qName = DBUtils.getDBString(dr, "q_queueName");
                        // Builds a UNC path from the host and queue name. For example, host
                        // "srv01" and queue "HP1" give \\srv01\HP1.
                        queue.queueName = "\\\\" + serverName + "\\" + qName;
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("q_shared")))
                    {
                        queue.shared = DBUtils.getDBBit(dr, "q_shared");
                        queue.sharedSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_shareName")))
                    {
                        queue.shareName = DBUtils.getDBString(dr, "q_shareName");
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_statusID")))
                    {
                        queue.statusID = DBUtils.getDBInt64(dr, "q_statusID");
                        queue.statusIDSpecified = true;
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("q_statusStringID")))
                    {
                        queue.statusStringID = DBUtils.getDBInt32(dr, "q_statusStringID");
                        queue.statusStringIDSpecified = true;
                    }

                    listQueueInfo.Add(queue);
                }
            }
            // The ArrayList is copied into a typed array only when rows were read. This is why the
            // method returns null when there are no rows.
            if (listQueueInfo.Count > 0)
            {
                collectQueueInfo = new PrinterQueue[listQueueInfo.Count];
                listQueueInfo.CopyTo(collectQueueInfo);
            }

            return collectQueueInfo;
        }

        /// <summary>
        /// The list must not be null. A single entry is returned whatever its flags are. For a
        /// longer list, the first published or shared queue wins; if none qualify, the last queue's
        /// name is returned. An empty list gives null.
        /// </summary>
        public string GetBestPossibleSharedOrPublishedQueue(PrinterQueue[] list)
        {
            string QueueName = null;

            // if passed list has only one item in it then return it.
            if (list.Length == 1)
            {
                QueueName = list[0].queueName;
            }
            else //go through each item until we find a published or shared queue
            {
                foreach (PrinterQueue pq in list)
                {
                    // The name is assigned before the flag test, so the last entry becomes the
                    // fallback when no queue is published or shared.
                    QueueName = pq.queueName;
                    if (pq.published || pq.shared)
                    {
                        break;
                    }
                }
            }
            return QueueName;
        }

    }
}
