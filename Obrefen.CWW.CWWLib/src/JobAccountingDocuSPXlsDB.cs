using System.IO;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.GARDETRA.XDM.Utils;

using System.Data.SqlServerCe;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class is used to manipulate an Excel 97 database
	/// </summary>
	public class JobAccountingDocuSPXlsDB : BaseDB , IJobAccountingXlsDB
	{
        private IJobAccountingXlsDB jobAccountingXlsDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
        public JobAccountingDocuSPXlsDB(string Dsn) : base(Dsn)
		{
            // DirectoryName, FileName and the character-set flag are stored on this back-end
            // object, so they must be set on the same instance that is later enumerated.
            jobAccountingXlsDB = CreateDatabaseObject(
                typeof(Sql.JobAccountingDocuSPXlsDB),
                typeof(SqlCe.JobAccountingDocuSPXlsDB)) as IJobAccountingXlsDB;
		}

		/// <summary>
		/// Directory Name.
		/// </summary>
		public string DirectoryName
		{
			get
			{
				return jobAccountingXlsDB.DirectoryName;
			}
			set
			{
				jobAccountingXlsDB.DirectoryName = value;
			}
		}

		/// <summary>
		/// File Name.
		/// </summary>
		public string FileName
		{
			get
			{
				return jobAccountingXlsDB.FileName;
			}
			set
			{
				jobAccountingXlsDB.FileName = value;
			}
		}

		/// <summary>
		/// Indicates whether the file character set is unicode.
		/// </summary>
		public bool IsFileCharacterSetUnicode
		{
			get
			{
				return jobAccountingXlsDB.IsFileCharacterSetUnicode;
			}
			set
			{
				jobAccountingXlsDB.IsFileCharacterSetUnicode = value;
			}
		}

		/// <summary>
		/// Duplicates the current database taking the template fil path.
		/// </summary>
		/// <param name="templateFileName">The template path</param>
		/// <returns>true if successful</returns>
		public bool duplicateCurrentDbTemplate(string templateFileName)
		{
			return jobAccountingXlsDB.duplicateCurrentDbTemplate(templateFileName);
		}

		/// <summary>
		/// Not supported for this database; always throws.
		/// </summary>
		/// <param name="templateFileName"></param>
		/// <returns></returns>
		public bool duplicateCurrentDbTemplate(string templateFileName, string Header)
		{
            // This overload always throws DMException; call the single-argument overload instead.
            throw new DMException("The method or operation is not implemented.");
		}

		/// <summary>
		/// Gets all the field names.
		/// </summary>
		/// <returns>A string array of all the field names.</returns>
		public string[] getAllFieldNames()
		{
			return jobAccountingXlsDB.getAllFieldNames();
		}

		/// <summary>
		/// This is for the job accounting application.
		/// This gets the Header as well as all the column header labels.
		/// </summary>
		/// <param name="Header"></param>
		/// <returns></returns>
		public string[] getAllFieldNames(string Header)
		{
			return jobAccountingXlsDB.getAllFieldNames(Header);
		}

		/// <summary>
		/// Retrieves the current record.
		/// </summary>
		/// <returns>the values of the current record.</returns>
		public object[] getCurrentRecord()
		{
			return jobAccountingXlsDB.getCurrentRecord();
		}

		/// <summary>
		/// This is for the job accounting application to pick up info from the
		/// xls db.
		/// </summary>
		/// <param name="ErrorMessage"></param>
		/// <returns></returns>
		public object[] getCurrentRecord(string ErrorMessage)
		{
			return jobAccountingXlsDB.getCurrentRecord(ErrorMessage);
		}

		/// <summary>
		/// Gets the next record.
		/// </summary>
		/// <returns>the next job.</returns>
		public Job getNextRecord()
		{
			return jobAccountingXlsDB.getNextRecord();
		}

		/// <summary>
		/// Inserts a record.
		/// </summary>
		/// <param name="fields">Table column names</param>
		/// <param name="values">Values</param>
		/// <returns></returns>
		public bool insertRecord(string[] fields, object[] values)
		{
			return jobAccountingXlsDB.insertRecord(fields, values);
		}

		/// <summary>
		/// start enumerating the records
		/// </summary>
		/// <returns>bool</returns>
		public bool startEnumerating()
		{
			// Must be called before getNextRecord, with stopEnumerating afterwards.
			return jobAccountingXlsDB.startEnumerating();
		}

		/// <summary>
		/// destroy enumerator
		/// </summary>
		public void stopEnumerating()
		{
			jobAccountingXlsDB.stopEnumerating();
		}

		/// <summary>
		///  This function closes the connection. Some of the function,
		/// e.g., maniOLEDBHelper.OpenDbConnection which we can't really touch due to
		/// legacy code reasons, leaves the connection open after returning. Therefore,
		/// it is The BIGGEST PITFALL OF ALL and must be carefully and religiously closed.
		/// </summary>
		public void stopInserting()
		{
			// Call this after inserting so the back end's connection is released; skipping it
			// leaves the connection open.
			jobAccountingXlsDB.stopInserting();
		}
	}
}
