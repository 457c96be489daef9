/*
 * Implements ILanguageEnumerationsDB on top of BaseDB, forwarding the data source name given to
 * the constructor.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class LanguageEnumerationsDB : BaseDB, ILanguageEnumerationsDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public LanguageEnumerationsDB(String Dsn)
            : base(Dsn)
        {
        }
        public IDataReader getAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
