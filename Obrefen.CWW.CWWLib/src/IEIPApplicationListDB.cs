namespace Obrefen.CWW.CWWLib
{
    using Obrefen.GARDETRA.XDM.Utils;

	using Obrefen.CWW.CWWLib.Sql;
	using Obrefen.CWW.logger;

	/// <summary>
	/// Interface for accessing the EIPApplicationList.
	/// </summary>
    internal interface IEIPApplicationListDB
    {
		/// <summary>
		/// This object inserts a new EIP application to the EIPApplicationList table
		/// </summary>
		/// <param name="deviceID">Device ID of the Obrefen device on which the EIP application is installed</param>
		/// <param name="applicationName">Name of the EIP application</param>
		/// <param name="isWeblet">Indicates whether the EIP application is a weblet</param>
        void AddEIPApplication(int deviceID, string applicationName, bool isWeblet);

		/// <summary>
		/// This object removes all EIP applications associated with a given Device ID from the EIPApplicationList table
		/// </summary>
		/// <param name="deviceID">removes all EIP applications assocaited with this deviceID.</param>
        void DeleteAllEIPApplications(int deviceID);
    }
}
