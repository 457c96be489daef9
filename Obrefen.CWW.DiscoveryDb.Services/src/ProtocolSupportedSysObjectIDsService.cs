/*
 * Reads the ProtocolSupportedSysObjectIDs table, joined with DiscoveryData, through the data
 * provider of the current ConnectionScope using hand-built SQL text. A device's sysObjectID
 * matches a table entry when it equals that entry or extends it with a dot, so entry "1.2" covers
 * "1.2" and "1.2.5" but not "1.25". The three methods use this matching to build a per-model
 * device count report, look up an image URL, and fill a DbaDeviceSupport for one IP address.
 * String arguments have their single quotes doubled before being placed inside SQL string
 * literals.
 */
#region Using Directives

using System;
using Obrefen.CWW.TalriraDiscoveryConst;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Web;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using System.Data.Common;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// This class generate the methods needed to interact on the ProtocolSupportedSysObjectIDs table.
	/// </summary>
	[CLSCompliant(true)]
	public class ProtocolSupportedSysObjectIDsService : ProtocolSupportedSysObjectIDsServiceBase
	{
		public ProtocolSupportedSysObjectIDsService()
		{
		}

		public IList<DiscoveryProtocolSupportedDbBase> GetSupportedProtocolList()
		{
			// The correlated subquery counts only devices with DeviceType above zero whose
			// sysObjectID begins with the entry's ID plus a dot; a device whose ID equals the
			// entry exactly is not counted here, unlike in the other two queries.
			string cmd = "SELECT [ProtocolSupportedSysObjectIDs].[Description] AS [SupportedModel],\r\n" +
				"\t                        (SELECT COUNT(*)\r\n" +
				"\t                        FROM [dbo].[DiscoveryData]\r\n" +
				"\t                        WHERE DeviceType >0 and [DiscoveryData].[sysObjectID] \r\n" +
				"\t\t                        LIKE [ProtocolSupportedSysObjectIDs].[sysObjectID] + '.%')\r\n" +
				"                            AS [DevicesDiscovered]\r\n" +
				"                            FROM [dbo].[ProtocolSupportedSysObjectIDs] \r\n" +
				"                            WHERE [Supported] = 1\r\n" +
				"                            ORDER BY [SupportedModel], [DevicesDiscovered]"
				;

			NetTiersProvider dp = ConnectionScope.Current.DataProvider;
			IList<DiscoveryProtocolSupportedDbBase> list = new List<DiscoveryProtocolSupportedDbBase>();
			using (IDataReader reader = dp.ExecuteReader(CommandType.Text, cmd))
			{
				while (reader.Read())
				{
					DiscoveryProtocolSupportedDbBase obj = new DiscoveryProtocolSupportedDbBase();
					obj.SupportedModel = reader["SupportedModel"].ToString();
					// COUNT(*) always yields an integer, so the direct cast does not meet DBNull.
					obj.DevicesDiscovered = (Int32)(reader["DevicesDiscovered"]);
					list.Add(obj);
				}
			}
			return list;

		}

		public string GetDeviceImageUrl(string sysObjectID)
		{
			// Doubling quotes, for example O'x becomes O''x, keeps the value inside the quoted
			// literal.
			string safeSysObjectID = sysObjectID == null ? null : sysObjectID.Replace("'", "''");
			string cmd = "SELECT ImageFileURL FROM ProtocolSupportedSysObjectIDs\r\n" +
				"                            WHERE '" + safeSysObjectID + "' = sysObjectID OR '" + safeSysObjectID + "' LIKE sysObjectID + '.%'"
				;

			object dp = ConnectionScope.Current.DataProvider.ExecuteScalar(CommandType.Text, cmd);
			// Returns null when no row matches, when the column holds DBNull (not a string), or
			// when the URL is empty.
			if (dp != null && dp is string && ((string)dp).Length > 0)
			{
				return (string)dp;
			}
			return null;


		}

		public DbaDeviceSupport GetDbaDeviceSupportByIPAddress(string ipAddress)
		{
			DbaDeviceSupport dbaDeviceSupport = new DbaDeviceSupport();
			string safeIpAddress = ipAddress == null ? null : ipAddress.Replace("'", "''");
			string cmd = string.Format(@"SELECT top 1 JBASupported, JBAValidationServerAttributeSyntax, JBAOnBoxSupported, JBAOffBoxSupported,
	            PhaserAccountingDataRetrieveMode, IsEFIDevice, IsDocuSPDevice
                FROM [dbo].[DiscoveryData] A
                INNER JOIN [dbo].[ProtocolSupportedSysObjectIDs] B
                ON A.[sysObjectID] LIKE (B.[sysObjectID] + '.%')
                OR A.[sysObjectID] = B.[sysObjectID]
                WHERE A.ipAddressDecimal = '{0}' 
                ORDER BY B.[sysObjectID] desc", safeIpAddress);
			using (IDataReader reader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, cmd))
			{
				// With no matching row the object is returned exactly as constructed.
				if (reader.Read())
				{
					// The JBA and Phaser fields are filled only for JBA-supported entries;
					// otherwise they keep the values they had after construction.
					if (reader.GetBoolean(reader.GetOrdinal("JBASupported")))
					{
						dbaDeviceSupport.PhaserRetrievalMode = reader.GetInt32(reader.GetOrdinal("PhaserAccountingDataRetrieveMode"));
						// Mode above zero means a Phaser device and exactly zero a standard JBA
						// device; a negative mode sets neither flag.
						dbaDeviceSupport.IsPhaserDevice = dbaDeviceSupport.PhaserRetrievalMode > 0;
						dbaDeviceSupport.IsJbaStandardDevice = dbaDeviceSupport.PhaserRetrievalMode == 0;
						dbaDeviceSupport.JbaValidationServerAttributeSyntax = reader["JBAValidationServerAttributeSyntax"].ToString();
						dbaDeviceSupport.JbaOnBoxSupported = reader.GetBoolean(reader.GetOrdinal("JBAOnBoxSupported"));
						dbaDeviceSupport.JbaOffBoxSupported = reader.GetBoolean(reader.GetOrdinal("JBAOffBoxSupported"));
					}
					dbaDeviceSupport.IsEfiDevice = reader.GetBoolean(reader.GetOrdinal("IsEFIDevice"));
					dbaDeviceSupport.IsDocuSPDevice = reader.GetBoolean(reader.GetOrdinal("IsDocuSPDevice"));
				}
			}
			return dbaDeviceSupport;
		}
	}
}
