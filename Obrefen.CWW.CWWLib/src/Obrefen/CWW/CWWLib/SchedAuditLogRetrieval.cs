/*
 * Collects security audit logs from printers, either from a comma-separated list of printer IDs or
 * from one printer at a time, and saves each device's compressed log in a folder for the current
 * day. wakeUp resets the newest AuditLogDownload progress row, or inserts one, and stamps the
 * shared start time. It then passes the list to GetAuditLogs, which fetches each device's log,
 * records successes, failures and unsupported devices on that row after every printer, and finally
 * appends a summary to results.log through dumpLogFile. GetSecurityAuditLog handles one printer on
 * its own: it saves the log, unpacks it, splits it on tabs into a 20-column table and uploads that
 * table through SecurityPolicyManager instead of counting. Both paths share static fields, stop
 * writing when a drive-letter volume is low on space, and fetch only when the manufacturer ID
 * lookup returns 253.
 */
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using Obrefen.DeviceManagement.Data.SQL;
    using MimeZo.Services.API.Client;

    /// <summary>
    /// Has no instance state; wakeUp is the only instance method, and everything it calls works
    /// through the static fields below.
    /// </summary>
    public class SchedAuditLogRetrieval
    {
        /// <summary>
        /// Global settings shared by all calls; GetAuditLogs reloads them before each run, while
        /// GetSecurityAuditLog and IsVersalink use the values as they stand.
        /// </summary>
        private static GlobalSettings GS = new GlobalSettings();

        /// <summary>
        /// Set only by wakeUp; GetAuditLogs uses it for the header start time and the duration, so
        /// calling GetAuditLogs directly reports the previous run's start, or DateTime.MinValue if
        /// wakeUp never ran.
        /// </summary>
        private static DateTime startTime;
        /// <summary>
        /// Summary lines for results.log, rebuilt at the start of every GetAuditLogs run and
        /// written by dumpLogFile from its finally block.
        /// </summary>
        private static StringBuilder strHeader;
        /// <summary>
        /// One line per printer that could not be collected, written after the header in
        /// results.log.
        /// </summary>
        private static StringBuilder strFailedPrinters;
        /// <summary>
        /// The dated output folder; both collection methods overwrite it, and dumpLogFile writes
        /// results.log into whichever value was set last.
        /// </summary>
        private static string directory;

        // The low water mark is the amount of remaining disk space below which collection of audit logs is terminated.
        // Note that this is done primarily for crazy people who store their output files on their boot drive.  It is not
        // expected that anyone running CWW-based imaging equipment would run out of actual disk space in most deployments.
        private static long lowWaterMarkBytes = 1000000000L;  // nominally, 1GB

        /// <summary>
        /// wakeUp
        /// </summary>
        /// <param name="strParam"></param>
        /// <param name="eventName"></param>
        public void wakeUp(String strParam, String eventName)
        {
            // Records whether the row must be inserted rather than updated, since the newest
            // existing row is reused for every run.
            bool @new = false;  // assume create new
            var db = new XDMObjectsDataContext();

            // Picks the row with the highest AuditLogDownloadID; GetAuditLogs later loads its row
            // with the same query, so the two queries must stay in step.
            AuditLogDownload auditLogDownload = (from c in db.AuditLogDownloads orderby c.AuditLogDownloadID descending select c).FirstOrDefault();
            if (auditLogDownload == null)
            {
                @new = true;
                auditLogDownload = new AuditLogDownload();
            }
            // totalPrinters
            string[] printers = strParam.Split(new char[] { ',' });
            // Split never returns an empty array: an empty string gives one empty entry, so the
            // total is at least 1, and that entry later fails integer conversion and is counted as
            // failed.
            auditLogDownload.AuditLogTotalPrinters = printers.Length;

            // The counters are reset because the row is reused; without this reset a new run would
            // keep counting from the previous totals.
            auditLogDownload.AuditLogPrinterCount = 0;
            auditLogDownload.NumberSucceeded = 0;
            auditLogDownload.NumberFailed = 0;
            auditLogDownload.NumberNotSupported = 0;
            // The static start time must be set before GetAuditLogs runs, since its header and
            // duration read it.
            startTime = DateTime.Now;
            auditLogDownload.DateStarted = startTime;
            auditLogDownload.DateFinished = null;
            // Clearing the abort flag lets GetAuditLogs pass its own abort check on this row.
            auditLogDownload.AuditLogAbort = false;

            if (@new)
            {
                db.AuditLogDownloads.InsertOnSubmit(auditLogDownload);
            }

            // Saving before collection makes the reset row visible to the separate data context
            // that GetAuditLogs opens.
            db.SubmitChanges();

            // execute the bundle                   
            GetAuditLogs(strParam);
        }

        /// <summary>
        /// Get security audit logs
        /// </summary>
        /// <param name="selectedPrinterList"></param>
        public static void GetAuditLogs(String selectedPrinterList)
        {

            bool abort = false;
            string deviceIPAddress = "";
            string deviceSerialNumber = "";

            string[] printers = selectedPrinterList.Split(new char[] { ',' });
            if (printers.Length == 0)
            {
                return;
            }

            // New builders for each run, so results.log receives only this run's summary even
            // though the fields are static.
            strHeader = new StringBuilder();
            strFailedPrinters = new StringBuilder();

            // get gs from db
            GS.Refresh();

            strHeader.Append("Start Time:\t\t" + startTime + Environment.NewLine);
            strFailedPrinters.Append("Failed Printers:" + Environment.NewLine);

            // A separate data context from wakeUp's; the counters below are kept on the entity it
            // loads and saved after every printer.
            var db = new XDMObjectsDataContext();

            // the most current logging record
            AuditLogDownload auditLogDownload = (from c in db.AuditLogDownloads orderby c.AuditLogDownloadID descending select c).FirstOrDefault();
            // If there is no progress row, or the row is already flagged as aborted, nothing is
            // collected, no summary is written and nothing is saved.
            if (auditLogDownload == null || auditLogDownload.AuditLogAbort == true)
            {
                return;
            }

            try
            {
                // Output goes to a subfolder of the configured root named after the current local
                // date in yyyyMMdd form, so all runs on the same day share one folder and one
                // results.log.
                directory = GS.gs_AuditLogRootDirectory + Path.DirectorySeparatorChar + String.Format("{0:yyyyMMdd}", DateTime.Now);

                // InvalidDataException is not one of the handled exception types, so a rejected
                // path leaves the method once the finally block has run.
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(directory, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AuditLogFiles))
                    throw new InvalidDataException("DownloadUpdateFile: Invalid path.");

                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                // Each entry is handled inside its own try, so most failures on one printer are
                // logged and counted, and the loop moves on to the next printer.
                foreach (var printer in printers)
                {
                    try
                    {
                        // The space check runs only when the path starts with a drive letter such
                        // as C:, and it is repeated for every printer, so space used by earlier
                        // logs is counted.
                        if (directory[1] == ':')
                        {
                            bool foundDrive = false;
                            foreach (DriveInfo curDrive in DriveInfo.GetDrives())
                            {
                                // Matches the drive on its first two characters, ignoring case, so
                                // a drive named C:\ matches a path starting with c:; foundDrive
                                // stops any later drive from being checked.
                                if (!foundDrive && curDrive.IsReady && String.Compare(curDrive.Name, 0, directory.Substring(0, 2), 0, 2, true) == 0)
                                {
                                    foundDrive = true;
                                    long bytes = curDrive.TotalFreeSpace;
                                    // With the mark at 1,000,000,000 bytes, a drive reporting
                                    // 999,999,999 free bytes stops this printer, while one
                                    // reporting exactly 1,000,000,000 does not.
                                    if (bytes < lowWaterMarkBytes)
                                    {
                                        abort = true;
                                        // The per-printer InvalidOperationException handler below
                                        // catches this, so the printer is counted as failed and
                                        // the loop goes on to the next one, checking the space
                                        // again.
                                        throw new InvalidOperationException("GetAuditLogs: Drive " + directory.Substring(0, 2) + " has less than " + lowWaterMarkBytes.ToString() + " bytes free.  Collection of device audit logs aborted.");
                                    }
                                }
                            }
                        }

                        DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                        // A non-numeric entry throws FormatException and a value outside the int
                        // range throws OverflowException; both are counted as failures.
                        int printerID = Convert.ToInt32(printer);
                        // Any manufacturer ID other than 253 is counted as not supported, and the
                        // device is never contacted.
                        int vendorID = deviceDB.getManufacturerIDByPrinterID(printerID);

                        // only get audit log from printers of Obrefen manufacturer
                        if (vendorID == 253)
                        {

                            // The address and serial number are held in variables declared outside
                            // the loop, and the failure lines written by the catch blocks use
                            // whatever values those variables hold at that point.
                            deviceIPAddress = deviceDB.GetDeviceIPAddressByPrinterID(printerID);
                            deviceSerialNumber = deviceDB.GetDeviceSerNumByPrinterID(printerID);

                            // For example, "A B 1 2" becomes "AB12".
                            deviceSerialNumber = deviceSerialNumber.Replace(" ", ""); // in case serial number has space between each character and its odd

                            // The serial becomes part of the file name, so any character listed by
                            // Path.GetInvalidFileNameChars is rejected; the InvalidDataException
                            // is not handled here and ends the whole run after the finally block.
                            if (!IsPlainFileName(deviceSerialNumber))
                                throw new InvalidDataException("Invalid serial number : " + deviceSerialNumber);

                            // For serial AB12 the base name is AB12_auditlog.txt, and the archive
                            // extension added below makes it AB12_auditlog.txt.gz or
                            // AB12_auditlog.txt.zip.
                            string resultFilePath = directory + Path.DirectorySeparatorChar + deviceSerialNumber + "_auditlog.txt";

                            // write audit log to file
                            byte[] auditLog = SecurityAlert.GetAuditLog(deviceIPAddress);

                            // A null result means the device returned no log; it is counted and
                            // listed as a failure rather than thrown.
                            if (auditLog != null)
                            {
                                // Determine header, and add a zip or gz extension accordingly
                                if (Utility.IsGZHeader(auditLog))
                                    resultFilePath += ".gz";
                                else
                                    resultFilePath += ".zip";

                                // FileMode.Create replaces an existing file of the same name, so
                                // collecting the same device twice on one day keeps only the
                                // latest log.
                                using (BinaryWriter writer = new BinaryWriter(File.Open(resultFilePath, FileMode.Create)))
                                {
                                    writer.Write(auditLog);
                                }

                                auditLogDownload.NumberSucceeded = auditLogDownload.NumberSucceeded + 1;
                            }
                            else
                            {
                                ErrorLog.getInstance().logWarning("Not able to retrieve device audit log from printer with serial number " + deviceSerialNumber + " at IP Address " + deviceIPAddress + ".");

                                // increment the number of failures in the database....
                                auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;

                                // keep track of failed printers to collect
                                strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                            }
                        }
                        else
                        {
                            // increment the number of rejections in the database....
                            auditLogDownload.NumberNotSupported = auditLogDownload.NumberNotSupported + 1;
                        }
                    }
                    catch (IOException e)
                    {
                        // Every handler below does the same three things: it logs the exception,
                        // adds one to NumberFailed and adds a line to the failed-printer list.
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (InvalidOperationException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (FormatException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (OverflowException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (ArgumentException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }
                    catch (NotSupportedException e)
                    {
                        ErrorLog.getInstance().logError(e);
                        // increment the number of failures in the database....
                        auditLogDownload.NumberFailed = auditLogDownload.NumberFailed + 1;
                        // keep track of failed printers to collect
                        strFailedPrinters.Append("Serial Number: " + deviceSerialNumber + "\tIP Address: " + deviceIPAddress + Environment.NewLine);
                    }  // end try-catch

                    // log the number of printers we processed
                    auditLogDownload.AuditLogPrinterCount = auditLogDownload.AuditLogPrinterCount + 1;
                    // Progress is saved after every printer, so other readers of the row see the
                    // counts grow during the run; if the row was changed elsewhere since it was
                    // loaded, LINQ to SQL throws ChangeConflictException here, and the outer
                    // handler ends the loop.
                    db.SubmitChanges();
                }  // end for
            }
            catch (System.Data.Linq.ChangeConflictException e)
            {
                // A conflict on the progress row is recorded as an abort; the flag set here makes
                // the finally block put the abort line at the top of the summary.
                auditLogDownload.AuditLogAbort = true;
            }
            catch (IOException e)
            {
                // These outer handlers catch failures outside the per-printer block, such as
                // creating the dated folder; they log the failure and let the finally block run.
                ErrorLog.getInstance().logError(e);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (UnauthorizedAccessException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            finally
            {
                // Runs for every run that got past the abort check, including ones ended by
                // exceptions that no handler catches, so the finish time and summary are still
                // produced.
                if (auditLogDownload.AuditLogAbort == true)
                {
                    // Inserting at position 0 puts the abort notice above the start time line.
                    strHeader.Insert(0, "Aborted by User!" + Environment.NewLine);
                }

                // Record when we finished this
                DateTime endTime = DateTime.Now;
                auditLogDownload.DateFinished = endTime;

                // Calculate duration
                TimeSpan duration = endTime - startTime;

                // append to strHeader
                strHeader.Append("End Time:\t\t" + endTime + Environment.NewLine);
                // TimeSpan prints in hh:mm:ss form with fractional seconds, so a 90.5-second run
                // shows 00:01:30.5000000.
                strHeader.Append("Duration:\t\t" + duration + Environment.NewLine);
                // The totals are read from the entity, so after wakeUp has zeroed them they cover
                // only this run.
                strHeader.Append("Total Succeeded:\t" + auditLogDownload.NumberSucceeded + Environment.NewLine);
                strHeader.Append("Total Failed:\t\t" + auditLogDownload.NumberFailed + Environment.NewLine);
                strHeader.Append("Total Not Supported:\t" + auditLogDownload.NumberNotSupported + Environment.NewLine);

                // dumpLogFile reads the static directory and both builders, so the header must be
                // complete before this call; a rejected path there throws and skips the save
                // below.
                dumpLogFile(); // write log to file.

                // Saves the finish time and, after a conflict, the abort flag.
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Reads every row the lookup returns and keeps the first column of the last one; if there
        /// are no rows the value stays empty and the result is false, otherwise the result is true
        /// only when the value starts with the fixed prefix tested below.
        /// </summary>
        public static bool IsVersalink(int printerId)
        {
            bool isVL = false;
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            string sysObjectId = string.Empty;
            using (IDataReader rslt = deviceDB.GetSysObjectIDByPrinterID(printerId))
            {
                while (rslt.Read())
                {
                    sysObjectId = rslt.GetString(0);
                }

                rslt.Close();
            }

            // just want to see if this ia a versallink installation
            if (sysObjectId.StartsWith("1.3.6.1.4.1.253.8.62.1.34."))
            {
                isVL = true;
            }

            return isVL;
        }

        /// <summary>
        /// Fetches, unpacks and uploads the audit log of one printer; unlike GetAuditLogs it
        /// touches no progress row, counters or results.log, and every handled failure is only
        /// written to the error log.
        /// </summary>
        public static void GetSecurityAuditLog(int printerID)
        {
            bool abort = false;
            string deviceIPAddress = "";
            string deviceSerialNumber = "";
            string strLangCode = string.Empty;

            // IDs of zero or below return at once and nothing is logged.
            if (printerID <= 0)
            {
                return;
            }

            try
            {
                // Uses the same dated folder as GetAuditLogs and overwrites the shared static
                // directory field.
                directory = GS.gs_AuditLogRootDirectory + Path.DirectorySeparatorChar + String.Format("{0:yyyyMMdd}", DateTime.Now);

                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(directory, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AuditLogFiles))
                    throw new InvalidDataException("Invalid path : " + directory);

                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                try
                {
                    // Same space check as in GetAuditLogs, but here the InvalidOperationException
                    // is caught by the inner handler and only logged.
                    if (directory[1] == ':')
                    {
                        bool foundDrive = false;
                        foreach (DriveInfo curDrive in DriveInfo.GetDrives())
                        {
                            if (!foundDrive && curDrive.IsReady && String.Compare(curDrive.Name, 0, directory.Substring(0, 2), 0, 2, true) == 0)
                            {
                                foundDrive = true;
                                long bytes = curDrive.TotalFreeSpace;
                                if (bytes < lowWaterMarkBytes)
                                {
                                    abort = true;
                                    throw new InvalidOperationException("GetAuditLogs: Drive " + directory.Substring(0, 2) + " has less than " + lowWaterMarkBytes.ToString() + " bytes free.  Collection of device audit logs aborted.");
                                }
                            }
                        }
                    }

                    DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                    // printerID is already an int, so this conversion returns it unchanged.
                    int printerIDInt = Convert.ToInt32(printerID);
                    int vendorID = deviceDB.getManufacturerIDByPrinterID(printerIDInt);

                    // only get audit log from printers of Obrefen manufacturer
                    if (vendorID == 253)
                    {
                        deviceIPAddress = deviceDB.GetDeviceIPAddressByPrinterID(printerIDInt);
                        deviceSerialNumber = deviceDB.GetDeviceSerNumByPrinterID(printerIDInt);
                        deviceSerialNumber = deviceSerialNumber.Replace(" ", ""); // in case serial number has space between each character and its odd

                        if (!IsPlainFileName(deviceSerialNumber))
                            throw new InvalidDataException("Invalid serial number : " + deviceSerialNumber);

                        // This result decides both the file names and whether the first three
                        // lines of the log are skipped.
                        bool isVL = IsVersalink(printerIDInt);
                        // For serial AB12 the base path is AB12_auditlog.txt, or AB12_auditlog
                        // when IsVersalink is true; it serves both as the archive name without its
                        // extension and as the folder the archive is unpacked into.
                        string resultFilePath = directory + Path.DirectorySeparatorChar + deviceSerialNumber + "_auditlog.txt";

                        if (isVL)
                        {
                            resultFilePath = directory + Path.DirectorySeparatorChar + deviceSerialNumber + "_auditlog";
                        }

                        if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(directory, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AuditLogFiles))
                            throw new InvalidDataException("Invalid path : " + directory);

                        // write audit log to temp file
                        byte[] auditLog = SecurityAlert.GetAuditLog(deviceIPAddress);
                        var fName = resultFilePath;

                        if (auditLog != null)
                        {
                            // Determine header, and add a .zip or .gz extension accordingly
                            if (Utility.IsGZHeader(auditLog))
                                fName = resultFilePath + ".gz";
                            else
                                fName = resultFilePath + ".zip";

                            // Clearing the attributes first lets File.Delete remove a read-only
                            // copy left over from an earlier collection.
                            if (File.Exists(fName))
                            {
                                File.SetAttributes(fName, FileAttributes.Normal);
                                File.Delete(fName);
                            }

                            using (BinaryWriter writer = new BinaryWriter(File.Open(fName, FileMode.Create)))
                            {
                                writer.Write(auditLog);
                            }

                            // The unpacked log is expected as auditfile.txt inside the base
                            // folder, or audit.log for the other device type; a zip must hold an
                            // entry with that name at its root, otherwise the open below throws
                            // FileNotFoundException, which the IOException handler logs.
                            string tempFilePath = resultFilePath + Path.DirectorySeparatorChar + "auditfile.txt";

                            if (isVL)
                            {
                                tempFilePath = resultFilePath + Path.DirectorySeparatorChar + "audit.log";
                            }

                            // The old unpacked file is removed because ZipFile.ExtractToDirectory
                            // throws an IOException rather than overwrite an existing file.
                            if (File.Exists(tempFilePath))
                            {
                                File.SetAttributes(tempFilePath, FileAttributes.Normal);
                                File.Delete(tempFilePath);
                            }

                            // A zip is unpacked whole into the base folder, which
                            // ExtractToDirectory creates itself; a gzip holds a single stream, so
                            // the folder is created here and the stream is decompressed into the
                            // expected file name.
                            if (fName.Contains(".zip"))
                                System.IO.Compression.ZipFile.ExtractToDirectory(fName, resultFilePath);
                            else
                            {
                                Directory.CreateDirectory(resultFilePath);
                                using (FileStream fin = new FileStream(fName, FileMode.Open, FileAccess.Read))
                                {
                                    using (FileStream fout = File.Create(tempFilePath))
                                    {
                                        using (var gzs = new GZipStream(fin, CompressionMode.Decompress))
                                        {
                                            gzs.CopyTo(fout);
                                        }
                                    }
                                }
                            }

                            string[] strArray;

                            // FileShare.ReadWrite lets the file be opened even if another handle
                            // still has it open for writing.
                            using (FileStream fs = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                using (StreamReader sr = new StreamReader(fs))
                                {
                                    var linesInFile = new List<String>();
                                    while (!sr.EndOfStream)
                                    {
                                        linesInFile.Add(SecurityCommon.GetFileContentLineByLine(sr, 5000)); // in bytes
                                    }
                                    strArray = linesInFile.ToArray();
                                }
                            }

                            // The archive is deleted once its content is in memory; the unpacked
                            // folder and file stay on disk.
                            if (File.Exists(fName))
                            {
                                File.SetAttributes(fName, FileAttributes.Normal);
                                File.Delete(fName);
                            }

                            // Parse through each audit log line
                            int colCount = 20;
                            // Twenty untyped columns named Column1 to Column20; their string
                            // values are passed to the upload unchanged.
                            DataTable auditFileDataTable = new DataTable();

                            for (int i = 0; i < colCount; i++)
                                auditFileDataTable.Columns.Add(new DataColumn("Column" + (i + 1).ToString()));

                            int noOfRowsDiscarded = 0;

                            foreach (string line in strArray)
                            {
                                // For the IsVersalink type the first three lines are dropped; the
                                // counter also grows on kept lines, so only the first three lines
                                // of the file are ever skipped.
                                if (isVL && noOfRowsDiscarded < 3)
                                {
                                    noOfRowsDiscarded++;
                                }
                                else
                                {
                                    // A line a<tab>b<tab>c fills Column1 to Column3 and leaves the
                                    // other seventeen as DBNull, and fields after the twentieth
                                    // are dropped; an empty line still adds a row with an empty
                                    // Column1.
                                    string[] tabLine = line.Split(new char[] { '\t' });
                                    int colLen = line.Split(new char[] { '\t' }).Length;
                                    DataRow drow = auditFileDataTable.NewRow();

                                    for (int j = 0; j < colLen && j < colCount; j++)
                                    {
                                        drow[j] = tabLine[j];
                                    }

                                    auditFileDataTable.Rows.Add(drow);
                                    noOfRowsDiscarded++;
                                }
                            }

                            SecurityPolicyManager securityPolicy = new SecurityPolicyManager();
                            // The upload happens only when a log was retrieved; a null log only
                            // writes a warning.
                            securityPolicy.UploadAuditLogEvents(printerID, auditFileDataTable);
                        }
                        else
                        {
                            ErrorLog.getInstance().logWarning("Not able to retrieve device audit log from printer with serial number " + deviceSerialNumber + " at IP Address " + deviceIPAddress + ".");
                        }
                    }
                }
                catch (IOException e)
                {
                    // Handled failures in either layer are only logged; the method returns
                    // normally and the caller is not told that the collection failed.
                    ErrorLog.getInstance().logError(e);
                }
                catch (UnauthorizedAccessException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (FormatException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (OverflowException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (ArgumentException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (NotSupportedException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
                catch (ThreadAbortException e)
                {
                    // On .NET Framework the runtime raises ThreadAbortException again at the end
                    // of this handler, so logging it here does not stop the abort.
                    ErrorLog.getInstance().logError(e);
                }
                catch (TargetInvocationException e)
                {
                    ErrorLog.getInstance().logError(e);
                }
            }
            catch (System.Data.Linq.ChangeConflictException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (IOException e)
            {
                // The outer handlers cover setting up the dated folder, which runs before the
                // inner try.
                ErrorLog.getInstance().logError(e);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (UnauthorizedAccessException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (ThreadAbortException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (TargetInvocationException e)
            {
                ErrorLog.getInstance().logError(e);
            }
        }  // end of getSecurityAuditLog

        /// <summary>
        /// Returns true when the name contains no directory separators or other characters invalid in a file name.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            // Uses the platform's set of invalid file name characters, so a serial containing a
            // slash or backslash returns false; a null name throws NullReferenceException.
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Write the output to the error log file (remember to close this file when finished)
        /// </summary>
        private static void dumpLogFile()
        {
            // write to file
            String path = directory + "\\" + "results.log";

            // Writes results.log into the folder last stored in the static directory field; a
            // rejected path throws InvalidDataException, which, when called from the GetAuditLogs
            // finally block, leaves that method before its final save.
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AuditLogFiles))
                throw new InvalidDataException("Invalid path : " + directory);

            // The true argument opens the file for appending, so each run on the same day adds its
            // block below the earlier ones.
            using (StreamWriter f = new StreamWriter(path, true))
            {
                // header
                f.Write(strHeader.ToString());
                f.WriteLine();
                f.Write(strFailedPrinters.ToString());
                f.WriteLine();
                // The dashed line separates one run's block from the next.
                f.WriteLine("--------------------------------------------------------------------------------------------------------------------");
            }
        }
    }
}
