using System;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// Marked CLS-compliant, so public members must avoid non-CLS types.
	/// </summary>
	[CLSCompliant(true)]
	public class PrtAlertGroupService : PrtAlertGroupServiceBase
	{
		/// <summary>
		/// Parameterless constructor only forwards to the base constructor.
		/// </summary>
		public PrtAlertGroupService() : base()
		{
		} // End Constructor

	}
}
