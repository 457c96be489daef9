using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
	public class PrinterDefaults : Base
	{
		//-----------------------------------------------------------------------
		// PrinterDefaults
		//-----------------------------------------------------------------------
		[Obsolete( "Don't use PrinterDefaults(); use PrinterDefaults( GlobalSettings GS ) instead" )]
		public PrinterDefaults() { }
		//-----------------------------------------------------------------------
		// PrinterDefaults
		//-----------------------------------------------------------------------
		public PrinterDefaults( GlobalSettings GS ) : base(GS) { }

		//-----------------------------------------------------------------------
		// ParseTimeZoneGMTOffset
		//-----------------------------------------------------------------------
		public void ParseTimeZoneGMTOffset( string strGMTOffset,
											ref int iIndex,
											ref int iHours,
											ref int iMinutes )
		{
			string[] tzArray;
			// All three outputs are zeroed first, so a blank offset, "(GMT)" or a format not
			// matched below leaves hours and minutes at 0.
			iIndex = iHours = iMinutes = 0;
			// The input is "identifier,offset", as built in GetGMTOffsetHoursAndMinutesByIndex.
			// For example "5,(GMT-08:00)" splits into "5" and "(GMT-08:00)".
			tzArray = strGMTOffset.Split( new char[]{ ',' } );
			iIndex = Int32.Parse( tzArray[0] );
			
			// A blank offset (the not-set entry) returns here with zero hours and minutes. A
			// string of exactly 4 characters passes this test but then fails on index 4 below.
			if( tzArray[1].Length < 4 )
			{
				return;
			}

			// "(GMT)" has ')' at index 4, so it means an offset of zero.
			if( tzArray[1][4] == ')' )
			{
				return;
			}
			else if( tzArray[1][4] == '+' )
			{
				// Takes the two digits after the sign as hours and the two after the colon as
				// minutes. For "(GMT+05:45)" that gives 5 and 45.
				iHours = Int32.Parse( tzArray[1].Substring( 5, 2 ) );
				iMinutes = Int32.Parse( tzArray[1].Substring( 8, 2 ) );
			}
			else if( tzArray[1][4] == '-' )
			{
				// The substring keeps the sign, so "-04" parses to -4. The minutes are negated as
				// well, so "(GMT-04:30)" gives -4 hours and -30 minutes, and both parts always
				// share one sign.
				iHours = Int32.Parse( tzArray[1].Substring( 4, 3 ) );
				iMinutes = Int32.Parse( "-" + tzArray[1].Substring( 8, 2 ) );
			}
		}

		//-----------------------------------------------------------------------
		// AddTZEntry
		//-----------------------------------------------------------------------
		private void AddTZEntry(  ref ArrayList timeZoneEntries,
								  UncOffset uncOffsetEnum,
								  string gmtOffset )
		{
			// The identifier is the enum's numeric value as text, which is what
			// GetGMTOffsetHoursAndMinutesByIndex matches against. The mnemonic is the enum
			// member's name.
			TimeZoneEntryItem tzItem = new TimeZoneEntryItem();
			tzItem.strIdentifier = ((int)uncOffsetEnum).ToString();
			tzItem.strGMTOffset = gmtOffset;
			tzItem.strStringMnemonic = uncOffsetEnum.ToString();
			timeZoneEntries.Add( tzItem );
		}

		//-----------------------------------------------------------------------
		//	LoadTimeZonesArrayList - Load the entries into a ArrayList
		//-----------------------------------------------------------------------
		public ArrayList LoadTimeZonesArrayList()
		{
			// Every offset string must be blank, "(GMT)" or "(GMT±HH:MM)" with two-digit fields,
			// because ParseTimeZoneGMTOffset reads fixed character positions. Entries are ordered
			// by offset, not by enum value. A new list is built on every call.
			ArrayList timeZoneEntries = new ArrayList();
			
			// The not-set entry has an empty offset, which ParseTimeZoneGMTOffset turns into 0
			// hours and 0 minutes.
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_NOT_SET, "" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_INTERNATIONAL_DATE_LINE, "(GMT-12:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MIDWAY_ISLAND_SAMOA, "(GMT-11:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_HAWAII, "(GMT-10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ALASKA, "(GMT-09:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_PACIFIC_TIME_US1, "(GMT-08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_TIJUANA_BAJA_CALIFORNIA, "(GMT-08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MOUNTAIN_TIME_US, "(GMT-07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CHIHUAHUA_LA_PAZ2, "(GMT-07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CHIHUAHUA_LA_PAZ1, "(GMT-07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ARIZONA, "(GMT-07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_SASKATCHEWAN, "(GMT-06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_GUADALAJARA_MEXICO_CITY2, "(GMT-06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_GUADALAJARA_MEXICO_CITY1, "(GMT-06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CENTRAL_TIME_US, "(GMT-06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CENTRAL_AMERICA, "(GMT-06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_INDIANA_EAST, "(GMT-05:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_EASTERN_TIME_US, "(GMT-05:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BOGOTA_LIMA_QUITO1, "(GMT-05:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CARACAS, "(GMT-04:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_SANTIAGO, "(GMT-04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_LA_PAZ, "(GMT-04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MANAUS, "(GMT-04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ATLANTIC_TIME_CANADA, "(GMT-04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_NEWFOUNDLAND, "(GMT-03:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_GREENLAND, "(GMT-03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MONTEVIDEO, "(GMT-03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BUENOS_AIRES_GEORGETOWN, "(GMT-03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BRASILIA, "(GMT-03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MIDATLANTIC, "(GMT-02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CAPE_VERDE_IS, "(GMT-01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_AZORES, "(GMT-01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CASABLANCA_MONROVIA_REYKJAVIK, "(GMT)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_GREENWICH_MEAN_TIME, "(GMT)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_AMSTERDAM_BERLIN_BERN, "(GMT+01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BELGRADE_BRATISLAVA_BUDAPEST, "(GMT+01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BRUSSELS_COPENHAGEN_MADRID, "(GMT+01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_SARAJEVO_SKOPJE_WARSAW, "(GMT+01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_WEST_CENTRAL_AFRICA, "(GMT+01:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_AMMAN, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ATHENS_BUCHAREST_ISTANBUL, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BEIRUT, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BUCHAREST, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CAIRO, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_HARARE_PRETORIA, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_HELSINKI_KYIV_RIGA, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_JERUSALEM, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_WINDHOEK, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MINSK, "(GMT+02:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BAGHDAD, "(GMT+03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_KUWAIT_RIYADH, "(GMT+03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MOSCOW_ST_PETERSBURG, "(GMT+03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_NAIROBI, "(GMT+03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_TBILISI, "(GMT+03:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_TEHRAN, "(GMT+03:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ABU_DHABI_MUSCAT, "(GMT+04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BAKU, "(GMT+04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_YEREVAN, "(GMT+04:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_KABUL, "(GMT+04:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_EKATERINBURG, "(GMT+05:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ISLAMABAD_KARACHI_TASHKENT, "(GMT+05:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CHENNAI_KOLKATA_MUMBAI, "(GMT+05:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_SRI_JAYAWARDENEPURA, "(GMT+05:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_KATHMANDU, "(GMT+05:45)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ALMATY_NOVOSIBIRSK, "(GMT+06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ASTANA_DHAKA, "(GMT+06:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_YANGON_RANGOON, "(GMT+06:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BANGKOK_HANOI_JAKARTA, "(GMT+07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_KRASNOYARSK, "(GMT+07:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BEIJING_CHONGQING_HONG, "(GMT+08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_IRKUTSK_ULAAN_BATAAR, "(GMT+08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_KUALA_LUMPUR_SINGAPORE, "(GMT+08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_PERTH, "(GMT+08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_TAIPEI, "(GMT+08:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_OSAKA_SAPPORO_TOKYO, "(GMT+09:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_SEOUL, "(GMT+09:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_YAKUTSK, "(GMT+09:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_ADELAIDE, "(GMT+09:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_DARWIN, "(GMT+09:30)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_BRISBANE, "(GMT+10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_CANBERRA_MELBOURNE_SYDNEY, "(GMT+10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_GUAM_PORT_MORESBY, "(GMT+10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_HOBART, "(GMT+10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_VLADIVOSTOK, "(GMT+10:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_MAGADAN_SOLOMON_IS, "(GMT+11:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_AUCKLAND_WELLINGTON, "(GMT+12:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_FIJI_KAMCHATKA_MARSHALL, "(GMT+12:00)" );
			AddTZEntry( ref timeZoneEntries, UncOffset.SDE_NUKUALOFA, "(GMT+13:00)" );
			
			return timeZoneEntries;
		}

		//-----------------------------------------------------------------------
		//	GetGMTOffsetHoursAndMinutesByIndex
		//-----------------------------------------------------------------------
		public void GetGMTOffsetHoursAndMinutesByIndex( int iIndex,
														ref int iHours,
														ref int iMinutes )
		{
			// An index that matches no entry returns with 0 hours and 0 minutes, the same result
			// as GMT or the not-set entry, so callers cannot tell those cases apart.
			iHours = iMinutes = 0;
			// Each lookup rebuilds the full table and scans it in order, and the first entry whose
			// identifier matches wins.
			ArrayList timeZoneEntries = LoadTimeZonesArrayList();
			TimeZoneEntryItem tzItem;
			int index = 0;
			string tzLine;
			for( int i=0; i < timeZoneEntries.Count; i++ )
			{
				tzItem = (TimeZoneEntryItem)timeZoneEntries[i];
				if( tzItem.strIdentifier.Equals( iIndex.ToString() ) )
				{
					// Rebuilds the "identifier,offset" form that ParseTimeZoneGMTOffset expects.
					// The parsed index is written to a local and discarded.
					tzLine = tzItem.strIdentifier + "," + tzItem.strGMTOffset;
					ParseTimeZoneGMTOffset( tzLine, ref index, ref iHours, ref iMinutes );
					return;
				}
			}
		}

		//----------------------------------------------------------------------
		// TimeZoneEntryItem
		//----------------------------------------------------------------------
		public struct TimeZoneEntryItem
		{
			/// <summary>
			/// This holds the enum's integer value as a string, and lookups compare it as text.
			/// </summary>
			public string strIdentifier;         
			/// <summary>
			/// Blank, "(GMT)" or "(GMT±HH:MM)", as ParseTimeZoneGMTOffset requires.
			/// </summary>
			public string strGMTOffset;          
			public string strStringMnemonic;
		}
		
		public static List<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TimeZoneUncOffset> GetTimeZoneUncOffsets()
		{
			return Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService.GetTimeZoneUncOffsets();
		}
	}
}
