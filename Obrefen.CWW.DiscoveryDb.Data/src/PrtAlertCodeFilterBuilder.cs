using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region PrtAlertCodeFilterBuilder

	/// <summary>
	/// This class is a strongly-typed implementation of the <see cref="SqlFilterBuilder"/> class.  
	/// Provides you with strong-typed variables to add to your SQL clause.
	/// </summary>
	[CLSCompliant(true)]
	public class PrtAlertCodeFilterBuilder : SqlFilterBuilder<PrtAlertCodeColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="PrtAlertCodeFilterBuilder"/> class.
		///</summary>
		public PrtAlertCodeFilterBuilder() : base() {}

		///<summary>
		/// Initializes a new instance of the <see cref="PrtAlertCodeFilterBuilder"/> class.
		///</summary>
		public PrtAlertCodeFilterBuilder(bool ignoreCase) : base(ignoreCase) {}
			
		///<summary>
		/// Initializes a new instance of the <see cref="PrtAlertCodeFilterBuilder"/> class.
		///</summary>
		public PrtAlertCodeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		
		#endregion Constructors
	}
	
	#endregion
}
