using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib
{
    #region IPrintAgentConfigurationDB Interface
    /// <summary>
    /// Interface for print agent configuration.
    /// </summary>
	internal interface IPrintAgentConfigurationDB
	{
        /// <summary>
        /// Get print agent configuration data from the database.
        /// </summary>
        /// <returns>Data</returns>
        PrintAgentConfigurationData getPrintAgentConfiguration();

		/// <summary>
		/// Set print agent configuration data in the database.
		/// </summary>
		/// <param name="data">PrintAgentConfigurationData</param>
        /// <returns>True if successful; otherwise false.</returns>
		bool setPrintAgentConfiguration(PrintAgentConfigurationData data);
		
		/// <summary>
		/// Set the agent update pending flag.
		/// </summary>
		void setAgentUpdatePendingForThisServer();

    }
    #endregion
}
