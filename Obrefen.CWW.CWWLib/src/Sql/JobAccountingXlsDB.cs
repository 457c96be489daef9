using System;
using System.Data;
using System.IO;
using System.Text;
using MimeZo.SecurityProvider;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and writes job-accounting records as comma-separated text files in
    /// DirectoryName/FileName. Call startEnumerating before any reader-based method, and
    /// stopEnumerating when done.
    /// </summary>
    internal class JobAccountingXlsDB : BaseDB, IJobAccountingXlsDB
    {
        private string directoryName;
        private string fileName;
        private bool isFileCharacterSetUnicode;
        /// <summary>
        /// This value is passed as the per-line character limit on every header and data line read
        /// in startEnumerating.
        /// </summary>
        private const int MAXCHARLIMIT = 1000; // limit number of chars of a line we read
        private System.Data.DataTableReader reader;
        private StreamReader Reader;
        DataSet jobs = new DataSet();
        /// <summary>
        /// Directory name which contains all the xls files after discovery.
        /// </summary>
        public static string DoneDirectoryNameString = "done";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn"></param>
        public JobAccountingXlsDB(string Dsn) : base(Dsn)
        {

        }

        /// <summary>
        /// Directory Name
        /// </summary>
        public string DirectoryName
        {
            get { return directoryName; }
            set { directoryName = value; }
        }

        /// <summary>
        /// Filename
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Is the file character set unicode?
        /// </summary>
        public bool IsFileCharacterSetUnicode
        {
            get { return isFileCharacterSetUnicode; }
            set { isFileCharacterSetUnicode = value; }
        }

        /// <summary>
        /// Justification: Need this for getting/putting data into comma-separated files
        /// instead of into the database. Ex. c:\jaoutput as the directory name.
        /// </summary>
        /// <param name="directoryName">The directory name.</param>
        /// <param name="fileName">The file name.</param>
        public JobAccountingXlsDB(string directoryName, string fileName)
        {
            this.directoryName = directoryName;
            this.fileName = fileName;
        }

        /// <summary>
        ///   Append the values as one comma-separated line to the file.
        /// </summary>
        /// <param name="fields">The fields.</param>
        /// <param name="values">The values.</param>
        /// <returns></returns>
        public bool insertRecord(string[] fields,
                                 object[] values)
        {
            string strInsertLine = null;

            try
            {
                for (int i = 0; i != fields.Length; i++)
                {
                    string strValue = values[i].ToString();
                    if (strValue.IndexOf(',') >= 0 || strValue.IndexOf('"') >= 0)
                    {
                        strValue = "\"" + strValue.Replace("\"", "\"\"") + "\"";
                    }
                    // Every value gets a trailing comma, and the last one is trimmed below. For
                    // example, {"print", 3} becomes "print,3". values must have at least
                    // fields.Length entries or the indexer throws.
                    strInsertLine += strValue + ",";
                }

                // This stays null when fields is empty. WriteLine(null) then writes an empty line.
                if (strInsertLine != null)
                {
                    strInsertLine = strInsertLine.Remove(strInsertLine.Length - 1, 1);
                }

                // AppendText creates the file if it does not exist, so the first insert needs no
                // template.
                System.IO.StreamWriter file = System.IO.File.AppendText(directoryName + "/" + fileName);
                file.WriteLine(strInsertLine);
                file.Close();
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }

            return true;

        }

        ///<summary>
        ///   Close reader, if there is one opened.
        ///</summary>
        public void stopInserting()
        {
            if (reader != null && !reader.IsClosed)
            {
                reader.Close();
            }
            if (Reader != null)
            {
                Reader.Close();
            }
        }

        /// <summary>
        ///   Read the file into a table and create a reader
        ///   for the following read operations
        ///   made by calling getCurrentRecord() and getNextRecord().
        ///   call to stopEnumerating() closes the reader.
        /// </summary>
        /// <returns></returns>
        public bool startEnumerating()
        {
            // This is outside the try, so a missing file or bad path throws to the caller instead
            // of returning false.
            Reader = new StreamReader(directoryName + "/" + fileName);

            try
            {
                //first line is header
                string line = SecurityCommonDb.GetFileContentLineByLine(Reader, MAXCHARLIMIT);
                // The first line gives the column names. The same parser splits the data lines, so
                // quoting rules match.
                string[] headerFields = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(line, ',');

                //add reader columns
                jobs.Tables.Add("jobTable");

                foreach (string columName in headerFields)
                {
                    bool added = false;
                    string suffix = "";
                    int i = 0;

                    // Repeated header names get numbered suffixes. For example,
                    // "JobID,JobID,JobID" becomes columns JobID, JobID_1 and JobID_2. A suffixed
                    // name does not match any case in generateJobRecord, so it is logged as an
                    // invalid field.
                    while (!added)
                    {
                        string suffixedColumName = columName + suffix;

                        if (!jobs.Tables["jobTable"].Columns.Contains(suffixedColumName))
                        {
                            jobs.Tables["jobTable"].Columns.Add(suffixedColumName);
                            added = true;
                        }
                        else
                        {
                            i++;
                            suffix = "_" + i.ToString();
                        }
                    }

                }
                

                // Reading ends at the first call that yields an empty string, so nothing after
                // that point is loaded.
                while ((line = SecurityCommonDb.GetFileContentLineByLine(Reader, MAXCHARLIMIT)) != string.Empty)
                {
                    string[] data = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(line, ',');
                    // A row with fewer values than columns leaves the remaining columns DBNull.
                    // generateJobRecord skips DBNull columns.
                    jobs.Tables["jobTable"].Rows.Add(data);
                }

                // The whole file is already in memory here. The reader only walks the in-memory
                // table.
                reader = jobs.CreateDataReader();
                
            }
            catch (IOException)
            {
                // This closes both the table reader and the file stream so the file is not left
                // locked.
                stopEnumerating();
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                stopEnumerating();
                return false;
            }

            if (null == reader)
            {
                return false;
            }

            return true;
        }

        ///<summary>
        ///   Get all of the field names that excel file contains.
        ///</summary>
        public string[] getAllFieldNames(string Header)
        {
            // One extra slot holds Header after the file's own columns. With 5 columns the array
            // has 6 entries and Header sits at index 5.
            string[] fields = new string[reader.FieldCount + 1];

            for (int i = 0; i != fields.Length - 1; i++)
            {
                fields[i] = reader.GetName(i);
            }

            // the last one is error for output
            fields[fields.Length - 1] = Header;

            return fields;
        }

        ///<summary>
        ///   Make the current record's field values available.
        ///</summary>
        public object[] getCurrentRecord(string ErrorMessage)
        {
            // Same layout as getAllFieldNames. GetValues fills the first FieldCount slots and
            // ErrorMessage goes in the last, so names and values line up.
            object[] values = new Object[reader.FieldCount + 1];

            reader.GetValues(values);

            values[values.Length - 1] = ErrorMessage;
            return values;
        }

        ///<summary>
        ///   Move the position pointer to the next record and return its job.
        ///   if there is no next record, close the reader and return null.
        ///</summary>
        public Job getNextRecord()
        {
            // Read advances to the next row. Once the rows run out the reader is closed, and
            // duplicateCurrentDbTemplate then returns false.
            if (reader.Read())
            {
                return generateJobRecord();
            }
            reader.Close();
            return null;
        }
        ///<summary>
        ///   Close reader, if there is one opened.
        ///</summary>
        public void stopEnumerating()
        {
            if (reader != null && !reader.IsClosed)
            {
                reader.Close();
            }
            if (Reader != null)
            {
                Reader.Close();
            }
        }

        /// <summary>
        /// Create an xls file according to the fileName with the fields.
        /// Such application will be used for importing new records.
        /// </summary>
        /// <param name="fileName">The File name.</param>
        /// <param name="fields">Fields in the file.</param>
        private bool createXlsTemplate(string fileName, object[] fields)
        {
            try
            {
                Encoding fileEncode;
                if (isFileCharacterSetUnicode)
                {
                    // UnicodeEncoding writes UTF-16 little-endian with a byte-order mark.
                    fileEncode = new UnicodeEncoding();
                }
                else
                {
                    // ASCIIEncoding replaces any non-ASCII character in a field name with '?'.
                    fileEncode = new ASCIIEncoding();
                }
                StreamWriter stream = new StreamWriter(File.Create(fileName), fileEncode);
                // Every field, including the last, is followed by a comma, and the line ends with
                // a bare "\r". For example, {"JobType","Error"} is written as "JobType,Error,\r".
                for (int i = 0; i != fields.Length; i++)
                {
                    stream.Write(fields[i].ToString());
                    stream.Write(",");
                }
                stream.Write("\r");
                stream.Close();
            }
            catch (IOException)
            {
                // A file left half-written by a failed write is removed so it is not later taken
                // as a valid template.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            catch (ObjectDisposedException)
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            catch (NotSupportedException)
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            catch (ArgumentException)
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        ///		Create an xls template using fields in the current record.
        /// </summary>
        /// <param name="templateFileName">the name of the template excel file.</param>
        /// <returns>
        ///		Returns false when the reader is missing or closed,
        ///		or create xls template fails.
        /// </returns>
        public bool duplicateCurrentDbTemplate(string templateFileName, string Header)
        {
            // A current row is needed, so this works only after startEnumerating and before
            // getNextRecord reaches the end.
            if (reader == null || reader.IsClosed)
            {
                return false;
            }

            // Same layout as getAllFieldNames, with Header as the last column.
            object[] fields = new object[reader.FieldCount + 1];
            for (int i = 0; i != fields.Length - 1; i++)
            {
                fields[i] = reader.GetName(i);
            }
            fields[fields.Length - 1] = Header;
            if (!createXlsTemplate(templateFileName, fields))
            {
                return false;
            }

            return true;
        }

        public bool duplicateCurrentDbTemplate(string templateFileName)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        private Job generateJobRecord()
        {
            Job tempJob = null;
            // The switch on the type is case-insensitive. A type not listed below leaves tempJob
            // null, so the row yields null and no fields are read.
            if (reader["JobType"] != null)
            {
                string jobType = reader["JobType"].ToString().ToLower();

                switch (jobType)
                {
                    case "print":
                        tempJob = new PrintJob();
                        break;
                    case "copy":
                        tempJob = new CopyJob();
                        break;
                    case "scan":
                        tempJob = new ScanJob();
                        break;
                    case "fax-send":
                        // The FaxJob flag is true only for "fax-send" and false only for
                        // "fax-rec".
                        tempJob = new FaxJob(true);
                        break;
                    case "fax-rec":
                        tempJob = new FaxJob(false);
                        break;
                }

            }

            if (tempJob != null)
            {
                // Any job type that reports Invalid stops processing with an exception instead of
                // returning a partial job.
                if (tempJob.JobType == Job.JobTypes.Invalid)
                {
                    throw new Exception("Invalid Job Record");
                }

                for (int i = 0; i != reader.FieldCount; i++)
                {
                    object dbField = reader[i];

                    // DBNull and empty values are skipped, so the job keeps its constructor
                    // defaults for those fields.
                    if (!(dbField is System.DBNull))
                    {
                        string valueString = dbField.ToString();

                        if (valueString != null
                            && valueString != "")
                        {
                            // Column names are matched lowercased with newlines removed. So
                            // "JobID", "JOBID" and a header that ended with a line break all map
                            // to "jobid".
                            switch (reader.GetName(i).ToLower().Replace(System.Environment.NewLine, string.Empty))
                            {
                                case "jobtype":
                                    // JobType was consumed above. continue moves on to the next
                                    // column.
                                    continue;
                                case "accountingsource":
                                    tempJob.strAcctSource = valueString;
                                    break;
                                case "docname":
                                    tempJob.strDocumentName = valueString;
                                    break;
                                case "colorpages":
                                    // int.Parse throws FormatException or OverflowException on a
                                    // non-integer value. Nothing here catches it, so the exception
                                    // reaches the caller.
                                    tempJob.intColorPageCount = int.Parse(valueString);
                                    break;
                                case "bwpages":
                                    tempJob.intBWPageCount = int.Parse(valueString);
                                    break;
                                case "jobcolor":
                                    // Only the integer 1 gives true. "0", "2" and "-1" all give
                                    // false, and non-numeric text throws.
                                    tempJob.blnColorPrint = int.Parse(valueString) == 1;
                                    break;
                                case "deviceip":
                                    tempJob.strDeviceIP = valueString;
                                    break;
                                case "devicemac":
                                    tempJob.strDeviceMacAddress = valueString;
                                    break;
                                case "devicednsname":
                                    tempJob.strDeviceDnsName = valueString;
                                    break;
                                case "deviceserialnumber":
                                    tempJob.strDeviceSerialNumber = valueString;
                                    break;
                                case "devicejobcompletiontime":
                                    // DateTime.Parse uses the current culture, so the same text
                                    // can parse differently, or fail, on machines with different
                                    // regional settings.
                                    tempJob.datDeviceCompletionTime = DateTime.Parse(valueString);
                                    break;
                                case "networkuser":
                                    tempJob.strUser = valueString;
                                    break;
                                case "deviceuseraccountid":
                                    tempJob.strUserAccountID = valueString;
                                    break;
                                case "deviceuserid":
                                    tempJob.strUserID = valueString;
                                    break;
                                case "jobduplex":
                                    // Same rule as jobcolor: only 1 means duplex.
                                    tempJob.blnDuplexPrint = int.Parse(valueString) == 1;
                                    break;
                                case "mediasize":
                                    tempJob.strMediaSize = valueString;
                                    break;
                                case "jobcopies":
                                    tempJob.intCopies = int.Parse(valueString);
                                    break;
                                case "queuename":
                                    tempJob.strQueueName = valueString;
                                    break;
                                case "drivername":
                                    tempJob.strDeviceModel = valueString;
                                    break;
                                case "contentsize":
                                    tempJob.intContentSize = int.Parse(valueString);
                                    break;
                                case "jobsubmissiontime":
                                    tempJob.datSubmissionTime = DateTime.Parse(valueString);
                                    break;
                                case "jobprinttime":
                                    tempJob.datCompletionTime = DateTime.Parse(valueString);
                                    break;
                                case "jobid":
                                    tempJob.intJobID = int.Parse(valueString);
                                    break;
                                case "portname":
                                    tempJob.strPortName = valueString;
                                    break;
                                case "clientmachinename":
                                    tempJob.strClientMachineName = valueString;
                                    break;
                                case "printservername":
                                    tempJob.strPrintSvrName = valueString;
                                    break;
                                case "nup":
                                    tempJob.intNUp = int.Parse(valueString);
                                    break;
                                case "inputtrayindex":
                                    tempJob.strInputTrayIndex = valueString;
                                    break;
                                case "colormode":
                                    // Newlines are stripped again because this value can be the
                                    // last field of a line.
                                    tempJob.ColorMode = Job.ParseColorMode(valueString.Replace(System.Environment.NewLine, string.Empty));
                                    break;
                                default:
                                    // An unknown column does not reject the row. It only logs a
                                    // warning, and the rest of the row is still applied.
                                    ErrorLog.getInstance().logWarning("Invalid field, GetName=" + reader.GetName(i));
                                    break;
                            }
                        }
                    }
                }
            }

            return tempJob;

        }

        public string[] getAllFieldNames()
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public object[] getCurrentRecord()
        {
            throw new DMException("The method or operation is not implemented.");
        }


    }
}
