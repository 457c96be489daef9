#region using directives

using System;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is used to represent rows in the InvalidSerialNumbers.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class InvalidSerialNumbers
		: InvalidSerialNumbersBase
	{
	}
}
