using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class instantiates the <see cref="IANAPortInfoBase"/> class.
	/// </summary>
	/// <seealso cref="IANAPortInfoBase"/>
	[Serializable]
	[CLSCompliant(true)]
	public class IANAPortInfo : IANAPortInfoBase
	{
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the <see cref="IANAPortInfo"/> class.
		/// </summary>
		public IANAPortInfo() : base() {}
		#endregion
	}
}
