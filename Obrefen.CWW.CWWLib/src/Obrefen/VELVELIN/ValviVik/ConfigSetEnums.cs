using System;
using Obrefen.CWW.Discovery.ConfigSet;
namespace Obrefen.CWW.CWWLib
{
	#region Usage Enums
	public enum UsageCounterType
	{
		/// <summary>
		/// Each member carries a resource key for its display text; the numeric values below are
		/// the stored setting values, so renumbering changes what existing settings mean.
		/// </summary>
		[CwwEnumField("SDE_UNKNOWN")]
		Unknown =-1,
		[CwwEnumField("SDE_TARGET_VOLUME_PER")]
		TargetVolume = 0,
		[CwwEnumField("SDE_UTILIZATION_PERCENTAGE")]
		UtilizationPercentage = 1,
		[CwwEnumField("SDE_2_SIDED_PERCENTAGE")]
		DuplexPercentage = 2,
		[CwwEnumField("SDE_PAGE_COUNT")]
		PageCount = 3,
		/// <summary>
		/// The resource key does not follow the member name here; the key controls the shown text,
		/// and the member name controls the code.
		/// </summary>
		[CwwEnumField("SDE_PAGE_COUNT_SINCE")]
		PowerOnCount = 4,
		[CwwEnumField("SDE_TOTAL_IMPRESSIONS")]
		TotalImpressionsCount = 5,
		[CwwEnumField("SDE_BLACK_IMPRESSIONS")]
		PageCountMono = 6,
		[CwwEnumField("SDE_BLACK_COPIED_IMPRESSIONS")]
		CopyCountMono = 7,
		[CwwEnumField("SDE_BLACK_PRINTED_IMPRESSIONS")]
		PrintCountMono = 8,
		[CwwEnumField("SDE_COLOR_IMPRESSIONS")]
		PageCountColor = 9,
		[CwwEnumField("SDE_COLOR_PRINTED_IMPRESSIONS")]
		PrintCountColor = 10,
		[CwwEnumField("SDE_LARGE_IMPRESSIONS")]
		LargePageCount = 11,
		[CwwEnumField("SDE_BLACK_LARGE_IMPRESSIONS")]
		LargePageCountMono = 12,
		[CwwEnumField("SDE_COLOR_LARGE_IMPRESSIONS")]
		LargePageCountColor = 13,
		[CwwEnumField("SDE_SHEETS")]
		SheetCount = 14,
		/// <summary>
		/// Several keys do not line up with the member numbering: FxMeter1 uses the key without a
		/// suffix, FxMeter2 uses suffix 1, and so on. Keep each key with its value when editing.
		/// </summary>
		[CwwEnumField("SDE_2_SIDED_SHEETS")]
		PageCountDuplex = 15,
		[CwwEnumField("SDE_COPIED_IMPRESSIONS")]
		CopyCount = 16,
		[CwwEnumField("SDE_COLOR_COPIED_IMPRESSIONS")]
		CopyCountColor = 17,
		[CwwEnumField("SDE_COPIED_LARGE_SHEETS")]
		CopiedLargeSheets = 18,
		[CwwEnumField("SDE_BLACK_COPIED_LARGE")]
		LargeCopyCountMono = 19,
		[CwwEnumField("SDE_COLOR_COPIED_LARGE")]
		LargeCopyCountColor = 20,
		[CwwEnumField("SDE_COPIED_2_SIDED")]
		CopyCountDuplex = 21,
		[CwwEnumField("SDE_PRINTED_IMPRESSIONS")]
		PrintCount = 22,
		[CwwEnumField("SDE_PRINTED_LARGE_SHEETS")]
		PrintedLargeSheets =23,
		[CwwEnumField("SDE_BLACK_PRINTED_LARGE")]
		LargePrintCountMono = 24,
		[CwwEnumField("SDE_COLOR_PRINTED_LARGE")]
		LargePrintCountColor = 25,
		[CwwEnumField("SDE_PRINTED_2_SIDED1")]
		PrintCountDuplex = 26,
		[CwwEnumField("SDE_FAX_IMPRESSIONS")]
		FaxImpressions = 27,
		[CwwEnumField("SDE_EMBEDDED_FAX_IMPRESSIONS")]
		EmbeddedFaxImpressions = 28,
		[CwwEnumField("SDE_INTERNET_FAX_IMPRESSIONS")]
		InternetFaxImpressions = 29, 
		[CwwEnumField("SDE_SERVER_FAX_IMPRESSIONS")]
		ServerFaxImpressions = 30,
		[CwwEnumField("SDE_FAX_IMAGES_RECEIVED")]
		FaxImagesReceived = 31,
		[CwwEnumField("SDE_EMBEDDED_FAX_IMAGES2")]
		EmbeddedFaxImagesReceived = 32,
		[CwwEnumField("SDE_INTERNET_FAX_IMAGES2")]
		InternetFaxImagesReceived = 33,
		[CwwEnumField("SDE_SERVER_FAX_IMAGES2")]
		ServerFaxImagesReceived = 34,
		[CwwEnumField("SDE_EMBEDDED_FAX_LARGE")]
		LargeAnalogFaxCount = 35,
		[CwwEnumField("SDE_EMBEDDED_FAX_2")]
		EmbeddedFax2SidedSheets = 36,
		[CwwEnumField("SDE_IMAGES_SENT")]
		ScanCount = 37,
		[CwwEnumField("SDE_EMBEDDED_FAX_IMAGES")]
		FaxSentCount = 38,
		[CwwEnumField("SDE_INTERNET_FAX_IMAGES")]
		ScanToIFaxCount = 39,
		[CwwEnumField("SDE_SERVER_FAX_IMAGES")]
		ScanToFaxCount = 40,
		[CwwEnumField("SDE_EMAIL_IMAGES_SENT")]
		ScanToEmailCount = 41,
		[CwwEnumField("SDE_NETWORK_SCANNING_IMAGES")]
		ScanToFileCount = 42,
		[CwwEnumField("SDE_SCANNED_IMAGES_STORED")]
		ScannedImagesStored = 43,
		[CwwEnumField("SDE_TALVITEC_METER")]
		FxMeter1 = 44,
		[CwwEnumField("SDE_TALVITEC_METER1")]
		FxMeter2 = 45,
		[CwwEnumField("SDE_TALVITEC_METER2")]
		FxMeter3=46,
		[CwwEnumField("SDE_TALVITEC_METER3")]
		FxMeter4=47,
		[CwwEnumField("SDE_BLACK_COLOR_LEVEL")]
		ThreeTieredBlackPlusColorLevel1Meter = 48,
		[CwwEnumField("SDE_COLOR_LEVEL_2")]
		ThreeTieredColorLevel2Meter = 49,
		[CwwEnumField("SDE_COLOR_LEVEL_3")]
		ThreeTieredColorLevel3Meter = 50,
		[CwwEnumField("SDE_LEVEL_1_IMPRESSIONS")]
		ThreeTieredLevel1Meter = 51,
		[CwwEnumField("SDE_LEVEL_2_IMPRESSIONS")]
		ThreeTieredLevel2Meter = 52,
		[CwwEnumField("SDE_LEVEL_3_IMPRESSIONS")]
		ThreeTieredLevel3Meter = 53,
		[CwwEnumField("SDE_BLACK_COPIED_21")]
		CopiesMonoDuplexCount =54,
		[CwwEnumField("SDE_COLOR_COPIED_21")]
		CopiesColorDuplexCount = 55,
		[CwwEnumField("SDE_BLACK_PRINTED_21")]
		PrintsMonoDuplexCount = 56,
		[CwwEnumField("SDE_COLOR_PRINTED_21")]
		PrintsColorDuplexCount = 57,
		[CwwEnumField("SDE_COLOR_FAX_IMPRESSIONS")]
		ColorFaxImpressions = 58,
		[CwwEnumField("SDE_BLACK_FAX_IMPRESSIONS")]
		BlackFaxImpressions = 59,
		[CwwEnumField("SDE_EXTRA_LONG_IMPRESSIONS")]
		ExtraLongImpressions = 60,
		[CwwEnumField("SDE_COLOR_EXTRA_LONG2")]
		ColorExtraLongImpressions = 61,
		[CwwEnumField("SDE_BLACK_EXTRA_LONG2")]
		BlackExtraLongImpressions = 62,
		[CwwEnumField("SDE_EXTRA_LONG_SHEETS")]
		ExtraLongSheets = 63,
		[CwwEnumField("SDE_BLACK_EXTRA_LONG")]
		BlackExtraLongSheets = 64,
		[CwwEnumField("SDE_COLOR_EXTRA_LONG")]
		ColorExtraLongSheets = 65,
		[CwwEnumField("SDE_BLACK_PRINTED_EXTRA")]
		BlackPrintedExtraLongSheets = 66,
		[CwwEnumField("SDE_COLOR_PRINTED_EXTRA")]
		ColorPrintedExtraLongSheets = 67,
		[CwwEnumField("SDE_3XA4_LONG_IMPRESSIONS")]
		T3xA4LongImpressions = 68,
		[CwwEnumField("SDE_BLACK_3XA4_LONG")]
		Black3xA4LongImpressions= 69,
		[CwwEnumField("SDE_COLOR_3XA4_LONG")]
		Color3xA4LongImpressions = 70,
		// the billing meter control's image-size meters: names from the web pages; numbers not among the files
		D_IMAGE_SMALL_IMPRESSIONS = 71,
		D_IMAGE_LARGE_IMPRESSIONS = 72,
		D_IMAGE_SMALL_SINGLE_SIDED_IMPRESSIONS = 73,
		D_IMAGE_LARGE_SINGLE_SIDED_IMPRESSIONS = 74,
		D_IMAGE_SMALL_DOUBLE_SIDED_IMPRESSIONS = 75,
		D_IMAGE_LARGE_DOUBLE_SIDED_IMPRESSIONS = 76
	}
	#endregion

