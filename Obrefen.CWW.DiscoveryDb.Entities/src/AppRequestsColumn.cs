using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The columns of the AppRequests table, in table order, with the column each property stands for.
	/// </summary>
	[Serializable]
	public enum AppRequestsColumn
	{
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int64), System.Data.DbType.Int64, true, true, false)]
		PrimKey = 1,
		[EnumTextValue(@"MethodPK")]
		[ColumnEnum(@"MethodPK", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		MethodPK = 2,
		[EnumTextValue(@"RequestType")]
		[ColumnEnum(@"RequestType", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		RequestType = 3,
		[EnumTextValue(@"RequestDate")]
		[ColumnEnum(@"RequestDate", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		RequestDate = 4,
		[EnumTextValue(@"RequestParam1")]
		[ColumnEnum(@"RequestParam1", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		RequestParam1 = 5,
		[EnumTextValue(@"RequestParam2")]
		[ColumnEnum(@"RequestParam2", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		RequestParam2 = 6,
	}

	/// <summary>
	/// Handles the column events of <see cref="AppRequests"/>.
	/// </summary>
	public delegate void AppRequestsEventHandler(object sender, AppRequestsEventArgs e);
}
