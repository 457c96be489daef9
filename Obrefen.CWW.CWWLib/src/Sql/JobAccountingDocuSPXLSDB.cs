using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.CWW.Discovery.ImportExportSettings;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads a tab-separated accounting export from directoryName/fileName into memory and hands
    /// its rows out as Job records. It can also append rows and write header-only templates.
    /// </summary>
    class JobAccountingDocuSPXlsDB : BaseDB, IJobAccountingXlsDB
    {
        public static string DoneDirectoryNameString = "done";

        private string directoryName;
        private string fileName;

        private bool isFileCharacterSetUnicode;

        /// <summary>
        /// Line length cap passed to the line reader, both for the header and for each data row.
        /// </summary>
        const int MAXCHARLIMIT = 1000;
        
        /// <summary>
        /// Holds the in-memory table read by startEnumerating. The StreamReader named Reader below
        /// is a different object.
        /// </summary>
        DataTableReader reader; //This is going to be the output of this module
        DataSet jobs = new DataSet();   //Stores the raw data
        private StreamReader Reader; // The CSV reader responsible for reading the input file
        private string ipAddress = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        public JobAccountingDocuSPXlsDB(string Dsn)
            : base(Dsn)
        { }

        /// <summary>
        /// Gets or sets the Directory Name
        /// </summary>
        public string DirectoryName
        {
            get
            {
                return directoryName;
            }

            set
            {
                directoryName = value;
            }
        }

        /// <summary>
        /// Gets or sets the File name
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }

            set
            {
                fileName = value;
            }
        }
    
        /// <summary>
        /// Determines.. the file character set unicode..
        /// </summary>
        public bool IsFileCharacterSetUnicode
        {
            get
            {
                return isFileCharacterSetUnicode;
            }

            set
            {
                isFileCharacterSetUnicode = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public JobAccountingDocuSPXlsDB(String directoryName, String fileName)
        {
            this.directoryName = directoryName;
            this.fileName = fileName;
        }

        /// <summary>
        /// inserts a record when done accounting. fields should be a one dimensional array which can be used
        /// to build a DataTable. values should be one dimensional strings containing job values 
        /// such as username and backsheet values.
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool insertRecord(string[] fields, object[] values)
        {
            string s = null;

            try
            {
                for (int i = 0; i != fields.Length; i++)
                {
                    String v = values[i].ToString();
                    s += v + "\t";
                }
                if (s != null)
                {
                    // Drops the trailing tab. With zero fields, s stays null and an empty line is
                    // written.
                    s = s.Remove(s.Length - 1, 1);
                }
                // A fresh writer each time: every call opens, appends and closes the file.
                StreamWriter Writer = File.AppendText((directoryName + "/" + fileName));
                Writer.WriteLine(s);
                Writer.Close();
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
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// used to stop inserting records and close open connections to the file.
        /// would not be able to insert new records afterwards
        /// </summary>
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
        /// (a) Open the raw data file and reads the entire content into a Dataset (KISSFeature[466686]).
        /// (b) Create a datatable out of the Dataset
        /// </summary>
        /// <returns></returns>
        public bool startEnumerating()
        {
            Reader = new StreamReader(directoryName + "/" + fileName);
            try
            {
                string[] items = null;
                string s = MimeZo.SecurityProvider.SecurityCommonDb.GetFileContentLineByLine(Reader, MAXCHARLIMIT);
                string[] header = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(s, '\t');
                ipAddress = getIPAddressFromFileName(fileName);

                // Adding "jobTable" again on a second call throws DuplicateNameException.
                jobs.Tables.Add("jobTable");
                // A repeated header name gets a suffix. For example, "Account", "Account",
                // "Account" becomes Account, Account_1, Account_2. Only the first keeps its name,
                // so it is the only one the job mapping matches.
                foreach (string str in header)
                {
                    bool Added = false;
                    string strAppendName = "";
                    int intAppendSeed = 0;
                    while (!Added)
                    {
                        String stragName = str + strAppendName;
                        if (!jobs.Tables["jobTable"].Columns.Contains(stragName))
                        {
                            jobs.Tables["jobTable"].Columns.Add(stragName);
                            Added = true;
                        }
                        else
                        {
                            intAppendSeed = intAppendSeed + 1;
                            strAppendName = "_" + intAppendSeed.ToString();
                        }
                    }
                }

                // Stops at the first line returned as empty, so rows after a blank line are not
                // read.
                while ((s = MimeZo.SecurityProvider.SecurityCommonDb.GetFileContentLineByLine(Reader, MAXCHARLIMIT)) != string.Empty)
                {
                    jobs.Tables["jobTable"].NewRow();
                    items = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(s, '\t');
                    // A row with more items than there are header columns throws
                    // ArgumentException, which is not caught here.
                    jobs.Tables["jobTable"].Rows.Add(items);
                }

                //Creates a datatable
                reader = jobs.CreateDataReader();
            }
            catch (IOException e)
            {
                stopEnumerating();
                return false;
            }
            catch (ArgumentOutOfRangeException e)
            {
                stopEnumerating();
                return false;
            }

            return (reader != null);
        }

        private String getIPAddressFromFileName(String FileName)
        {
            string strIPAddress = "";
            string[] strTokens = new string[5];

            strTokens = FileName.Split(".".ToCharArray());

            if (FileName.Split("_".ToCharArray()).Length > 4)
            {
                strTokens = strTokens[0].Split(new Char[] { '_' });
                strIPAddress = strTokens[0] + "." + strTokens[1] + "." + strTokens[2] + "." + strTokens[3];
            }
            else
            {
                strIPAddress = strTokens[0].Replace('_', '.');
            }

            return IsValidIPAddress(strIPAddress);
        }

        private String IsValidIPAddress(String strAddressToValidate)
        {
            if (strAddressToValidate == null || strAddressToValidate.Length <= 0) return String.Empty;
            Regex regAddress = new Regex(@"^([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3})$");
            if (regAddress.IsMatch(strAddressToValidate))
            {
                return strAddressToValidate;
            }
            return strAddressToValidate = "";
        }

        /// <summary>
        /// returns the original field names as strings
        /// </summary>
        /// <returns></returns>
        public string[] getAllFieldNames()
        {
            string[] fields = new string[reader.FieldCount];

            for (int i = 0; i != fields.Length; i++)
            {
                fields[i] = reader.GetName(i);
            }

            return fields;
        }

        /// <summary>
        /// Gets the current record.
        /// </summary>
        /// <returns></returns>
        public object[] getCurrentRecord()
        {
            object[] v = new object[reader.FieldCount];

            reader.GetValues(v);

            return v;
        }

        /// <summary>
        /// returns the next record as a Job object
        /// </summary>
        /// <returns></returns>
        public Job getNextRecord()
        {
            if (reader.Read())
            {
                return generateJobRecord();
            }
            reader.Close();
            return null;
        }

        /// <summary>
        /// Stops enumerating records and closes all open connections to the file. 
        /// would not be able to enumerate records afterwards unless reset is called
        /// </summary>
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
        /// create an excel template in directoryName with fileName that contains no records
        /// and specicied fields. fields should be a one dimensional array which can be used
        /// to build a DataTable.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        private bool createXlsTemplate(string fileName, object[] fields)
        {
            Encoding fileCharSet = null;

            try
            {
                if (isFileCharacterSetUnicode)
                {
                    fileCharSet = new UnicodeEncoding();
                }
                else
                {
                    fileCharSet = new ASCIIEncoding();
                }

                StreamWriter writer = new StreamWriter(File.Create(fileName), fileCharSet);

                for (int i = 0; i != fields.Length; i++)
                {
                    writer.Write(fields[i].ToString());
                    writer.Write("\t");
                }
                writer.Write("\r");
                writer.Close();

                return true;
            }
            catch (IOException)
            {
                // Removes a partly written file so a failure leaves no template behind.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return false;
            }
            catch (ObjectDisposedException)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return false;
            }
            catch (NotSupportedException)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return false;
            }
            catch (ArgumentException)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return false;
            }
        }

        /// <summary>
        /// Duplicates the curreent record as an empty template
        /// </summary>
        /// <param name="templateFileName"></param>
        /// <returns></returns>
        public bool duplicateCurrentDbTemplate(string templateFileName)
        {
            object[] fields;

            if (reader == null || reader.IsClosed)
            {
                return false;
            }

            fields = new object[reader.FieldCount];
            for (int i = 0; i != fields.Length; i++)
            {
                fields[i] = reader.GetName(i);
            }

            if (!createXlsTemplate(templateFileName, fields))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any dummy implementation
        /// </summary>
        /// <param name="templateFileName"></param>
        /// <param name="Header"></param>
        /// <returns></returns>
        public bool duplicateCurrentDbTemplate(string templateFileName, String Header)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Created a job record object from the current job info
        /// </summary>
        /// <returns></returns>
        private Job generateJobRecord()
        {
            Job job = new PrintJob();
            object cellValue;
            string toString;
            for (int i = 0; i != reader.FieldCount; i++)
            {
                cellValue = reader[i];
                if (!(cellValue is DBNull))
                {
                    toString = cellValue.ToString();
                    if (toString != null && toString != string.Empty)
                    {
                        switch (reader.GetName(i).ToLower())
                        {
                            case "document name":
                                job.strDocumentName = toString;
                                break;
                            case "total color pages printed":
                                job.intColorPageCount = int.Parse(toString);
                                break;
                            case "total black only pages printed":
                                job.intBWPageCount = int.Parse(toString);
                                break;
                            case "jobcolor":
                                job.blnColorPrint = int.Parse(toString) == 1;
                                break;
                            case "devicejobcompletiontime":
                                job.datDeviceCompletionTime = DateTime.Parse(toString);
                                break;
                            case "account":
                                job.strUserAccountID = toString;
                                break;
                            case "sender name":
                                job.strUserID = toString;
                                break;
                            case "copies printed":
                                job.intCopies = int.Parse(toString);
                                break;
                            case "print start date":
                                job.datSubmissionTime = DateTime.Parse(toString);
                                break;
                            case "print completion date":
                                job.datCompletionTime = DateTime.Parse(toString);
                                break;
                            case "job id":
                                job.intJobID = int.Parse(toString);
                                break;
                            case "print server name":
                                job.strPrintSvrName = toString;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            job.JobType = Job.JobTypes.Printjob;
            // The IP comes from the file name, not from row data, so every job in one file gets
            // the same device IP.
            job.strDeviceIP = ipAddress;  // Fix for IP Address issue, where for DocuSP it shows server IP instead of printer IP
            job.strAcctSource = "docusp";
            return job;
        }

        public string[] getAllFieldNames(string Header)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Used only in Error report
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public object[] getCurrentRecord(string ErrorMessage)
        {
            throw new DMException("The method or operation is not implemented.");
        }
    }

}
