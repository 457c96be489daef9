using System.Data.SqlClient;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Summary description for BaseDB.
	/// </summary>
	internal class BaseDB
	{
		private string m_discoDsn;
        public BaseDB(string dsn)
        {
            m_discoDsn = dsn;
        }
		/// <summary>
		/// A null value here, unlike the empty string used in DiscoDsn, marks that no connection
		/// string was given.
		/// </summary>
		public BaseDB() {
			m_discoDsn = null;
		}
	}
}
