using System;
using System.Data;
namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    ///     Report graph recipients for the Local database
    /// </summary>
    internal class ReportGraphRecipientsDB :
        BaseDB, IReportGraphRecipientsDB
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="Dsn" type="string">
        ///     <para>
        /// Connection String
        ///   </para>
        /// </param>
        public ReportGraphRecipientsDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Every member of this class throws when called, so none of its operations can be used.
        /// </summary>
        public int Insert(int reportGraphID, string emailAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(int id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteByReportGraphID(int reportGraphId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Update(int id, int reportGraphID, string emailAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetByGraphReportID(int reportGraphID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetByID(int id)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
