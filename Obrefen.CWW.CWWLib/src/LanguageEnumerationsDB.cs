using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for LanguageEnumerationsDB.
	/// </summary>
	public class LanguageEnumerationsDB : BaseDB, ILanguageEnumerationsDB
	{
        /// <summary>
        /// Chosen once in the constructor; the single read below forwards to it.
        /// </summary>
        private ILanguageEnumerationsDB languageEnumerationsDB;

        public LanguageEnumerationsDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null if the created object lacks the interface.
            languageEnumerationsDB = CreateDatabaseObject(typeof(Sql.LanguageEnumerationsDB), typeof(SqlCe.LanguageEnumerationsDB), null) as ILanguageEnumerationsDB;
        }

        public IDataReader getAll()
        {
            return languageEnumerationsDB.getAll();
        }
	}
}
