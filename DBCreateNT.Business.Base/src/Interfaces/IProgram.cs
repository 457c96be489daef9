using System.Data.SqlClient;

namespace DBCreateNT.Interfaces
{
    /// <summary>
    /// The steps of a database-creation run (see ProgramBase.Run): read the settings T, set up
    /// the log L, name the server, and execute over an open connection.
    /// </summary>
    public interface IProgram<T, L>
    {
        T GetRegistryData(T item);

        void InitializeLogger(ref L item, T source);

        string getSqlServerName(T item);

        void Execute(T item, SqlConnection conn);
    }
}
