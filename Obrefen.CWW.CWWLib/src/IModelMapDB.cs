using System.Data;

namespace Obrefen.CWW.CWWLib
{
    #region IModelMapDB Interface
    /// <summary>
    /// Interface for the mapping of sys object ids to models.
    /// </summary>
    internal interface IModelMapDB
    {
        /// <summary>
        /// Every member is keyed by the sysObjectID string, so one sysObjectID maps to one model
        /// name here.
        /// </summary>
        bool existsBySysObjectID(string strSysObjectID);
        IDataReader getBySysObjectID(string strSysObjectID);
        string getModelBySysObjectID(string strSysObjectID);
        /// <summary>
        /// Callers should use existsBySysObjectID to choose between insert and updateBySysObjectID.
        /// </summary>
        void insert(string strSysObjectID, string strModel);
        void updateBySysObjectID(string strSysObjectID, string strModel);
    }
    #endregion
}
