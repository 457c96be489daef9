namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

	/// <summary>
	/// Summary description for JobAccountingDB.
	/// </summary>
	public interface IJobAccountingXlsDB
	{
        /// <summary>
        /// Copies the current template to the given file name.
        /// </summary>
        bool duplicateCurrentDbTemplate(string templateFileName);
		/// <summary>
		/// Same copy, also taking a header string.
		/// </summary>
		bool duplicateCurrentDbTemplate(string templateFileName, string Header);
        /// <summary>
        /// Returns the field names of the current file.
        /// </summary>
        string[] getAllFieldNames();

        /// <summary>
        /// Returns the values of the record the enumeration is on.
        /// </summary>
        object[] getCurrentRecord();

        /// <summary>
        /// Same as getAllFieldNames, taking a header string.
        /// </summary>
        string[] getAllFieldNames(string Header);

        /// <summary>
        /// Same as getCurrentRecord, also taking an error message.
        /// </summary>
        object[] getCurrentRecord(string ErrorMessage);

        /// <summary>
        /// Returns the next record as a Job.
        /// </summary>
        Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job getNextRecord();

        /// <summary>
        /// fields and values pair up by position, so the two arrays must be the same length.
        /// </summary>
        bool insertRecord(string[] fields, object[] values);

        /// <summary>
        /// Must be called before getNextRecord; returns false when enumeration cannot start.
        /// </summary>
        bool startEnumerating();

        /// <summary>
        /// Ends an enumeration begun with startEnumerating.
        /// </summary>
        void stopEnumerating();

        /// <summary>
        /// Ends the work begun with insertRecord.
        /// </summary>
        void stopInserting();

        /// <summary>
        /// DirectoryName and FileName together name the file used.
        /// </summary>
        string DirectoryName { get; set; }

        string FileName { get; set; }

        /// <summary>
        /// Sets how the file's characters are read and written.
        /// </summary>
        bool IsFileCharacterSetUnicode { get; set; }
                 
       }
}
