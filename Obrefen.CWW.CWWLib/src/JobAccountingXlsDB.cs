using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// interact with the database which stores all the job accounting records
    /// </summary>
    public class JobAccountingXlsDB : BaseDB, IJobAccountingXlsDB{
        IJobAccountingXlsDB jobAccountingXlsDB;

        public JobAccountingXlsDB( string Dsn ) : base( Dsn ){
            // This wraps a store that also carries state such as file and directory names and
            // cursor position. One instance therefore serves one file session at a time.
            this.jobAccountingXlsDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.JobAccountingXlsDB), typeof(Obrefen.CWW.CWWLib.SqlCe.JobAccountingXlsDB), null) as IJobAccountingXlsDB;
        }
        /// <summary>
        /// The path properties are held on the inner implementation, so set them before any
        /// enumerate or insert call.
        /// </summary>
        public string DirectoryName{
            get{
                return this.jobAccountingXlsDB.DirectoryName;
            }
            set{
                 this.jobAccountingXlsDB.DirectoryName = value;
            }
        }
        public string FileName{
            get{
                return this.jobAccountingXlsDB.FileName;
            }
            set{
                this.jobAccountingXlsDB.FileName = value;
            }
        }
        public bool IsFileCharacterSetUnicode{
            get{
                return this.jobAccountingXlsDB.IsFileCharacterSetUnicode;
            }
            set{
                this.jobAccountingXlsDB.IsFileCharacterSetUnicode = value;
            }
        }
        /// <summary>
        /// Header is passed through to the store.
        /// </summary>
        public bool duplicateCurrentDbTemplate( string templateFileName, string Header )
        {
            return this.jobAccountingXlsDB.duplicateCurrentDbTemplate( templateFileName, Header );
        }
        public bool duplicateCurrentDbTemplate(string templateFileName)
        {
            return this.jobAccountingXlsDB.duplicateCurrentDbTemplate(templateFileName);
        }

        public string[] getAllFieldNames(){
            return this.jobAccountingXlsDB.getAllFieldNames();
        }

        public object[] getCurrentRecord()
        {
            return this.jobAccountingXlsDB.getCurrentRecord();
        }

        /// <summary>
        /// Call this only after startEnumerating has returned true. End the pass with
        /// stopEnumerating.
        /// </summary>
        public Job getNextRecord(){
            return this.jobAccountingXlsDB.getNextRecord();
        }

        /// <summary>
        /// fields and values are matched by position, so both arrays must be the same length and in
        /// the same order.
        /// </summary>
        public bool insertRecord(string[] fields, object[] values)
        {
            return this.jobAccountingXlsDB.insertRecord(fields, values);            
        }

        public bool startEnumerating()
        {
            return this.jobAccountingXlsDB.startEnumerating();
        }
        
        public void stopEnumerating()
        {
            this.jobAccountingXlsDB.stopEnumerating();
        }

        /// <summary>
        /// This ends an insert pass and pairs with insertRecord, as stopEnumerating pairs with
        /// startEnumerating.
        /// </summary>
        public void stopInserting()
        {
            this.jobAccountingXlsDB.stopInserting();
        }

        public string[] getAllFieldNames(string Header)
        {
            return this.jobAccountingXlsDB.getAllFieldNames(Header);
        }

        public object[] getCurrentRecord(string ErrorMessage)
        {
            return this.jobAccountingXlsDB.getCurrentRecord(ErrorMessage);
        }

    }
}
