using System;
using System.Collections;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// CodePageMap : Maps NV Character sets to Code Pages
	/// Range for character sets is 0 - 2259
	/// </summary>
	[Serializable]
	public sealed class CodePageMap : Hashtable
	{
		/// <summary>
		/// The shared fallback code page. Most character sets map to it.
		/// </summary>
		public const int ENGLISH_CODE_PAGE = 1252;
		
		/// <summary>
		/// Built once when the class is first used. The constructor is public, so further instances
		/// can still be created, each filled with the same table.
		/// </summary>
		private static readonly CodePageMap _instance = new CodePageMap();
		
		public static CodePageMap Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Populate the map of character set ids to code pages.
		/// </summary>
		public CodePageMap()
		{
			// Adding a key twice throws ArgumentException from Hashtable.Add, and this happens
			// inside the type's static initialization.
			Add(3,ENGLISH_CODE_PAGE);
			Add(4,ENGLISH_CODE_PAGE);
			Add(5,28592);
			Add(6,28593);
			Add(7,28594);
			Add(8,28595);
			Add(9,28596);
			Add(10,1253);
			Add(11,28598);
			Add(12,1254);
			Add(13,ENGLISH_CODE_PAGE);
			Add(14,ENGLISH_CODE_PAGE);
			Add(15,ENGLISH_CODE_PAGE);
			Add(16,ENGLISH_CODE_PAGE);
			Add(17,932);
			Add(18,51932);
			Add(19,ENGLISH_CODE_PAGE);
			Add(20,ENGLISH_CODE_PAGE);
			Add(21,ENGLISH_CODE_PAGE);
			Add(22,ENGLISH_CODE_PAGE);
			Add(23,ENGLISH_CODE_PAGE);
			Add(24,20106);
			Add(25,20108);
			Add(26,ENGLISH_CODE_PAGE);
			Add(27,ENGLISH_CODE_PAGE);
			Add(28,ENGLISH_CODE_PAGE);
			Add(29,ENGLISH_CODE_PAGE);
			Add(30,20105);
			Add(31,ENGLISH_CODE_PAGE);
			Add(32,ENGLISH_CODE_PAGE);
			Add(33,ENGLISH_CODE_PAGE);
			Add(34,ENGLISH_CODE_PAGE);
			Add(35,20107);
			Add(36,949);
			Add(37,50225);
			Add(38,51949);
			Add(39,50220);
			Add(40,ENGLISH_CODE_PAGE);
			Add(41,ENGLISH_CODE_PAGE);
			Add(42,ENGLISH_CODE_PAGE);
			Add(43,ENGLISH_CODE_PAGE);
			Add(44,ENGLISH_CODE_PAGE);
			Add(45,ENGLISH_CODE_PAGE);
			Add(47,ENGLISH_CODE_PAGE);
			Add(48,ENGLISH_CODE_PAGE);
			Add(49,ENGLISH_CODE_PAGE);
			Add(50,ENGLISH_CODE_PAGE);
			Add(51,ENGLISH_CODE_PAGE);
			Add(52,ENGLISH_CODE_PAGE);
			Add(53,ENGLISH_CODE_PAGE);
			Add(54,ENGLISH_CODE_PAGE);
			Add(55,ENGLISH_CODE_PAGE);
			Add(56,ENGLISH_CODE_PAGE);
			Add(57,936);
			Add(58,ENGLISH_CODE_PAGE);
			Add(59,ENGLISH_CODE_PAGE);
			Add(60,ENGLISH_CODE_PAGE);
			Add(61,ENGLISH_CODE_PAGE);
			Add(62,ENGLISH_CODE_PAGE);
			Add(63,ENGLISH_CODE_PAGE);
			Add(64,ENGLISH_CODE_PAGE);
			Add(65,ENGLISH_CODE_PAGE);
			Add(66,ENGLISH_CODE_PAGE);
			Add(67,ENGLISH_CODE_PAGE);
			Add(68,ENGLISH_CODE_PAGE);
			Add(69,ENGLISH_CODE_PAGE);
			Add(70,ENGLISH_CODE_PAGE);
			Add(71,ENGLISH_CODE_PAGE);
			Add(72,ENGLISH_CODE_PAGE);
			Add(73,ENGLISH_CODE_PAGE);
			Add(74,ENGLISH_CODE_PAGE);
			Add(75,ENGLISH_CODE_PAGE);
			Add(76,ENGLISH_CODE_PAGE);
			Add(77,ENGLISH_CODE_PAGE);
			Add(78,ENGLISH_CODE_PAGE);
			Add(79,ENGLISH_CODE_PAGE);
			Add(80,ENGLISH_CODE_PAGE);
			Add(81,ENGLISH_CODE_PAGE);
			Add(82,ENGLISH_CODE_PAGE);
			Add(83,ENGLISH_CODE_PAGE);
			Add(84,ENGLISH_CODE_PAGE);
			Add(85,38598);
			Add(86,ENGLISH_CODE_PAGE);
			Add(87,ENGLISH_CODE_PAGE);
			Add(88,ENGLISH_CODE_PAGE);
			Add(89,ENGLISH_CODE_PAGE);
			Add(90,ENGLISH_CODE_PAGE);
			Add(91,ENGLISH_CODE_PAGE);
			Add(92,ENGLISH_CODE_PAGE);
			Add(93,ENGLISH_CODE_PAGE);
			Add(94,ENGLISH_CODE_PAGE);
			Add(95,ENGLISH_CODE_PAGE);
			Add(96,ENGLISH_CODE_PAGE);
			Add(97,ENGLISH_CODE_PAGE);
			Add(98,ENGLISH_CODE_PAGE);
			Add(99,ENGLISH_CODE_PAGE);
			Add(100,ENGLISH_CODE_PAGE);
			Add(101,ENGLISH_CODE_PAGE);
			Add(102,ENGLISH_CODE_PAGE);
			Add(103,65000);
			Add(104,ENGLISH_CODE_PAGE);
			Add(105,ENGLISH_CODE_PAGE);
			Add(106,65001);
			Add(109,28603);
			Add(110,ENGLISH_CODE_PAGE);
			Add(111,28605);
			Add(112,ENGLISH_CODE_PAGE);
			Add(113,936);
			Add(114,54936);
			Add(115,ENGLISH_CODE_PAGE);
			Add(116,ENGLISH_CODE_PAGE);
			Add(117,ENGLISH_CODE_PAGE);
			Add(1000,1200);
			Add(1001,ENGLISH_CODE_PAGE);
			Add(1002,ENGLISH_CODE_PAGE);
			Add(1003,ENGLISH_CODE_PAGE);
			Add(1005,ENGLISH_CODE_PAGE);
			Add(1006,ENGLISH_CODE_PAGE);
			Add(1007,ENGLISH_CODE_PAGE);
			Add(1008,ENGLISH_CODE_PAGE);
			Add(1009,ENGLISH_CODE_PAGE);
			Add(1010,ENGLISH_CODE_PAGE);
			// This is the only negative value in the map. A caller that passes values straight to
			// Encoding.GetEncoding must deal with it before doing so.
			Add(1011,-2);
			Add(1012,65000);
			Add(1013,1201);
			Add(1014,1200);
			Add(1015,1200);
			Add(1016,ENGLISH_CODE_PAGE);
			Add(1017,ENGLISH_CODE_PAGE);
			Add(1018,ENGLISH_CODE_PAGE);
			Add(1019,ENGLISH_CODE_PAGE);
			Add(1020,ENGLISH_CODE_PAGE);
			Add(2000,ENGLISH_CODE_PAGE);
			Add(2001,ENGLISH_CODE_PAGE);
			Add(2002,ENGLISH_CODE_PAGE);
			Add(2003,ENGLISH_CODE_PAGE);
			Add(2004,ENGLISH_CODE_PAGE);
			Add(2005,ENGLISH_CODE_PAGE);
			Add(2006,ENGLISH_CODE_PAGE);
			Add(2007,ENGLISH_CODE_PAGE);
			Add(2008,ENGLISH_CODE_PAGE);
			Add(2009,850);
			Add(2010,852);
			Add(2011,437);
			Add(2012,ENGLISH_CODE_PAGE);
			Add(2013,862);
			Add(2014,ENGLISH_CODE_PAGE);
			Add(2015,ENGLISH_CODE_PAGE);
			Add(2016,20838);
			Add(2017,ENGLISH_CODE_PAGE);
			Add(2018,ENGLISH_CODE_PAGE);
			Add(2019,ENGLISH_CODE_PAGE);
			Add(2020,ENGLISH_CODE_PAGE);
			Add(2021,ENGLISH_CODE_PAGE);
			Add(2022,ENGLISH_CODE_PAGE);
			Add(2023,ENGLISH_CODE_PAGE);
			Add(2024,932);
			Add(2025,936);
			Add(2026,950);
			Add(2027,10000);
			Add(2028,37);
			Add(2029,ENGLISH_CODE_PAGE);
			Add(2030,20273);
			Add(2031,ENGLISH_CODE_PAGE);
			Add(2032,ENGLISH_CODE_PAGE);
			Add(2033,20277);
			Add(2034,20278);
			Add(2035,20280);
			Add(2036,ENGLISH_CODE_PAGE);
			Add(2037,20284);
			Add(2038,20285);
			Add(2039,20290);
			Add(2040,20297);
			Add(2041,20420);
			Add(2042,20423);
			Add(2043,20424);
			Add(2044,500);
			Add(2045,ENGLISH_CODE_PAGE);
			Add(2046,855);
			Add(2047,857);
			Add(2048,860);
			Add(2049,861);
			Add(2050,863);
			Add(2051,864);
			Add(2052,865);
			Add(2053,ENGLISH_CODE_PAGE);
			Add(2054,869);
			Add(2055,870);
			Add(2056,20871);
			Add(2057,20880);
			Add(2058,ENGLISH_CODE_PAGE);
			Add(2059,ENGLISH_CODE_PAGE);
			Add(2060,ENGLISH_CODE_PAGE);
			Add(2061,20905);
			Add(2062,ENGLISH_CODE_PAGE);
			Add(2063,1026);
			Add(2064,ENGLISH_CODE_PAGE);
			Add(2065,ENGLISH_CODE_PAGE);
			Add(2066,ENGLISH_CODE_PAGE);
			Add(2067,ENGLISH_CODE_PAGE);
			Add(2068,ENGLISH_CODE_PAGE);
			Add(2069,ENGLISH_CODE_PAGE);
			Add(2070,ENGLISH_CODE_PAGE);
			Add(2071,ENGLISH_CODE_PAGE);
			Add(2072,ENGLISH_CODE_PAGE);
			Add(2073,ENGLISH_CODE_PAGE);
			Add(2074,ENGLISH_CODE_PAGE);
			Add(2075,ENGLISH_CODE_PAGE);
			Add(2076,ENGLISH_CODE_PAGE);
			Add(2077,ENGLISH_CODE_PAGE);
			Add(2078,ENGLISH_CODE_PAGE);
			Add(2079,ENGLISH_CODE_PAGE);
			Add(2080,ENGLISH_CODE_PAGE);
			Add(2081,ENGLISH_CODE_PAGE);
			Add(2082,ENGLISH_CODE_PAGE);
			Add(2083,ENGLISH_CODE_PAGE);
			Add(2084,20866);
			Add(2085,52936);
			Add(2086,866);
			Add(2087,775);
			Add(2088,21866);
			Add(2089,858);
			Add(2090,20924);
			Add(2091,1140);
			Add(2092,1141);
			Add(2093,1142);
			Add(2094,1143);
			Add(2095,1144);
			Add(2096,1145);
			Add(2097,1146);
			Add(2098,1147);
			Add(2099,1148);
			Add(2100,1149);
			Add(2101,950);
			Add(2102,ENGLISH_CODE_PAGE);
			Add(2103,ENGLISH_CODE_PAGE);
			Add(2104,ENGLISH_CODE_PAGE);
			Add(2105,ENGLISH_CODE_PAGE);
			Add(2250,1250);
			Add(2251,1251);
			Add(2252,ENGLISH_CODE_PAGE);
			Add(2253,1253);
			Add(2254,1254);
			Add(2255,1255);
			Add(2256,1256);
			Add(2257,1257);
			Add(2258,1258);
			Add(2259,874);
		}
	}
}
