using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for NTPrintInfoDB.
	/// </summary>
	public class NTPrintInfoDB : BaseDB, INTPrintInfoDB
	{
        /// <summary>
        /// Chosen once in the constructor; the single lookup below forwards to it.
        /// </summary>
        private INTPrintInfoDB ntPrintInfoDB;

        public NTPrintInfoDB(string Dsn) : base(Dsn)
        {
			// The "as" cast yields null if the created object lacks the interface.
			ntPrintInfoDB = CreateDatabaseObject(typeof(Sql.NTPrintInfoDB), typeof(SqlCe.NTPrintInfoDB), null) as INTPrintInfoDB;
        }

        public IDataReader getDriverLikeModelAndManuf(string model, string manufacturer)
        {
            return ntPrintInfoDB.getDriverLikeModelAndManuf(model, manufacturer);
        }
	}
}
