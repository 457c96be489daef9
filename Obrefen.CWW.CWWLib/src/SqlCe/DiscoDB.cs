using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    ///	Data accessor layer for the Discovery Database
    /// </summary>
    class DiscoDB : Obrefen.CWW.CWWLib.Sql.DiscoDB, IDiscoDB
    {
        /// <summary>
        /// discoDB ctor
        /// </summary>
        /// <param name="discoDsn">connection string</param>
        public DiscoDB(string discoDsn) : base(discoDsn) { }

        public override IDataReader getLatestComputers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IDataReader getOneComputer(string strWindowsName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool markComputerImported(int iCompRowID)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
