using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region TypeEnumParameterBuilder

	/// <summary>
	/// This class allows for strong-typed Parameterized queries for the nettiers domain object. Instead of relying on 
	/// inline SQL queries with magic strings, Constructs a Microsoft provider specific SqlParameter collection
	/// based on the property value and filter operator specified on the TParameterBuilder.
	/// </summary>
	[CLSCompliant(true)]
	public class TypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<TypeEnumColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="TypeEnumParameterBuilder"/> class.
		///</summary>
		public TypeEnumParameterBuilder() : base() {}

		///<summary>
		/// Initializes a new instance of the <see cref="TypeEnumParameterBuilder"/> class.
		///</summary>
		public TypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) {}
			
		///<summary>
		/// Initializes a new instance of the <see cref="TypeEnumParameterBuilder"/> class.
		///</summary>
		public TypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		
		#endregion Constructors
	}
	
	#endregion
}