	#region Policy Preset Enums
	/// <summary>
	/// Millimeters is stored as 0 and Inches follows as 1 by implicit numbering; inserting a member
	/// before Inches would shift its stored value.
	/// </summary>
	public enum UnitOfMeasure
	{
		Millimeters=0,
		Inches,
		// the image setting control's names (as UOM)
		MM = Millimeters,
		Inch = Inches
	}
	#endregion

	/// <summary>
	/// Unlike YesNoEnum1, No is minus one here and no member has the value zero. A default or
	/// zeroed field of this type therefore matches neither No nor Yes, so check that before casting
	/// stored values.
	/// </summary>
	public enum YesNoEnum2
	{
		[CwwEnumField("SDE_NO")]
		No = -1,
		[CwwEnumField("SDE_YES")]
		Yes = 1
	}

	/// <summary>
	/// Licensing takes the value 5 by implicit numbering after JobAccounting.
	/// </summary>
	public enum XDMConfigurationReportTypes
	{
		Discovery=0,
		Network=1,
		ObrefenServiceManager=2,
		UserManagement=3,
		JobAccounting=4,
		Licensing,
		// the report settings page's names (the services manager accounting report, the licence report)
		ObrefenStandardAccounting = ObrefenServiceManager, License = Licensing
	}

	#region MarkersSuppliesTypeEnum

