using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
    public class PrintAgentConfigurationDB : BaseDB, IPrintAgentConfigurationDB
    {
        private IPrintAgentConfigurationDB printAgentConfigurationDB;

        public PrintAgentConfigurationDB(string Dsn) : base(Dsn)
        {
			// Chooses the full or embedded back end. All three members forward to it.
			this.printAgentConfigurationDB = base.CreateDatabaseObject(typeof(Sql.PrintAgentConfigurationDB), typeof(SqlCe.PrintAgentConfigurationDB), null) as IPrintAgentConfigurationDB;
        }
        
		public PrintAgentConfigurationData getPrintAgentConfiguration()
        {
            return printAgentConfigurationDB.getPrintAgentConfiguration();
        }

        public void setAgentUpdatePendingForThisServer()
        {
            this.printAgentConfigurationDB.setAgentUpdatePendingForThisServer();
        }

        /// <summary>
        /// Returns the back end's result unchanged.
        /// </summary>
        public bool setPrintAgentConfiguration(PrintAgentConfigurationData data)
        {
            return printAgentConfigurationDB.setPrintAgentConfiguration(data);
        }
    }
}
