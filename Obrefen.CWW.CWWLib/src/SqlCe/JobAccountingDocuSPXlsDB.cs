using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Job accounting spreadsheet store. The path and character set properties only hold values;
	/// every operation throws.
	/// </summary>
	internal class JobAccountingDocuSPXlsDB : BaseDB, IJobAccountingXlsDB
	{
        string directoryName;
        public string DirectoryName
        {
            get { return directoryName; }
            set { directoryName = value; }
        }

        string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        bool isFileCharacterSetUnicode;
        public bool IsFileCharacterSetUnicode
        {
            get { return isFileCharacterSetUnicode; }
            set { isFileCharacterSetUnicode = value; }
        }

		public JobAccountingDocuSPXlsDB(string Dsn)
			: base(Dsn)
		{
		}

        /// <summary>
        /// Template copy, field listing, enumeration and insert all throw, so none of these can
        /// work on this backend.
        /// </summary>
        public bool duplicateCurrentDbTemplate(string templateFileName)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public bool duplicateCurrentDbTemplate(string templateFileName, string Header)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public string[] getAllFieldNames()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public object[] getCurrentRecord()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public Job getNextRecord()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public bool insertRecord(string[] fields, object[] values)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Even starting or stopping enumeration throws, so no begin/end pairing can be relied on.
        /// </summary>
        public bool startEnumerating()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void stopEnumerating()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void stopInserting()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public string[] getAllFieldNames(string Header)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public object[] getCurrentRecord(string ErrorMessage)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
