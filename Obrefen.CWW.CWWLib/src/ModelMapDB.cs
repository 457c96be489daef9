using System.Data;

using Obrefen.CWW;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for ModelMapDB.
    /// </summary>
    public class ModelMapDB : BaseDB, IModelMapDB
    {
        /// <summary>
        /// Chosen once in the constructor; all lookups below forward to it.
        /// </summary>
        private IModelMapDB modelMapDB;

        public ModelMapDB(string Dsn) : base(Dsn)
        {
			// The "as" cast yields null if the created object lacks IModelMapDB.
			modelMapDB = CreateDatabaseObject(typeof(Sql.ModelMapDB), typeof(SqlCe.ModelMapDB), null) as IModelMapDB;
        }

        #region IModelMapDB Members
        public bool existsBySysObjectID(string strSysObjectID)
        {
            return modelMapDB.existsBySysObjectID(strSysObjectID);
        }

        public IDataReader getBySysObjectID(string strSysObjectID)
        {
            return modelMapDB.getBySysObjectID(strSysObjectID);
        }

        public string getModelBySysObjectID(string strSysObjectID)
        {
            return modelMapDB.getModelBySysObjectID(strSysObjectID);
        }

        /// <summary>
        /// Separate insert and update methods; existsBySysObjectID can be used to choose between
        /// them.
        /// </summary>
        public void insert(string strSysObjectID, string strModel)
        {
            modelMapDB.insert(strSysObjectID, strModel);
        }

        public void updateBySysObjectID(string strSysObjectID, string strModel)
        {
            modelMapDB.updateBySysObjectID(strSysObjectID, strModel);
        }
        #endregion
    }
}
