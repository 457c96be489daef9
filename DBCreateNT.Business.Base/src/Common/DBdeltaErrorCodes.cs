namespace DBCreateNT.Business.Common
{
    /// <summary>
    /// Exit codes of a database-creation run. 0 is success; 1 is a failure to read the saved
    /// parameters and 3 a failed connection, as the programs return them directly.
    /// </summary>
    public enum DBdeltaErrorCodes
    {
        ERRORG_SETUP = 1,
        ERRORG_SOFTWAREERROR = 2,
        ERRORG_CONNECTION = 3,
        ERROR_CREATEFILENOTFOUND = 4,
        ERROR_CREATEFILEOTHERERRORS = 5,
        ERRORVERSION_NOTFOUND = 6,
        ERRORDB_EXISTS = 7,
        ERRORDBEXCLUSIVEACCESS = 8
    }
}
