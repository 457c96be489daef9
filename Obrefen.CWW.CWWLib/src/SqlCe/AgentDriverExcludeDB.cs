using System;
using System.Collections.Specialized;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Class for agentDriverExcludeDB
    /// </summary>
    class agentDriverExcludeDB : BaseDB, IagentDriverExcludeDB
    {
        /// <summary>
        /// Driver exclusion list for this edition. Getting and setting both throw a plain Exception
        /// rather than returning an empty collection, so callers must catch it.
        /// </summary>
        public agentDriverExcludeDB(string Dsn) : base(Dsn) { }
        #region IagentDriverExcludeDB Members
        /// <summary>
        /// Getting the exluded drivers
        /// </summary>
        /// <returns>List of excluded driver</returns>
        public StringCollection getExcludedDrivers()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Setting the excluded drivers
        /// </summary>
        public void setExcludedDrivers(StringCollection drivers)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
