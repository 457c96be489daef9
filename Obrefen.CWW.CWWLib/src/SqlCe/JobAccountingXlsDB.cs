/*
 * Implements IJobAccountingXlsDB on top of BaseDB. The constructor passes the data source name to
 * the base class. Three read-write properties hold an output directory, a file name and a Unicode
 * flag as plain fields that callers set.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
#region Using directives...

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

#endregion

    /// <summary>
    /// DB class for handling saving job accounting data to Excel files.
    /// </summary>
    internal class JobAccountingXlsDB : BaseDB, IJobAccountingXlsDB
    {
        #region Private file-scoped fields...

        /// <summary>
        /// Path to directory to which records will be saved.
        /// </summary>
        private string directoryName;

        /// <summary>
        /// Name of file to which records will be saved.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Flag indicating whether the output file uses a Unicode character set.
        /// </summary>
        private bool isFileCharacterSetUnicode;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public JobAccountingXlsDB(String Dsn)
            : base(Dsn)
        {
        }

        #region Public properties...

        /// <summary>
        /// Gives access to path to directory to which records will be saved.
        /// </summary>
        public string DirectoryName
        {
            // Returns whatever value was last assigned, or null if none was set.
            get { return this.directoryName; }
            // No check is made here: null, empty or relative paths are stored exactly as given.
            set { directoryName = value; }
        }

        /// <summary>
        /// Gives access to name of file to which records will be saved.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            // Stored exactly as given, with no check on its form or its extension.
            set { this.fileName = value; }
        }

        /// <summary>
        /// Gives access to the flag indicating whether the output file uses a Unicode character set.
        /// </summary>
        public bool IsFileCharacterSetUnicode
        {
            get { return this.isFileCharacterSetUnicode; }
            // The flag is false until a caller sets it, because a bool field starts out false.
            set { this.isFileCharacterSetUnicode = value; }
        }

        #endregion

        #region Public methods...

        public bool duplicateCurrentDbTemplate(string templateFileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool duplicateCurrentDbTemplate(string templateFileName, string Header)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string[] getAllFieldNames()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object[] getCurrentRecord()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Job getNextRecord()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool insertRecord(string[] fields, object[] values)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool startEnumerating()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void stopEnumerating()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void stopInserting()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string[] getAllFieldNames(string Header)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object[] getCurrentRecord(string ErrorMessage)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
