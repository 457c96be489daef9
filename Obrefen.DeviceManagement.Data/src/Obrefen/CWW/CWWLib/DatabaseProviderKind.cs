namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The kind of database a connection string points at, as DBManager classifies it: a file
    /// with .sdf is SQL Server Compact, .mdb is Access, a "server" key is SQL Server.
    /// </summary>
    public enum DatabaseProviderKind
    {
        None = 0,
        Sql = 1,
        SqlCe = 2,
        Access = 3
    }
}
