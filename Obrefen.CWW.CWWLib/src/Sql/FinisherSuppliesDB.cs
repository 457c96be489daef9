/*
 * Exposes the SqlCe finisher supplies store through IFinisherSuppliesDB, adding only a
 * constructor.
 */
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Summary description for FinisherSuppliesDB.
    /// </summary>
    class FinisherSuppliesDB : SqlCe.FinisherSuppliesDB, IFinisherSuppliesDB
    {
        #region Constructors/initializers

		/// <summary>
		/// Passes Dsn unchanged to the SqlCe base constructor; the body adds nothing.
		/// </summary>
		public FinisherSuppliesDB(string Dsn) : base(Dsn)
		{  }

        #endregion
    }
}
