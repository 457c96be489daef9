using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// IANAPortInfo table.
	/// </summary>
	[Serializable]
	public enum IANAPortInfoColumn
	{
		/// <summary>
		/// The enum value 1 is a column ordinal, not a port. The portNumber column itself is the
		/// key.
		/// </summary>
		[EnumTextValue("portNumber")]
		[ColumnEnum("portNumber", typeof(int), DbType.Int32, true, false, false)]
		PortNumber = 1,

		[EnumTextValue("portDescription")]
		[ColumnEnum("portDescription", typeof(string), DbType.AnsiString, false, false, true, 64)]
		PortDescription
	}
}
