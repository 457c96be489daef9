using System;
using System.Web;
using System.Data.SqlClient;
using Obrefen.CWW.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// Business logic to manage ComputerOSTypes.
	/// This class inherits from class ComputerOSTypesServiceBase.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ComputerOSTypesService : ComputerOSTypesServiceBase
	{
	}
}
