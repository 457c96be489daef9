using System;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Storing EIP application lists is not available here; both members throw
    /// NotImplementedException.
    /// </summary>
    class EIPApplicationListDB : BaseDB, IEIPApplicationListDB
    {
        public EIPApplicationListDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IEIPApplicationListDB Members

        public void AddEIPApplication(int deviceID, string applicationName, bool isWeblet)
        {
            throw new NotImplementedException();
        }

        public void DeleteAllEIPApplications(int deviceID)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
