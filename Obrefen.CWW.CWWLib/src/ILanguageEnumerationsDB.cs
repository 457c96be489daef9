using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Interface for accessing Language Enumeration table .
	/// </summary>
	internal interface ILanguageEnumerationsDB
	{
        /// <summary>
        /// Returns a SqlDataReader with all the valids values
        /// </summary>
        /// <returns>SqlDataReader</returns>
		IDataReader getAll();
	}
}
