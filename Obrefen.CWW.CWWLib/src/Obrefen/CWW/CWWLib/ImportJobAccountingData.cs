using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.CWW.Discovery.ImportExportSettings;
using Microsoft.Win32;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads one job-accounting file record by record. Valid rows go to the database, and invalid
    /// ones are copied to a "&lt;name&gt;_errors&lt;ext&gt;" file beside it. Counts and flags are
    /// left on public fields for the caller to read.
    /// </summary>
    public class ImportJobAccountingData : Base
    {
        /// <summary>
        /// The first line is read only up to this many characters when detecting the DocuSP format.
        /// </summary>
        private const int MAX_FILELINECHARCOUNT = 1000;
        private string importFileName = null;
        private string importFileDir = null;
        private IJobAccountingXlsDB importDb = null;
        private IJobAccountingXlsDB errorDb = null;
        public bool AnyInvalidRecordError = false;
        public bool AnyDatabaseInsertError = false;
        public int numOfFailures = 0;
        public int numOfSuccesses = 0;   
        public bool AnyErrorRecordInsertError = false;
        public bool IsDocuSP = false;

        private bool blErrorXlsTemplateInitialized = false;

        public ImportJobAccountingData(string importFileDir, string importFileName)
        {
            this.importFileName = importFileName;
            this.importFileDir = importFileDir;
        }

        /// <summary>
        /// The allowed sources come from a setting split on ';' and are cached in a static field.
        /// Settings changes are therefore not seen until the process restarts. The comparison is
        /// exact and case-sensitive.
        /// </summary>
        private bool IsValidAcctSource(string acctSource)
        {
            if (AccountingSources == null)
            {
                if (GS.gs_JobAccountingSources != null)
                {
                    char[] charSeparator = { ';' };
                    AccountingSources = GS.gs_JobAccountingSources.Split(charSeparator);
                }
            }
            if (AccountingSources == null)
                return false;
            foreach (string source in AccountingSources)
            {
                if (source.CompareTo(acctSource) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Shared by all instances and filled on first use. It stays null if the setting is null.
        /// </summary>
        private static string[] AccountingSources = null;

        public string getErrorFileName()
        {
            FileInfo fi = new FileInfo(importFileName);
            // Example: for "jobs.csv" the name is "jobs_errors.csv". This is built from the name
            // only, so the error file is placed in importFileDir.
            return String.Format("{0}_errors{1}", fi.Name.Remove(fi.Name.LastIndexOf(fi.Extension)), fi.Extension);
        }

        /// <summary>
        /// The error file is created lazily from the import file's template, with an extra
        /// error-message column, so files with no bad rows leave no error file. It is created only
        /// once per instance.
        /// </summary>
        private bool initializeErrorXlsTemplate()
        {
            if (blErrorXlsTemplateInitialized == true)
                return true;
                
            if (importDb.duplicateCurrentDbTemplate(importFileDir + "/" + getErrorFileName(), LangObject.getString(LangID, "SDE_ERROR_MESSAGE")) == true)
            {
                if (IsDocuSP)
                    errorDb = new JobAccountingDocuSPXlsDB(Dsn);
                else
                    errorDb = new JobAccountingXlsDB(Dsn);

                errorDb.DirectoryName = importFileDir;
                errorDb.FileName = getErrorFileName();
                errorDb.IsFileCharacterSetUnicode = GS.gs_ImportJobsCharacterSetUnicode;
                blErrorXlsTemplateInitialized = true;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Copies the current input record into the error file. Returns false if the template could
        /// not be made or the insert fails.
        /// </summary>
        private bool writeErrorRecord()
        {
            try
            {
                if (initializeErrorXlsTemplate() == false)
                    return false;
                else
                    return errorDb.insertRecord(importDb.getAllFieldNames(LangObject.getString(LangID, "SDE_ERROR_MESSAGE")),
                                                (object[]) importDb.getCurrentRecord(LangObject.getString(LangID, "SDE_NOT_FROM_VALID")));
            }
            catch (SqlException)
            {
                return false;   
            }
        }

        /// <summary>
        /// Returns false only if enumeration could not start. Otherwise it returns true even when
        /// every row failed, so callers must check the counters and flags.
        /// </summary>
        public bool importData()
        {
            JobAccountingMgr objJobAccounting = new JobAccountingMgr(GS);
            //get file extension for determining import db from file name, calling writeErrorRecord() will create correct error file name

            IsDocuSP = VerifyIsDocuSP(importFileDir, importFileName);
            bool isDocuSpFile = IsDocuSP;

            if (isDocuSpFile)
            {
                importDb = new JobAccountingDocuSPXlsDB(Dsn);
            }
            else 
            {            
                importDb = new JobAccountingXlsDB(Dsn);
            }
            
            importDb.DirectoryName = importFileDir;
            importDb.FileName = importFileName;
            importDb.IsFileCharacterSetUnicode = GS.gs_ImportJobsCharacterSetUnicode;

            //Start enumerating record so we can get one at a time via getNextRecord()
            if (importDb.startEnumerating() == false)
                return false;

            //Loop until getNextRecord returns NULL meaning there are no more records to retrieve
            for(; ; )
            {
                // Rows that fail to parse are counted and written to the error file, then the loop
                // moves to the next row. A null result is the only end-of-data signal.
                Job job = null;

                try
                {
                    job = importDb.getNextRecord();
                }
                catch (SqlException)
                {
                    if (writeErrorRecord() == false)
                    {
                        AnyErrorRecordInsertError = true;
                    }
                    AnyInvalidRecordError = true;
                    numOfFailures++;
                    continue;
                }
                catch (ArgumentException)
                {
                    if (writeErrorRecord() == false)
                    {
                        AnyErrorRecordInsertError = true;
                    }
                    AnyInvalidRecordError = true;
                    numOfFailures++;
                    continue;
                }
                catch (FormatException)
                {
                    if (writeErrorRecord() == false)
                    {
                        AnyErrorRecordInsertError = true;
                    }
                    AnyInvalidRecordError = true;
                    numOfFailures++;
                    continue;
                }

                if (job == null)
                    break;

                if (job.IsValidObject() == false || IsValidAcctSource(job.strAcctSource) == false)
                {
                    if (writeErrorRecord() == false)
                    {
                        AnyErrorRecordInsertError = true;
                    }
                    AnyInvalidRecordError = true;
                    numOfFailures++;
                }
                else
                {
                    //If Device Completion Time is left blank, set to Completion Time
                    if (job.datDeviceCompletionTime == SqlDateTime.MinValue)
                    {
                        job.datDeviceCompletionTime = job.datCompletionTime;
                    }

                    try
                    {
                        objJobAccounting.addJob(job, true);
                    }
                    catch (ArgumentException)
                    {
                        // Database insert failures are counted but not written to the error file.
                        AnyDatabaseInsertError = true;
                        numOfFailures++;
                        continue;
                    }
                    catch (SqlException)
                    {
                        AnyDatabaseInsertError = true;
                        numOfFailures++;
                        continue;
                    }

                    numOfSuccesses++;
                }
            }
            
            //Stop enumeration   
            importDb.stopEnumerating();

            //Error file is not generated until assignment is made which at this point
            //occurs in the writeErrorRecord void function, therefore if that function
            //did not write to the file because there were no errors, this will return
            //with the error file variable as null. Must check for null before calling class function.
            if (errorDb != null)
            {
                // errorDb is set only once an error row has been written, so it must be checked
                // before closing.
                errorDb.stopInserting();
            }


            return true;
        }

        /// <summary>
        /// Verify the Docu-SP file format
        /// </summary>
        public bool VerifyIsDocuSP(string direCtory, string fileName)
        {
            bool bIsDocuSP = false;

            string filePath = direCtory + "/" + fileName;
            // The file is opened before the extension check, so the file must exist and be
            // readable whatever its type.
            StreamReader inStream = new StreamReader(filePath);
            string content = SecurityCommon.GetFileContentLineByLine(inStream, MAX_FILELINECHARCOUNT);
            string[] strLineArray;
            strLineArray = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(content, '\t');
            inStream.Close();

            string strSearchingKey = "job id";
            if ((System.IO.Path.GetExtension(filePath) == ".txt") || (System.IO.Path.GetExtension(filePath) == ".csv"))
            {
                if ((content != null) && content.Split('\t').Length > 4)
                {
                    foreach (string strItem in strLineArray)
                    {
                        if (strItem.ToLower().Contains(strSearchingKey))
                        {
                            bIsDocuSP = true;
                            break;
                        }
                        else
                            bIsDocuSP = false;
                    }
                }
                else
                    bIsDocuSP = false;
            }
            else
            {
                bIsDocuSP = false;
            }
            return bIsDocuSP;
        }
    }
}
