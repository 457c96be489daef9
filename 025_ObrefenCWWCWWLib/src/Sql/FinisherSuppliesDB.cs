using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Summary description for FinisherSuppliesDB.
    /// </summary>
    class FinisherSuppliesDB : BaseDB, IFinisherSuppliesDB
    {
        #region Constructors/initializers

		public FinisherSuppliesDB(string Dsn) : base(Dsn)
		{  }

        #endregion
    }
}
