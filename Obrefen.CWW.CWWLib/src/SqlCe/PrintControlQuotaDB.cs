namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Declares no members of its own. It only binds the quota interface to this Dsn.
    /// </summary>
    internal class PrintControlQuotaDB : Sql.PrintControlQuotaDB, IPrintControlQuotaDB
    {
        public PrintControlQuotaDB(string Dsn):
            base(Dsn)
        {
        }

    }
}