	/// <summary>
	/// Values are supply type codes compared as numbers, so they are not contiguous and must not be
	/// renumbered.
	/// </summary>
	internal enum eMarkersSuppliesType
	{
		/// <summary>
		/// Toner and TonerCartridge count as the same supply, so code that classifies toner should
		/// accept both 3 and 21.
		/// </summary>
		Toner = 3,			// Same as 21					
		Ink = 5,			
		InkCartridge = 6,
		InkRibbon = 7,
		SolidWax = 12,
		RibbonWax = 13,
		TonerCartridge = 21,// Same as 03
	};
	#endregion MarkersSuppliesTypeEnum

	#region UncOffset
	/// <summary>
	/// Values step by tens with gaps, so new zones can be placed between existing ones in display
	/// order without renumbering the values already stored.
	/// </summary>
	public enum UncOffset
	{
		/// <summary>
		/// Both minus one and zero show the same "not set" text, so an unset offset can arrive as
		/// either value. Code testing for "not set" must accept both.
		/// </summary>
		[CwwEnumField("SDE_NOT_SET")]
		SDE_NOT_SET = -1,
		[CwwEnumField("SDE_NOT_SET")]
		SDE_NOT_SET2 = 0,
		[CwwEnumField("SDE_INTERNATIONAL_DATE_LINE")]
		SDE_INTERNATIONAL_DATE_LINE = 5,
		[CwwEnumField("SDE_MIDWAY_ISLAND_SAMOA")]
		SDE_MIDWAY_ISLAND_SAMOA = 10,
		[CwwEnumField("SDE_HAWAII")]
		SDE_HAWAII = 20,
		[CwwEnumField("SDE_ALASKA")]
		SDE_ALASKA = 30,
		[CwwEnumField("SDE_PACIFIC_TIME_US1")]
		SDE_PACIFIC_TIME_US1 = 40,
		[CwwEnumField("SDE_TIJUANA_BAJA_CALIFORNIA")]
		SDE_TIJUANA_BAJA_CALIFORNIA = 45,
		[CwwEnumField("SDE_MOUNTAIN_TIME_US")]
		SDE_MOUNTAIN_TIME_US = 50,
		[CwwEnumField("SDE_CHIHUAHUA_LA_PAZ2")]
		SDE_CHIHUAHUA_LA_PAZ2 = 60,
		[CwwEnumField("SDE_CHIHUAHUA_LA_PAZ1")]
		SDE_CHIHUAHUA_LA_PAZ1 = 66,
		[CwwEnumField("SDE_ARIZONA")]
		SDE_ARIZONA = 70,
		[CwwEnumField("SDE_SASKATCHEWAN")]
		SDE_SASKATCHEWAN = 80,
		[CwwEnumField("SDE_GUADALAJARA_MEXICO_CITY2")]
		SDE_GUADALAJARA_MEXICO_CITY2 = 90,
		[CwwEnumField("SDE_GUADALAJARA_MEXICO_CITY1")]
		SDE_GUADALAJARA_MEXICO_CITY1 = 95,
		[CwwEnumField("SDE_CENTRAL_TIME_US")]
		SDE_CENTRAL_TIME_US = 100,
		[CwwEnumField("SDE_CENTRAL_AMERICA")]
		SDE_CENTRAL_AMERICA = 110,
		[CwwEnumField("SDE_INDIANA_EAST")]
		SDE_INDIANA_EAST = 120,
		[CwwEnumField("SDE_EASTERN_TIME_US")]
		SDE_EASTERN_TIME_US = 130,
		[CwwEnumField("SDE_BOGOTA_LIMA_QUITO1")]
		SDE_BOGOTA_LIMA_QUITO1 = 140,
		[CwwEnumField("SDE_CARACAS")]
		SDE_CARACAS = 145,
		[CwwEnumField("SDE_SANTIAGO")]
		SDE_SANTIAGO = 150,
		[CwwEnumField("SDE_LA_PAZ")]
		SDE_LA_PAZ = 160,
		[CwwEnumField("SDE_MANAUS")]
		SDE_MANAUS = 165,
		[CwwEnumField("SDE_ATLANTIC_TIME_CANADA")]
		SDE_ATLANTIC_TIME_CANADA = 170,
		[CwwEnumField("SDE_NEWFOUNDLAND")]
		SDE_NEWFOUNDLAND = 180,
		[CwwEnumField("SDE_GREENLAND")]
		SDE_GREENLAND = 190,
		[CwwEnumField("SDE_MONTEVIDEO")]
		SDE_MONTEVIDEO = 195,
		[CwwEnumField("SDE_BUENOS_AIRES_GEORGETOWN")]
		SDE_BUENOS_AIRES_GEORGETOWN = 200,
		[CwwEnumField("SDE_BRASILIA")]
		SDE_BRASILIA = 210,
		[CwwEnumField("SDE_MIDATLANTIC")]
		SDE_MIDATLANTIC = 220,
		[CwwEnumField("SDE_CAPE_VERDE_IS")]
		SDE_CAPE_VERDE_IS = 230,
		[CwwEnumField("SDE_AZORES")]
		SDE_AZORES = 240,
		[CwwEnumField("SDE_CASABLANCA_MONROVIA_REYKJAVIK")]
		SDE_CASABLANCA_MONROVIA_REYKJAVIK = 250,
		[CwwEnumField("SDE_GREENWICH_MEAN_TIME")]
		SDE_GREENWICH_MEAN_TIME = 260,
		[CwwEnumField("SDE_AMSTERDAM_BERLIN_BERN")]
		SDE_AMSTERDAM_BERLIN_BERN = 270,
		[CwwEnumField("SDE_BELGRADE_BRATISLAVA_BUDAPEST")]
		SDE_BELGRADE_BRATISLAVA_BUDAPEST = 280,
		[CwwEnumField("SDE_BRUSSELS_COPENHAGEN_MADRID")]
		SDE_BRUSSELS_COPENHAGEN_MADRID = 290,
		[CwwEnumField("SDE_SARAJEVO_SKOPJE_WARSAW")]
		SDE_SARAJEVO_SKOPJE_WARSAW = 300,
		[CwwEnumField("SDE_WEST_CENTRAL_AFRICA")]
		SDE_WEST_CENTRAL_AFRICA = 310,
		[CwwEnumField("SDE_AMMAN")]
		SDE_AMMAN = 315,
		[CwwEnumField("SDE_ATHENS_BUCHAREST_ISTANBUL")]
		SDE_ATHENS_BUCHAREST_ISTANBUL = 320,
		[CwwEnumField("SDE_BEIRUT")]
		SDE_BEIRUT = 325,
		[CwwEnumField("SDE_BUCHAREST")]
		SDE_BUCHAREST = 330,
		[CwwEnumField("SDE_CAIRO")]
		SDE_CAIRO = 340,
		[CwwEnumField("SDE_HARARE_PRETORIA")]
		SDE_HARARE_PRETORIA = 350,
		[CwwEnumField("SDE_HELSINKI_KYIV_RIGA")]
		SDE_HELSINKI_KYIV_RIGA = 360,
		[CwwEnumField("SDE_JERUSALEM")]
		SDE_JERUSALEM = 370,
		[CwwEnumField("SDE_WINDHOEK")]
		SDE_WINDHOEK = 373,
		[CwwEnumField("SDE_MINSK")]
		SDE_MINSK = 375,
		[CwwEnumField("SDE_BAGHDAD")]
		SDE_BAGHDAD = 380,
		[CwwEnumField("SDE_KUWAIT_RIYADH")]
		SDE_KUWAIT_RIYADH = 390,
		[CwwEnumField("SDE_MOSCOW_ST_PETERSBURG")]
		SDE_MOSCOW_ST_PETERSBURG = 400,
		[CwwEnumField("SDE_NAIROBI")]
		SDE_NAIROBI = 410,
		[CwwEnumField("SDE_TBILISI")]
		SDE_TBILISI = 415,
		[CwwEnumField("SDE_TEHRAN")]
		SDE_TEHRAN = 420,
		[CwwEnumField("SDE_ABU_DHABI_MUSCAT")]
		SDE_ABU_DHABI_MUSCAT = 430,
		[CwwEnumField("SDE_BAKU")]
		SDE_BAKU = 440,
		[CwwEnumField("SDE_YEREVAN")]
		SDE_YEREVAN = 445,
		[CwwEnumField("SDE_KABUL")]
		SDE_KABUL = 450,
		[CwwEnumField("SDE_EKATERINBURG")]
		SDE_EKATERINBURG = 460,
		[CwwEnumField("SDE_ISLAMABAD_KARACHI_TASHKENT")]
		SDE_ISLAMABAD_KARACHI_TASHKENT = 470,
		[CwwEnumField("SDE_CHENNAI_KOLKATA_MUMBAI")]
		SDE_CHENNAI_KOLKATA_MUMBAI = 480,
		/// <summary>
		/// This value is out of ascending order with the members around it. Anything that relies on
		/// the declaration order differs from anything that sorts by value.
		/// </summary>
		[CwwEnumField("SDE_SRI_JAYAWARDENEPURA")]
		SDE_SRI_JAYAWARDENEPURA = 520,
		[CwwEnumField("SDE_KATHMANDU")]
		SDE_KATHMANDU = 490,
		[CwwEnumField("SDE_ALMATY_NOVOSIBIRSK")]
		SDE_ALMATY_NOVOSIBIRSK = 500,
		[CwwEnumField("SDE_ASTANA_DHAKA")]
		SDE_ASTANA_DHAKA = 510,
		[CwwEnumField("SDE_YANGON_RANGOON")]
		SDE_YANGON_RANGOON = 530,
		[CwwEnumField("SDE_BANGKOK_HANOI_JAKARTA")]
		SDE_BANGKOK_HANOI_JAKARTA = 540,
		[CwwEnumField("SDE_KRASNOYARSK")]
		SDE_KRASNOYARSK = 550,
		[CwwEnumField("SDE_BEIJING_CHONGQING_HONG")]
		SDE_BEIJING_CHONGQING_HONG = 560,
		[CwwEnumField("SDE_IRKUTSK_ULAAN_BATAAR")]
		SDE_IRKUTSK_ULAAN_BATAAR = 570,
		[CwwEnumField("SDE_KUALA_LUMPUR_SINGAPORE")]
		SDE_KUALA_LUMPUR_SINGAPORE = 580,
		[CwwEnumField("SDE_PERTH")]
		SDE_PERTH = 590,
		[CwwEnumField("SDE_TAIPEI")]
		SDE_TAIPEI = 600,
		[CwwEnumField("SDE_OSAKA_SAPPORO_TOKYO")]
		SDE_OSAKA_SAPPORO_TOKYO = 610,
		[CwwEnumField("SDE_SEOUL")]
		SDE_SEOUL = 620,
		[CwwEnumField("SDE_YAKUTSK")]
		SDE_YAKUTSK = 630,
		[CwwEnumField("SDE_ADELAIDE")]
		SDE_ADELAIDE = 640,
		[CwwEnumField("SDE_DARWIN")]
		SDE_DARWIN = 650,
		[CwwEnumField("SDE_BRISBANE")]
		SDE_BRISBANE = 660,
		[CwwEnumField("SDE_CANBERRA_MELBOURNE_SYDNEY")]
		SDE_CANBERRA_MELBOURNE_SYDNEY = 670,
		[CwwEnumField("SDE_GUAM_PORT_MORESBY")]
		SDE_GUAM_PORT_MORESBY = 680,
		[CwwEnumField("SDE_HOBART")]
		SDE_HOBART = 690,
		[CwwEnumField("SDE_VLADIVOSTOK")]
		SDE_VLADIVOSTOK = 700,
		[CwwEnumField("SDE_MAGADAN_SOLOMON_IS")]
		SDE_MAGADAN_SOLOMON_IS = 710,
		[CwwEnumField("SDE_AUCKLAND_WELLINGTON")]
		SDE_AUCKLAND_WELLINGTON = 720,
		[CwwEnumField("SDE_FIJI_KAMCHATKA_MARSHALL")]
		SDE_FIJI_KAMCHATKA_MARSHALL = 730,
		[CwwEnumField("SDE_NUKUALOFA")]
		SDE_NUKUALOFA = 740
	}
	#endregion UncOffset
	/// <summary>
	/// No is zero here, so a default or uninitialised field reads as No. This differs from
	/// YesNoEnum2, so the two types must not be swapped by casting.
	/// </summary>
	public enum YesNoEnum1
	{
		[CwwEnumField("SDE_NO")]
		No = 0,
		[CwwEnumField("SDE_YES")]
		Yes = 1
	}
	
