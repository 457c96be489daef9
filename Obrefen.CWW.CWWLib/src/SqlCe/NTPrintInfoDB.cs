/*
 * Implements INTPrintInfoDB on top of BaseDB, forwarding the data source name given to the
 * constructor.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class NTPrintInfoDB : BaseDB, INTPrintInfoDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public NTPrintInfoDB(string Dsn)
            : base(Dsn)
        {
        }

        public System.Data.IDataReader getDriverLikeModelAndManuf(string model, string manufacturer)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
