using System;
using System.IO;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public class SchedAuditLogRetrievalGroup : SchedulerEvent
    {
        #region local variables

        /// <summary>
        /// These fields are static, so every instance shares them. Each run overwrites the start
        /// time, the directory, the summary text and the printer count.
        /// </summary>
        static GlobalSettings GS = new GlobalSettings();
        static DateTime startTime;
        static StringBuilder strHeader = new StringBuilder();
        static StringBuilder strFailedPrinters = new StringBuilder();
        static long lowWaterMarkBytes = 1000000000L;
        static string directory; //name of subdirectory for device audit logs

        static int AuditLogPrinterCount;

        #endregion local variables
        #region constructors

        public SchedAuditLogRetrievalGroup()
        {
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(this.SchedAuditLogRetrievalGroup_wakeUp);
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// Handles the scheduler wake-up for one group. strParam must be the group ID as an integer
        /// string. All outputs stay at zero when it is missing, does not parse, or the groups hold
        /// no printers.
        /// </summary>
        protected void SchedAuditLogRetrievalGroup_wakeUp(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = true;
            // Taken before the lookups, so the duration in the summary also covers reading the
            // group and printer lists from the database.
            startTime = DateTime.Now;
            GroupDB group = new GroupDB(GS.Dsn);
            List<int> printerIDs = new List<int>();

            //make sure sched parameter (groupID) passed in is valid
            if (String.IsNullOrEmpty(strParam))
            {
                Logger.logError(String.Format("Printer group audit log retrieval failed.  Missing group ID."));
                return;
            }

            //now that we know its valid, we retrieve a list of printers for the enclosed group
            int groupID = -1;
            StringBuilder strGroupIDs = new StringBuilder();
            if (int.TryParse(strParam, out groupID))
            {
                strGroupIDs.Append(groupID.ToString());
                List<int> groupIDs = new List<int>();
                // The requested group comes first, followed by the IDs from this call. Those IDs
                // are joined as "5,12,13" for the printer query.
                groupIDs = group.GetGroupsForAuditLogRetrieval(groupID);        //get all groups in this group
                foreach(int id in groupIDs)
                {
                    strGroupIDs.Append("," + id.ToString());
                }
                using (IDataReader reader = group.getPrinterIDsByGroupIDs(strGroupIDs.ToString()))
                {
                    while (reader.Read())
                    {
                        int printer_id = (int)reader[0];
                        // A printer can belong to several of these groups, so each ID is kept only
                        // once to avoid downloading its log twice.
                        if (!printerIDs.Contains(printer_id)) printerIDs.Add(printer_id);
                    }
                }
            }
            else
            {
                Logger.logError(String.Format("Printer group audit log retrieval failed.  Invalid group ID: {0}", strParam));
                return;
            }

            //if we have printers, we can retrieve the audit logs
            if (printerIDs.Count > 0)
            {
                StringBuilder strPrinters = new StringBuilder();
                foreach (int printerID in printerIDs) strPrinters.AppendFormat("{0},", printerID);
                // Drops the trailing comma from "3,7,". The list is never empty here because Count
                // > 0 was checked.
                if (strPrinters.Length > 0) strPrinters = strPrinters.Remove(strPrinters.Length - 1, 1);     //remove trailing ","
                GetAuditLogs(strPrinters.ToString());
                // Both outputs come from the same count of processed printers. That count includes
                // failed and unsupported devices.
                devicesAttempted = AuditLogPrinterCount;
                devicesAnswered = AuditLogPrinterCount;
            }
        }

        /// <summary>
        /// method to retrieve audit logs from a group of devices
        /// </summary>
        /// <param name="selectedPrinterList">string containing the printer ids (delimited by commas)</param>
        private static void GetAuditLogs(string selectedPrinterList)
        {
            int failCount = 0;                  //devices that failed
            int succeedCount = 0;               //devices that succeeded
            int unsupportedCount = 0;           //devices that failed because audit log is not supported
            AuditLogPrinterCount = 0;       //number of printers processed
            bool cancelled = false;
            string ipAddress = "";
            string printerSerial = "";

            string[] strList = selectedPrinterList.Split(',');
            if (strList.Length == 0) return;

            //setup master log files
            strHeader = new StringBuilder();
            strFailedPrinters = new StringBuilder();
            // Reloads the settings so a changed root directory is used on this run.
            GS.Refresh();
            strHeader.Append("Start Time:\t\t" + startTime.ToString() + Environment.NewLine);
            strFailedPrinters.Append("Failed Printers:" + Environment.NewLine);

            try
            {
                //create repository for printer audit logs
                directory = GS.gs_AuditLogRootDirectory + Path.DirectorySeparatorChar + string.Format("{0:yyyyMMdd}", DateTime.Now);

                // Checked before the folder is created so nothing is made outside the configured
                // root.
                if (!SecurityCommon.ValidatePath(directory, SecurityCommon.PathValidatorDirectories.gs_AuditLogRootDirectory))
                {
                    throw new System.IO.InvalidDataException("DownloadUpdateFile: Invalid path.");
                }

                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

                foreach (string printerID in strList)
                {
                    try
                    {
                        #region Check drive space
                        //check out remaining free space
                        if (directory[1] == ':')    //drive letter is included
                        {
                            bool foundDrive = false;
                            foreach (DriveInfo d in DriveInfo.GetDrives())
                            {
                                // Matches only the first two characters, case-insensitively, so
                                // "d:" matches drive "D:\". Only the first ready matching drive is
                                // measured.
                                if ((!foundDrive) && (d.IsReady) && (String.Compare(d.Name, 0, directory.Substring(0, 2), 0, 2, true) == 0))
                                {
                                    foundDrive = true;
                                    long size = d.TotalFreeSpace;
                                    // The limit is 1,000,000,000 bytes, checked again before every
                                    // printer.
                                    if (size < lowWaterMarkBytes)
                                    {
                                        cancelled = true;
                                        throw new InvalidOperationException("GetAuditLogs: Drive " + directory.Substring(0, 2) +
                                            " has less than " + lowWaterMarkBytes.ToString() + " bytes free.  Collection of device audit logs aborted.");
                                    }
                                }
                            }
                        }
                        #endregion

                        //download audit log from device
                        DeviceDB ed = new DeviceDB(GS.Dsn);
                        // A non-numeric or out-of-range ID throws FormatException or
                        // OverflowException. The catches below turn that into a failure for this
                        // printer only.
                        int id = System.Convert.ToInt32(printerID);
                        int mID = ed.getManufacturerIDByPrinterID(id);
                        // Only devices of this manufacturer are asked for a log. Every other
                        // device counts as unsupported.
                        if (mID == (int)DiscoveryCommon.mfgID.OBREFEN)
                        {
                            ipAddress = ed.GetDeviceIPAddressByPrinterID(id);
                            printerSerial = ed.GetDeviceSerNumByPrinterID(id);

                            byte[] bta = SecurityAlert.GetAuditLog(ipAddress);

                            // The serial becomes the file name, for example "AB 123" becomes
                            // "AB123_auditlog.txt.gz". Two devices with the same serial overwrite
                            // each other's file.
                            printerSerial = printerSerial.Replace(" ", "");         //remove spaces from serial number for filename
                            string fileName = directory + Path.DirectorySeparatorChar + printerSerial + "_auditlog.txt";
                            if (bta != null)
                            {
                                // The extension follows the payload: ".gz" when the bytes have a
                                // gzip header, otherwise ".zip".
                                if (Utility.IsGZHeader(bta)) fileName += ".gz";     //add extension gz to filename
                                else fileName += ".zip";                            //add extension zip to filename
                                // FileMode.Create replaces any file left by an earlier run on the
                                // same day.
                                using (BinaryWriter binWriter = new BinaryWriter(File.Open(fileName, FileMode.Create)))
                                {
                                    binWriter.Write(bta);
                                }
                                succeedCount += 1;
                            }
                            else
                            {
                                // A null result means the device gave no log. It is logged as a
                                // warning and counted as failed, not as unsupported.
                                ErrorLog.getInstance().logWarning("Not able to retrieve device audit log from printer with serial number " + printerSerial + " at IP Address " + ipAddress + ".");
                                failCount += 1;
                                strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                            }
                        
                        }
                        else
                        {
                            unsupportedCount += 1;
                        }
                    }
                    catch (IOException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (InvalidOperationException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (FormatException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (OverflowException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (SqlException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (ArgumentException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }
                    catch (NotSupportedException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        failCount += 1;
                        strFailedPrinters.Append("Serial Number: " + printerSerial + "\tIP Address: " + ipAddress + Environment.NewLine);
                    }

                    // Runs for every printer that reaches the end of its try, whatever the result.
                    AuditLogPrinterCount += 1;
                }
            }
            catch (IOException e) { ErrorLog.getInstance().logError(e); }
            catch (FormatException e) { ErrorLog.getInstance().logError(e); }
            catch (ArgumentException e) { ErrorLog.getInstance().logError(e); }
            catch (UnauthorizedAccessException e) { ErrorLog.getInstance().logError(e); }
            catch (NotSupportedException e) { ErrorLog.getInstance().logError(e); }
            finally
            {
                // Runs even when the outer try ends early, so the summary always gets end time,
                // duration and the three totals.
                DateTime endTime = DateTime.Now;
                TimeSpan duration = endTime - startTime;
                strHeader.Append("End Time:\t\t" + endTime.ToString() + Environment.NewLine);
                strHeader.Append("Duration:\t\t" + duration.ToString() + Environment.NewLine);
                strHeader.Append("Total Succeeded:\t" + succeedCount.ToString() + Environment.NewLine);
                strHeader.Append("Total Failed:\t\t" + failCount.ToString() + Environment.NewLine);
                strHeader.Append("Total Not Supported:\t" + unsupportedCount.ToString() + Environment.NewLine);
            }
        }

        #endregion methods
    }
}
