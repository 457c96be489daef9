namespace Obrefen.CWW.CWWLib.Sql
{
    internal class DomainGroupsDB : BaseDB, IDomainGroupsDB
    {
        #region Constructor
        /// <summary>
        /// No DSN is passed to the base class.
        /// </summary>
        public DomainGroupsDB() {
            //empty constructor
        }
        #endregion

        /// <summary>
        /// Does nothing with the name.
        /// </summary>
        public void CreateTempTable(string name) {
        }
    }
}
