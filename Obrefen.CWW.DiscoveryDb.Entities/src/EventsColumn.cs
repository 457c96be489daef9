using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// Events table.
	/// </summary>
	[Serializable]
	public enum EventsColumn
	{
		/// <summary>
		/// Values start at 1 and each later member takes the next, so insert new columns only at
		/// the end.
		/// </summary>
		[EnumTextValue("ev_primKey" )]
		[ColumnEnum("ev_primKey", typeof(int), DbType.Int32, true, true, false)]
		Ev_primKey = 1,

		/// <summary>
		/// Method, class, interface and assembly names are stored as non-Unicode AnsiString text,
		/// up to 255 characters each.
		/// </summary>
		[EnumTextValue("ev_Method" )]
		[ColumnEnum("ev_Method", typeof(string), DbType.AnsiString, false, false, false, 255)]
		Ev_Method,

		[EnumTextValue("ev_Class" )]
		[ColumnEnum("ev_Class", typeof(string), DbType.AnsiString, false, false, false, 255)]
		Ev_Class,

		[EnumTextValue("ev_Interface" )]
		[ColumnEnum("ev_Interface", typeof(string), DbType.AnsiString, false, false, false, 255)]
		Ev_Interface,

		[EnumTextValue("ev_Assembly" )]
		[ColumnEnum("ev_Assembly", typeof(string), DbType.AnsiString, false, false, false, 255)]
		Ev_Assembly,

		[EnumTextValue("ev_Applicability" )]
		[ColumnEnum("ev_Applicability", typeof(string), DbType.AnsiString, false, false, false, 255)]
		Ev_Applicability,

		[EnumTextValue("ev_Disabled" )]
		[ColumnEnum("ev_Disabled", typeof(bool), DbType.Boolean, false, false, false)]
		Ev_Disabled,

		[EnumTextValue("ev_LiveDevicesOnly" )]
		[ColumnEnum("ev_LiveDevicesOnly", typeof(bool), DbType.Boolean, false, false, false)]
		Ev_LiveDevicesOnly
	}
}
