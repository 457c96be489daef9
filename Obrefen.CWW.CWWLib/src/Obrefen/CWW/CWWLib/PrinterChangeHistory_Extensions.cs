using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Numbered from 1, so a default zero value matches no source.
	/// </summary>
	public enum PrinterChangeHistoryChangeSource
	{
		Discovery = 1,
		RefreshData = 2,
		RemoteCommandRefreshData = 3,
		DataSynchronization = 4
	}

	/// <summary>
	/// Values start at 1, leaving zero as an unset value that names no data type.
	/// </summary>
	public enum PrinterChangeHistoryDataType
	{
		String			= 1,
		StringEnum		= 2,
		FormatStringEnum		= 3,
		Int				= 4
	}
}
