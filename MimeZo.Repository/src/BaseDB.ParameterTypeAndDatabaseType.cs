namespace MimeZo.Repository
{
    /// <summary>
    /// Enumeration of Parameter type
    /// </summary>
    public enum ParameterType
    {
        /// <summary>
        /// Names the kinds of SQL parameter this repository refers to.
        /// </summary>
        Integer,
        Char,
        VarChar
    }

    /// <summary>
    /// Enumeration of Database type
    /// </summary>
    public enum DatabaseType
    {

        /// <summary>
        /// The explicit numbers keep any stored values stable if the members are reordered.
        /// </summary>
        SQLCE = 0,
        SQLServer = 1
    }
}
