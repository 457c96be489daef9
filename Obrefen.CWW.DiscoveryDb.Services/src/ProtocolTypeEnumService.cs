using System;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// This class is the Services component of a three (3) tier architecture. There is a corresponding entity in the Entites component,
	/// a ProtocolTypeEnumServiceBase abstract class in the Services component and concrete data provider specific components in the data components.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ProtocolTypeEnumService : ProtocolTypeEnumServiceBase
	{
		/// <summary>
		/// Static, so one list is shared by every instance of this service and lives for the whole
		/// process; a new service object does not reload it.
		/// </summary>
		static TList<ProtocolTypeEnum> protocolTypeEnumList;

		public ProtocolTypeEnumService() : base()
		{
		}

		/// <summary>
		/// Uses a static list object to implement caching in order to increase performance following the singleton pattern.
		/// </summary>
		public TList<ProtocolTypeEnum> ProtocolTypeEnumList
		{
			get
			{
				// Loads only while the field is null, so if GetAll returns null the store is
				// queried again on the next read.
				if (ProtocolTypeEnumService.protocolTypeEnumList == null)
				{
					ProtocolTypeEnumService.protocolTypeEnumList = GetAll();
				}
				// Every caller gets the same list object.
				return ProtocolTypeEnumService.protocolTypeEnumList;
			}
		}
	} // End Class
} // End namespace
