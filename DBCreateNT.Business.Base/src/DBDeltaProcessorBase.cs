using System;
using System.Linq;
using System.Collections.Generic;
using DBCreateNT.Interfaces;
using System.IO;
using System.Data.SqlClient;
using DBCreateNT.Business.Common;
using System.Text;

namespace DBCreateNT.Business.Base
{
    /// <summary>
    /// Runs a SQL script batch by batch on an open connection. Comment-style meta tags in the
    /// script change the version gate, the timeout, name replacement, substitutions and error
    /// trapping while it is being read.
    /// </summary>
    public abstract class DBDeltaProcessorBase<T, L, N> : IDBDeltaProcessor<T, L, N>
       where L : ILog, new()
       where T : new()
    {
        #region Abstract

        public abstract string GetDatabaseName();
        public abstract string GetDBDeltaVersion();
        public abstract bool CreateDB();
        public abstract void setNameValueList();
        public abstract string getNameText(N item);
        public abstract string getNameValue(N item);

        #endregion Abstract

        #region Variables

        public T DBCreate { get; set; }
        public List<N> NameValueList { get; set; }
        public SqlConnection Connection { get; set; }
        public string SqlDBCreateScriptFullFile { get; set; }
        public string DBVersionScriptFullFileName { get; set; }
        public System.Version DbCurrentVersion { get; set; }
        public System.Version DbScriptSnippetVersion { get { return dbScriptSnippetVersion; } }
        public System.Version dbScriptSnippetVersion { get; set; }
        public bool tFlagReplaceMode { get; set; }
        public string repStr { get; set; }
        public bool fFlagIgnoreError { get; set; }
        public string tFlagErrorModeTypeAttribute { get; set; }
        public bool tFlagError { get; set; }
        public Int32 CommandTimeOut { get; set; }
        public string SQLLineReadFromFile { get; set; }
        public StringBuilder SQLSnippet { get; set; }
        public SortedDictionary<string, string> Substitudes { get; set; }
        public L Logger { get; set; }

        #endregion Variables

        #region Methods

        /// <summary>
        /// The parameterless path sets up the logger, the name/value list and the default
        /// 150-second command timeout. The other constructor does none of these.
        /// </summary>
        public DBDeltaProcessorBase()
        {
            Logger = new L();
            DBCreate = new T();
            setNameValueList();
            CommandTimeOut = 150;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so Logger, NameValueList, SQLSnippet
        /// and Substitudes stay null unless the caller sets them; LogOutput skips a null Logger.
        /// </summary>
        public DBDeltaProcessorBase(SqlConnection pvConnection, string pvSqlScriptFullFileName, T pvDBCreate)
        {
            DBCreate = pvDBCreate;
            Connection = pvConnection;
            SqlDBCreateScriptFullFile = pvSqlScriptFullFileName;

            LogOutput("pvDatabaseName=" + GetDatabaseName(), isError: false, isWarning: false);
            LogOutput("pvSqlScriptFullFileName=" + pvSqlScriptFullFileName, isError: false, isWarning: false);
            LogOutput("pvIsNewDatabase=" + CreateDB().ToString(), isError: false, isWarning: false);

            try
            {
                // An empty, malformed or out-of-range version falls back to 0.0.0.0. With that
                // value every batch counts as already applied once a current version is known,
                // until a version tag sets a higher one.
                string dbver = GetDBDeltaVersion();
                if (dbver == null || dbver.Length == 0)
                {
                    dbScriptSnippetVersion = new System.Version("0.0.0.0");
                }
                else
                {
                    dbScriptSnippetVersion = new System.Version(dbver);
                }
            }
            catch (ArgumentException) { dbScriptSnippetVersion = new System.Version("0.0.0.0"); }
            catch (InvalidOperationException) { dbScriptSnippetVersion = new System.Version("0.0.0.0"); }
            catch (FormatException) { dbScriptSnippetVersion = new System.Version("0.0.0.0"); }
            catch (OverflowException) { dbScriptSnippetVersion = new System.Version("0.0.0.0"); }
        }

        public virtual Version GetCurrentDBVersion()
        {
            string dbcurr = string.Empty;
            SqlCommand dbAccess;
            try
            {
                LogOutput("ExecuteSqlScript- Getting DB Version", isError: false, isWarning: false);
                dbAccess = new SqlCommand("USE [" + GetDatabaseName().Replace("]", "]]") + "]", Connection);
                dbAccess.CommandText = File.ReadAllText(DBVersionScriptFullFileName);
                // If the query returns no row, ExecuteScalar gives null and ToString throws, which
                // is caught below and rethrown.
                dbcurr = dbAccess.ExecuteScalar().ToString();
                LogOutput("Current database version: " + dbcurr, isError: false, isWarning: false);
            }
            catch (Exception e)
            {
                LogOutput("[GetCurrentDBVersion]exception: " + e.Message, isError: false, isWarning: false);
                throw e;
            }
            // Text that is not in the form "major.minor[.build[.revision]]" throws here, outside
            // the try block above.
            return new Version(dbcurr);
        }

        public virtual void ExecuteSqlScript()
        {
            LogOutput("[ExecuteSQLScript]", isError: false, isWarning: false);
            StreamReader dbDelta = null;
            int numOfLineInFile = 0;

            LogOutput("Check if script file exists or empty:" + SqlDBCreateScriptFullFile, isError: false, isWarning: false);
            {
                try
                {
                    // A missing file and an empty file both end up, through the catch below, as
                    // ERROR_CREATEFILEOTHERERRORS with the original as the inner exception.
                    if (!File.Exists(SqlDBCreateScriptFullFile)) throw new DBdeltaException("SQL Script File May be Empty: {0}", (int)DBdeltaErrorCodes.ERROR_CREATEFILENOTFOUND);
                    // The line count is taken in advance and used as an upper bound in the read
                    // loop. It counts with the default encoding, while the reader uses code page
                    // 1252.
                    numOfLineInFile = File.ReadLines(SqlDBCreateScriptFullFile).Count();
                    dbDelta = new StreamReader(SqlDBCreateScriptFullFile, System.Text.Encoding.GetEncoding(1252));

                    if (dbDelta.Peek() == -1)
                    {
                        dbDelta.Close();
                        dbDelta.Dispose();
                        throw new DBdeltaException("SQL Script File May be Empty: {0}", (int)DBdeltaErrorCodes.ERROR_CREATEFILENOTFOUND);
                    }
                }
                catch (Exception dbScripte)
                {
                    if (dbDelta != null)
                    {
                        dbDelta.Close();
                        dbDelta.Dispose();
                    }
                    throw new DBdeltaException("Other SQL Script File Error, see inner exception for more detail", (int)DBdeltaErrorCodes.ERROR_CREATEFILEOTHERERRORS, dbScripte);
                }
            }

            // Only an upgrade reads the installed version. On a fresh create DbCurrentVersion
            // stays null, so the per-batch version gate is skipped and every batch runs.
            if (CreateDB() != true)
            {
                LogOutput("Get current database version from database.", isError: false, isWarning: false);
                try
                {
                    DbCurrentVersion = GetCurrentDBVersion();
                }
                catch (Exception ex)
                {
                    if (dbDelta != null)
                    {
                        dbDelta.Close();
                        dbDelta.Dispose();
                    }
                    throw new DBdeltaException("Error occurred detecting the existing version of the database, see inner exception for more detail", (int)DBdeltaErrorCodes.ERRORVERSION_NOTFOUND, ex);
                }

                // A database newer than the script is left alone. The method returns without an
                // error, so the run still reports success.
                if (DbCurrentVersion > dbScriptSnippetVersion)
                {
                    LogOutput("dbCurrentVersion=" + DbCurrentVersion.ToString(), isError: false, isWarning: false);
                    LogOutput("dbScriptSnippetVersion=" + dbScriptSnippetVersion.ToString(), isError: false, isWarning: false);
                    LogOutput("DbCurrentVersion>dbScriptSnippetVersion aborting" + dbScriptSnippetVersion.ToString(), isError: false, isWarning: false);
                    if (dbDelta != null)
                    {
                        dbDelta.Close();
                        dbDelta.Dispose();
                    }
                    return;
                }

                LogOutput("A version of the database was detected dbCurrentVersion=" + DbCurrentVersion.ToString(), isError: false, isWarning: false);
                // Cannot be true here because the enclosing branch requires CreateDB() to be
                // false.
                if (CreateDB() == true)
                    throw new DBdeltaException("Creating new Database over existing not allowed", (int)DBdeltaErrorCodes.ERRORDB_EXISTS);

                // Single-user mode is entered only for upgrades. The finally block below switches
                // the database back to multi_user in every case, including a fresh create.
                PutInExclusiveMode();
            }

            int currLine = 0;
            LogOutput("ExecuteSqlScript-Start Reading Script File", isError: false, isWarning: false);
            try
            {
                while (dbDelta.Peek() != -1)
                {
                    // Guards against reading more lines than were counted up front, in case the
                    // file grows while it is being read.
                    if (currLine > numOfLineInFile)
                        throw new System.OverflowException("Input too long");

                    SQLLineReadFromFile = dbDelta.ReadLine();
                    LogOutput("<BR> Line " + currLine.ToString() + "] " + SQLLineReadFromFile, isError: false, isWarning: false);
                    currLine += 1;

                    // Tag lines, and lines skipped after a trapped error in SKIP mode, never reach
                    // the batch buffer. Replacement and substitution are applied to the line while
                    // it is being checked.
                    if (ProcessMetaTags())
                        continue;

                    if ((dbScriptSnippetVersion != null & DbCurrentVersion != null) && (dbScriptSnippetVersion <= DbCurrentVersion))
                        continue;

                    // A line holding only GO, in any case and with surrounding spaces, ends a
                    // batch. GO is a client-side separator, not T-SQL, so it is never sent to the
                    // server.
                    if (SQLLineReadFromFile.ToUpper().Trim() == "GO")
                    {
                        LogOutput("Executing SQL", isError: false, isWarning: false);

                        if (SQLSnippet.Length != 0)
                            SQLSnippet.Replace(SQLSnippet.ToString(), SQLSnippet.ToString().Trim());

                        if (SQLSnippet.ToString().Trim().Length > 0)
                        {
                            // The search is case-sensitive, so only an upper-case CREATE DATABASE
                            // is refused. It throws a plain Exception, which is rethrown through
                            // the general catch below.
                            int posCreateDatabase = SQLSnippet.ToString().IndexOf("CREATE DATABASE", 0);
                            if (posCreateDatabase >= 0)
                            {
                                CreateDatabase(SQLSnippet.ToString());
                            }
                            else
                            {
                                SqlCommand dbAccess = new SqlCommand(SQLSnippet.ToString(), Connection);
                                dbAccess.CommandTimeout = CommandTimeOut;

                                //for clean DB creation we want the process to continue on DROP event
                                if (fFlagIgnoreError)
                                {
                                    try
                                    {
                                        int returnCode = dbAccess.ExecuteNonQuery();
                                        LogOutput("returnCode(A)=" + returnCode.ToString(), isError: false, isWarning: true);
                                    }
                                    catch (SqlException eSqlException)
                                    {
                                        if (dbDelta != null && eSqlException.Number == 52030)
                                        {
                                            dbDelta.Close();
                                            dbDelta.Dispose();
                                        }
                                        LogOutput("Forced Script Abort: " + eSqlException.Message, isError: false, isWarning: true);
                                        LogOutput("Forced Script Abort: " + eSqlException.Number.ToString(), isError: false, isWarning: true);
                                        tFlagError = true;
                                        // Error 52030 is rethrown even while errors are trapped.
                                        // The outer SqlException handler then stops the script
                                        // without failing the run.
                                        if (eSqlException.Number == 52030)
                                        {
                                            throw;
                                        }
                                    }
                                    catch (InvalidCastException eSqlException)
                                    {
                                        LogOutput("Ignored Error: " + eSqlException.Message, isError: false, isWarning: true);
                                        tFlagError = true;
                                    }

                                    catch (IOException eSqlException)
                                    {
                                        LogOutput("Ignored Error: " + eSqlException.Message, isError: false, isWarning: true);
                                        tFlagError = true;
                                    }

                                    catch (InvalidOperationException eSqlException)
                                    {
                                        LogOutput("Ignored Error: " + eSqlException.Message, isError: false, isWarning: true);
                                        tFlagError = true;
                                    }
                                }
                                else
                                {
                                    int returnCode = dbAccess.ExecuteNonQuery();
                                    LogOutput("returnCode(B)=" + returnCode.ToString(), isError: false, isWarning: true);
                                }
                                dbAccess.Dispose();
                            }

                            // The buffer is reset only after a non-empty batch. A GO with nothing
                            // buffered leaves it as it is.
                            this.SQLSnippet = new StringBuilder();
                        }
                    }
                    else
                    {
                        // Lines are joined with "\n" so that the batch keeps its line structure.
                        // SQLSnippet must be set before the loop, because no constructor creates
                        // it.
                        this.SQLSnippet.Append(this.SQLLineReadFromFile + "\n");
                    }
                }
            }
            catch (SqlException sqle)
            {
                if (dbDelta != null)
                {
                    dbDelta.Close();
                    dbDelta.Dispose();
                }
                LogOutput("[ExecuteSqlScript]SqlException: " + sqle.Message, isError: false, isWarning: false);
                LogOutput("[ExecuteSqlScript]SqlException#: " + sqle.ErrorCode.ToString(), isError: false, isWarning: false);
                // 52030 ends processing quietly. Any other SQL error goes to the caller after the
                // reader has been closed and the database has been put back into multi_user.
                if (sqle.Number != 52030) throw sqle;
            }
            catch (Exception e)
            {
                if (dbDelta != null)
                {
                    dbDelta.Close();
                    dbDelta.Dispose();
                }
                LogOutput("[ExecuteSqlScript]Exception: " + e.Message, isError: false, isWarning: false);
                LogOutput("[ExecuteSqlScript]Exception: " + e.StackTrace, isError: false, isWarning: false);
                throw e;
            }
            finally
            {
                if (dbDelta != null)
                {
                    dbDelta.Close();
                    dbDelta.Dispose();
                }
                LogOutput("Take out of Single User mode ", isError: false, isWarning: false);
                try
                {
                    // Runs even when the upgrade failed, so that the database is not left in
                    // single-user mode. Failures here are only logged, so they do not hide the
                    // original exception.
                    SqlCommand dbAccess = new SqlCommand("alter database [" + GetDatabaseName().Replace("]", "]]") + "] set multi_user", Connection);
                    dbAccess.ExecuteNonQuery();
                }
                catch (SqlException eSqlException)
                {
                    LogOutput("Take out of Single User mode failed: " + eSqlException.Message, isError: false, isWarning: false);
                }

                catch (InvalidOperationException eSqlException)
                {
                    LogOutput("Take out of Single User mode failed: " + eSqlException.Message, isError: false, isWarning: false);
                }

                catch (InvalidCastException eSqlException)
                {
                    LogOutput("Take out of Single User mode failed: " + eSqlException.Message, isError: false, isWarning: false);
                }

                catch (IOException eSqlException)
                {
                    LogOutput("Take out of Single User mode failed: " + eSqlException.Message, isError: false, isWarning: false);
                }
            }
        }

        public virtual bool ProcessMetaTags()
        {
            // Only lines that start with "--" after trimming can be tags. Other comments and SQL
            // lines fall through to the replacement and substitution steps.
            if (SQLLineReadFromFile.Trim().ToString().StartsWith("--")) //Meta Tags
            {
                if (SQLLineReadFromFile.Trim().ToString().StartsWith("--DBVersion="))
                {
                    // A version that cannot be parsed throws here. That exception is not caught in
                    // this method and ends the script through the loop's general handler.
                    dbScriptSnippetVersion = new System.Version(SQLLineReadFromFile.Trim().ToString().Replace("--DBVersion=", ""));
                    LogOutput("Getting dbScriptVersion=" + dbScriptSnippetVersion.ToString(), isError: false, isWarning: false);
                    tFlagError = false;
                    return true;
                }
                else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--DBDeltaVersion="))
                {
                    dbScriptSnippetVersion = new System.Version(SQLLineReadFromFile.Trim().ToString().Replace("--DBDeltaVersion=", ""));
                    LogOutput("Getting DBDeltaVersion=" + dbScriptSnippetVersion.ToString(), isError: false, isWarning: false);
                    tFlagError = false;
                    return true;
                }
                else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<CommandTimeout="))
                {
                    try
                    {
                        // The closing ">" and "/" are removed, so both "--<CommandTimeout=300>"
                        // and "--<CommandTimeout=300/>" give 300. A bad value is logged and the
                        // previous timeout is kept.
                        CommandTimeOut = int.Parse(SQLLineReadFromFile.Trim().ToString().Replace("--<CommandTimeout=", "").Replace(">", "").Replace("/", ""));
                        LogOutput("Getting --<CommandTimeout=" + CommandTimeOut.ToString(), isError: false, isWarning: false);
                    }
                    catch (ArgumentException eSqlException)
                    {
                        LogOutput("Getting --<CommandTimeout Error:" + eSqlException.Message, isError: false, isWarning: true);
                    }
                    catch (OverflowException eSqlException)
                    {
                        LogOutput("Getting --<CommandTimeout Error:" + eSqlException.Message, isError: false, isWarning: true);
                    }
                    catch (FormatException eSqlException)
                    {
                        LogOutput("Getting --<CommandTimeout Error:" + eSqlException.Message, isError: false, isWarning: true);
                    }
                    return true;
                }
                else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<"))
                {
                    if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<REP FROM=\""))
                    {
                        // Everything after the opening quote, up to the closing quote and ">",
                        // becomes the text that is later replaced by the database name.
                        this.repStr = SQLLineReadFromFile.Trim().ToString().Replace("--<REP FROM=\"", "").Replace("\">", "");
                        this.tFlagReplaceMode = true;
                        LogOutput("Setting flgRepStr=true and repStr=" + repStr, isError: false, isWarning: false);
                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<SUBSTITUTE"))
                    {
                        try
                        {
                            // The split is on "with" wherever it appears, case-sensitive. A quoted
                            // key that itself contains "with" therefore splits in the wrong place.
                            string[] parts = SQLLineReadFromFile.Trim().ToString().Replace("--<SUBSTITUTE", "").Split(new string[] { "with" }, StringSplitOptions.RemoveEmptyEntries);
                            string tWhat = parts[0].Trim().Trim('"');
                            LogOutput("tWhat=" + tWhat, isError: false, isWarning: false);
                            // Brackets are trimmed, so the name may be written as [Name]. An
                            // unknown name leaves the list unchanged.
                            string tWith = parts[1].Trim().Trim('>').Trim('/').Trim().Trim('[').Trim(']');
                            LogOutput("tWith=" + tWith, isError: false, isWarning: false);
                            // Substitudes must already exist. Missing parts give
                            // IndexOutOfRangeException, which none of these handlers catch.
                            Substitudes = this.ProcessSubstitudesList(this.Substitudes, tWith, tWhat);
                        }
                        catch (SqlException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (ArgumentException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (InvalidCastException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (InvalidOperationException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (IOException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<STOP SUBSTITUTE"))
                    {
                        try
                        {
                            string[] parts = SQLLineReadFromFile.Trim().ToString().Replace("--<STOP SUBSTITUTE", "").Split(new string[] { "with" }, StringSplitOptions.RemoveEmptyEntries);
                            string tWhat = parts[0].Trim().Trim('"');
                            LogOutput("tWhat=" + tWhat, isError: false, isWarning: false);
                            // Removing a key that is not present is a no-op.
                            if (Substitudes.ContainsKey(tWhat))
                                Substitudes.Remove(tWhat);
                        }
                        catch (SqlException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (ArgumentException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (InvalidCastException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (InvalidOperationException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        catch (IOException eSqlException)
                        {
                            LogOutput("Getting --<SUBSTITUTE Error:" + eSqlException.Message, isError: false, isWarning: true);
                        }

                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<STOP ALL SUBSTITUTE"))
                    {
                        Substitudes.Clear();
                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--</REP"))
                    {
                        LogOutput("Setting flgRepStr=false", isError: false, isWarning: false);
                        tFlagReplaceMode = false;
                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--</FORCE DB VERSION READ>"))
                    {
                        LogOutput("Getting DBVersion By Force", isError: false, isWarning: false);
                        DbCurrentVersion = GetCurrentDBVersion();
                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--<TRAPERROR MODE=\""))
                    {
                        // Any mode text is accepted. Only "SKIP", matched exactly, changes
                        // behaviour below.
                        tFlagErrorModeTypeAttribute = SQLLineReadFromFile.Trim().ToString().Replace("--<TRAPERROR MODE=\"", "").Replace("\">", "");
                        fFlagIgnoreError = true;
                        LogOutput("Setting flgIgnoreError=true and errMode=" + tFlagErrorModeTypeAttribute, isError: false, isWarning: false);
                        return true;
                    }
                    else if (SQLLineReadFromFile.Trim().ToString().StartsWith("--</TRAPERROR>"))
                    {
                        LogOutput("Setting flgIgnoreError=false", isError: false, isWarning: false);
                        fFlagIgnoreError = false;
                        tFlagError = false;
                        return true;
                    }
                }
            }

            // In SKIP mode, once an error has been trapped, every later line is dropped, including
            // GO lines and any pending batch. This lasts until a TRAPERROR close or version tag is
            // read.
            if ((fFlagIgnoreError == true) && (tFlagErrorModeTypeAttribute == "SKIP") && (tFlagError == true))
            {
                return true;
            }
            else if (tFlagReplaceMode == true)
            {
                LogOutput("Replacing " + repStr + "With " + GetDatabaseName(), isError: false, isWarning: false);
                SQLLineReadFromFile = SQLLineReadFromFile.Replace(repStr, GetDatabaseName());
                return false;
            }

            if (Substitudes.Count > 0)
            {
                // Substitutions are applied in key order on the running result, so a later key can
                // match text that an earlier replacement produced.
                foreach (KeyValuePair<string, string> kvp in Substitudes)
                {
                    string tempVal = SQLLineReadFromFile.Replace(kvp.Key, kvp.Value);
                    if (tempVal != SQLLineReadFromFile)
                    {
                        LogOutput("Substitution Applied " + repStr + "With " + GetDatabaseName(), isError: false, isWarning: false);
                        LogOutput("Old Line tSQLLineReadFromFile=" + SQLLineReadFromFile, isError: false, isWarning: false);
                        SQLLineReadFromFile = tempVal;
                        LogOutput("New Line tSQLLineReadFromFile=" + SQLLineReadFromFile, isError: false, isWarning: false);
                    }
                }
            }
            return false;
        }

        // WE DO NOT ALLOW DBCREATE TO CREATE DATABASES - THE INSTALLER DOES THIS!
        public virtual void CreateDatabase(string pvSQLScriptSnippet)
        {
            throw new Exception("DBCreate Script Not allowed to create database.  This function is handled in the installer. Please correct this in your dbcreate.sql");
        }

        // Ensures the DB in question can be upgraded without other users connected.
        public virtual bool PutInExclusiveMode()
        {
            LogOutput("Start PutInExclusiveMode", isError: false, isWarning: false);
            SqlCommand putCommandObj = new SqlCommand();
            try
            {
                putCommandObj.Connection = this.Connection;
                putCommandObj.CommandText = "alter database [" + GetDatabaseName().Replace("]", "]]") + "] set single_user with rollback immediate";
                putCommandObj.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LogOutput("Exception PutInExclusiveMode:" + ex.Message, isError: false, isWarning: false);
                throw new DBdeltaException("PutInExclusiveMode threw an exception, see inner exception for more detail", (int)DBdeltaErrorCodes.ERRORDBEXCLUSIVEACCESS, ex);
            }
            return true;
        }

        public void LogOutput(string message, bool isError = false, bool isWarning = false)
        {
            if (this.Logger != null)
            {
                if (isError)
                {
                    this.Logger.WriteLogError(message);
                }
                else if (isWarning)
                {
                    this.Logger.WriteLogWarning(message);
                }
                else
                {
                    this.Logger.WriteLog(message);
                }
            }
        }

        /// <summary>
        /// Adds or overwrites a substitution with the value of the named entry. If no entry has
        /// that name, an existing mapping keeps its old value and a new key is not added.
        /// </summary>
        public SortedDictionary<string, string> ProcessSubstitudesList(SortedDictionary<string, string> substitudes, string tWith, string tWhat)
        {
            if (substitudes.ContainsKey(tWhat))
            {
                var record = this.NameValueList.Find(P => this.getNameText(P) == tWith);
                if (record != null)
                {
                    substitudes[tWhat] = this.getNameValue(record);
                }
            }
            else
            {
                var record = this.NameValueList.Find(P => this.getNameText(P) == tWith);
                if (record != null)
                {
                    substitudes.Add(tWhat, this.getNameValue(record));
                }
            }
            return substitudes;
        }
        #endregion Methods
    }
}
