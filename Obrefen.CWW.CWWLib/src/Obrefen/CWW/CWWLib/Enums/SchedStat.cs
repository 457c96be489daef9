using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Extra operation bits a status collection (SchedStatus.collectStatusEx) is given on top of the
	/// polling settings; Domains' directory queue poll always adds both. The device information
	/// library that reads them is not among the files, so they take bits no other operation uses.
	/// </summary>
	[Flags]
	public enum SchedStat : long
	{
		StatusDns = 1L << 40,
		StatusSnmpPing = 1L << 41
	}
}
