using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
  [CLSCompliant(true)]
  public class SNMPv3SettingsService : SNMPv3SettingsServiceBase
  {
    /// <summary>
    /// Every lookup in this service goes through this one discovery data service instance.
    /// </summary>
    private DiscoveryDataService ddSrvBase = new DiscoveryDataService();
		public SNMPv3SettingsService() { }

		/// <summary>
		/// Gets the current (auto) SNMPv3 settings for a printer
		/// </summary>
		/// <param name="inputParam">Ip Address</param>
		/// <param name="discoveryData">returns the discovery data object for the printer</param>
		/// <returns>returns the currently-selected SNMPv3 settings for the printer</returns>
		public SNMPv3Settings FindByIPAddress( string inputParam, out DiscoveryData discoveryData )
		{
      SNMPv3Settings returnSettings = null;
			discoveryData = ddSrvBase.GetByIpAddressDecimal( inputParam );

			// Settings are looked up only when a discovery record exists, so an unknown address
			// returns null while discoveryData is also null.
			if( discoveryData != null )
			{
        // The settings row shares its primary key with the discovery record, which is what links
        // the two tables.
        returnSettings = base.GetByPrimaryKey( discoveryData.PrimKey );
			}

      return returnSettings;
		}

		/// <summary>
		/// Gets the current (auto) SNMPv3 settings for a printer
		/// </summary>
		/// <param name="discoveryData">returns the discovery data object for the printer</param>
		/// <returns>returns the currently-selected SNMPv3 settings for the printer</returns>
		public SNMPv3Settings FindByIpxAddress( string ipxNetwork, string ipxAddress, out DiscoveryData discoveryData )
		{
      SNMPv3Settings returnSetting = null;
			discoveryData = ddSrvBase.GetByIpxMacAddress( ipxAddress );

			if( discoveryData != null )
			{
        returnSetting = GetByPrimaryKey(discoveryData.PrimKey);
			}

      return returnSetting;
		}

		/// <summary>
		/// Gets the current (auto) SNMPv3 settings for a printer
		/// </summary>
		/// <param name="inputParam">MAC Address</param>
		/// <param name="discoveryData">returns the discovery data object for the printer</param>
		/// <returns>returns the currently-selected SNMPv3 settings for the printer</returns>
		public SNMPv3Settings FindByMACAddress( string inputParam, out DiscoveryData discoveryData )
		{
			SNMPv3Settings returnSettings = null;
			discoveryData = ddSrvBase.GetByMACAddress( inputParam );

			if( discoveryData != null )
			{
				returnSettings = GetByPrimaryKey( discoveryData.PrimKey );
			}

			return returnSettings;
		}

		public List<SNMPv3SettingsWrapper> GetAllSettings()
		{
			// The result is never null; it is an empty list when nothing matches.
			List<SNMPv3SettingsWrapper> returnList = new List<SNMPv3SettingsWrapper>();

			foreach( var settings in GetAll() )
			{
				// This makes one discovery lookup per settings row, so cost grows with the number
				// of settings rows.
				var devData = ddSrvBase.GetByPrimKey( settings.PrimaryKey );

				// Settings with no matching discovery record are dropped, so the result can be
				// shorter than GetAll().
				if( devData != null )
				{
					returnList.Add( new SNMPv3SettingsWrapper( settings, devData ) );
				}
			}

			return returnList;
		}

		/// <summary>
		/// returns a list of V3 Settings wrapped with matching discovery data, for Web SDC Utility purposes
		/// </summary>
		public List<SNMPv3SettingsWrapper> GetCurrentSnmpV3Settings()
		{
			List<SNMPv3SettingsWrapper> returnList = new List<SNMPv3SettingsWrapper>();

			foreach( var settings in GetAll() )
			{
				var devData = ddSrvBase.GetByPrimKey( settings.PrimaryKey );

				// Only devices whose UseSnmpV3 is true are kept, on top of the missing-record
				// filter above.
				if( devData != null && devData.UseSnmpV3 == true )
				{
					returnList.Add( new SNMPv3SettingsWrapper( settings, devData ) );
				}
			}

			return returnList;
		}

    /// <summary>
    /// This pairs one settings row with its discovery record so callers get both without a second
    /// lookup.
    /// </summary>
    public class SNMPv3SettingsWrapper
    {
      public SNMPv3Settings V3Settings;
      public DiscoveryData DiscData;
      public SNMPv3SettingsWrapper(SNMPv3Settings v3Settings, DiscoveryData discData )
      {
        this.V3Settings = v3Settings;
        this.DiscData = discData;
      }
      
    }
  }
}
