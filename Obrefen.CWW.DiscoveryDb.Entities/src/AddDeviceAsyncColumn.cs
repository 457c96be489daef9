using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The columns of the AddDeviceAsync table, in table order, with the column each property stands for.
	/// </summary>
	[Serializable]
	public enum AddDeviceAsyncColumn
	{
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		[EnumTextValue(@"AsyncType")]
		[ColumnEnum(@"AsyncType", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		AsyncType = 2,
		[EnumTextValue(@"ipAddressDecimal")]
		[ColumnEnum(@"ipAddressDecimal", typeof(System.String), System.Data.DbType.String, false, false, true, 39)]
		IpAddressDecimal = 3,
		[EnumTextValue(@"SubnetMask")]
		[ColumnEnum(@"SubnetMask", typeof(System.String), System.Data.DbType.String, false, false, true, 15)]
		SubnetMask = 4,
		[EnumTextValue(@"DeviceIdentifier1")]
		[ColumnEnum(@"DeviceIdentifier1", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		DeviceIdentifier1 = 5,
		[EnumTextValue(@"DeviceIdentifier2")]
		[ColumnEnum(@"DeviceIdentifier2", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		DeviceIdentifier2 = 6,
		[EnumTextValue(@"DiscoveryParam1")]
		[ColumnEnum(@"DiscoveryParam1", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		DiscoveryParam1 = 7,
		[EnumTextValue(@"DiscoveryParam2")]
		[ColumnEnum(@"DiscoveryParam2", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		DiscoveryParam2 = 8,
		[EnumTextValue(@"IPv6Prefix")]
		[ColumnEnum(@"IPv6Prefix", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		IPv6Prefix = 9,
	}

	/// <summary>
	/// Handles the column events of <see cref="AddDeviceAsync"/>.
	/// </summary>
	public delegate void AddDeviceAsyncEventHandler(object sender, AddDeviceAsyncEventArgs e);
}
