#region Using Directives
using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class provides a concreate instance of the <see cref="PrtAlertCodeBase"/> class.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public partial class PrtAlertCode : PrtAlertCodeBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertCode"/> class.
		/// </summary>
		public PrtAlertCode() : base() {}
		#endregion
	}
}
