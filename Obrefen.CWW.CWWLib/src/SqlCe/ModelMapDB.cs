/*
 * Implements IModelMapDB on top of BaseDB, forwarding the data source name given to the
 * constructor.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class ModelMapDB : BaseDB, IModelMapDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public ModelMapDB(String Dsn)
            : base(Dsn)
        {
        }

        public bool existsBySysObjectID(string strSysObjectID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getBySysObjectID(string strSysObjectID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getModelBySysObjectID(string strSysObjectID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void insert(string strSysObjectID, string strModel)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateBySysObjectID(string strSysObjectID, string strModel)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