	#region XDA States (previously XDA State Management Service)
	/// <summary>
	/// Marked serializable, so the numeric values are part of any persisted or transmitted form and
	/// must stay fixed.
	/// </summary>
	[Serializable]
	public enum XDAStates
	{
		/// <summary>
		/// Numbering starts at 1, so zero, the default value, is not a defined state and shows that
		/// no state has been set.
		/// </summary>
		Active = 1,
		CommunicationFailed = 2,
		/// <summary>
		/// The Terminated states 6 to 8 match the failure causes 3 to 5 in the same order: comm
		/// failure, account disabled and registration rejection.
		/// </summary>
		DisabledByCommFailure = 3,
		XSMAccountDisabled = 4,
		RegistrationRejection = 5,
		TerminatedByCommFailure = 6,
		TerminatedByAccountDisabled = 7,
		TerminatedByRegistrationRejected = 8
	}
	#endregion
	
	#region ValidationServerUserNames
	/// <summary>
	/// Values start at 1, so zero is not a defined naming form.
	/// </summary>
	public enum ValidationServerUsernameTypes
	{
		[CwwEnumField("SDE_HOSTHOSTNAME")]
		HostHostName=1,

		[CwwEnumField("SDE_HOSTHOSTNAMEDOMAINNAME")]
		HostHostNameDomainName=2,

		[CwwEnumField("SDE_HOSTHOSTNAMELOCAL")]
		HostHostNameLocal=3
	}
	#endregion
	#region XPA Status (previously XPA Status Management Service
	/// <summary>
	/// Values after InActive are implicit: Active is 1, ErrorPortBusy is 2 and ErrorXPANotRunning
	/// is 3. Reordering the members changes their stored values.
	/// </summary>
	public enum XPAStatus
	{
		InActive = 0,
		Active,
		ErrorPortBusy,
		ErrorXPANotRunning
	}
	#endregion

	/// <summary>
	/// The lowercase member names may be used as text through ToString or Enum.Parse, so renaming
	/// them can change how stored text maps back to values.
	/// </summary>
	public enum ObrefenPrintAgentName{
		jta = 0,
		xpa = 1
	}
}
