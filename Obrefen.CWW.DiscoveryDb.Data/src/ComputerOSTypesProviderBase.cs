#region Using Directives

using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ComputerOSTypesProviderBaseCore"/> implementation.
	/// It exposes predefined extended methods, query methods and DeepSave & DeepLoad methods.
	///</summary>
	public abstract class ComputerOSTypesProviderBase : ComputerOSTypesProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="ComputerOSTypesProviderBase"/> instance.
		/// </summary>
		protected ComputerOSTypesProviderBase() : base() { }
		#endregion
	}
} // end namespace
