using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Summary description for PaperTrayLevelDB.
    /// </summary>
    class PaperTrayLevelDB : SqlCe.PaperTrayLevelDB, IPaperTrayLevelDB
    {
        #region Constructors/initializers

		public PaperTrayLevelDB(string Dsn) : base(Dsn)
		{  }

        #endregion
    }
}
