namespace DBCreateNT.Interfaces
{
    /// <summary>
    /// A processor that runs a database delta script for the settings T, logging to L, with the
    /// substitution entries N.
    /// </summary>
    public interface IDBDeltaProcessor<T, L, N>
    {
        string GetDatabaseName();
        string GetDBDeltaVersion();
        bool CreateDB();
        void setNameValueList();
        string getNameText(N item);
        string getNameValue(N item);
        void ExecuteSqlScript();
    }
}
