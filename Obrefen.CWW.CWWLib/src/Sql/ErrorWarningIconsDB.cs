    namespace Obrefen.CWW.CWWLib.Sql
    {
        /// <summary>
        /// Provides easy access to the ErrorWarningIcons DB
        /// </summary>
        internal class ErrorWarningIconsDB : SqlCe.ErrorWarningIconsDB, IErrorWarningIconsDB
        {
        #region Constructor

        /// <summary>
        /// Constructor gets passed the DSN
        /// </summary>
        public ErrorWarningIconsDB(string Dsn) : base(Dsn){}
        #endregion
    }
}
