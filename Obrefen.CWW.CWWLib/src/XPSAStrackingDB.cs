using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Contains methods to get XPSA s tracking data
    /// </summary>
    public class XPSAStrackingDB : BaseDB, IXPSAStracking
    {
        /// <summary>
        /// The backend implementation chosen once at construction. An 'as' cast mismatch leaves it
        /// null.
        /// </summary>
        IXPSAStracking objxPSAStracking;

        /// <summary>
        /// Initializes a new instance of XPSAStrackingDB class.
        /// </summary>
        /// <param name="Dsn">connection string. Supported connectionstring is XDA interger security connection or sql connection.</param>
        public XPSAStrackingDB(string Dsn)
            : base(Dsn)
        {
            // No Access type is passed; only the Sql and SqlCe kinds are supported.
            objxPSAStracking = this.CreateDatabaseObject(typeof(Sql.XPSAStrackingDB), typeof(SqlCe.XPSAStrackingDB), null) as IXPSAStracking;
        }

        /// <summary>
        /// Method to get s tracking Data
        /// </summary>
        /// <returns>s tracking Data</returns>
        /// <exception cref="Exception">on failure</exception>
        public string GetXPSASDATA(string Dsn)
        {
            // The Dsn argument is passed on separately from the connection string this instance
            // was built with.
            return objxPSAStracking.GetXPSASDATA(Dsn);
        }
    }
}
