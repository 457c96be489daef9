using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Holds an extended supplies status mask; the static members build it from marker supply
	/// readings, device status bits and triggered alerts.
	/// </summary>
	public class ExtendedStatusMasks
	{
		public ExtendedSuppliesStatus SuppliesMask
		{
			get { return m_supplies; }
			set
			{
				m_supplies = value;
			}
		}

		public long SuppliesMaskAsInt64
		{
			get { return (long)m_supplies; }
			set
			{
				m_supplies = (ExtendedSuppliesStatus)value;
			}
		}

		/// <summary>
		/// Collects every enum flag whose CwwEnumFieldAttribute has CWWPro set, by walking single
		/// bits from CyanTonerOut upward.
		/// </summary>
		private static ExtendedSuppliesStatus getProBits()
		{
			ExtendedSuppliesStatus result = (ExtendedSuppliesStatus)0;
			ExtendedSuppliesStatus value = ExtendedSuppliesStatus.CyanTonerOut;
			// only 0-64th bit mask values allowed
			while ((ulong)value > 0 && (ulong)value <= 0x4000000000000000UL)
			{
				Type type = typeof(ExtendedSuppliesStatus);
				// Get the "name" of this value
				FieldInfo finfo = type.GetField(value.ToString());
				if (finfo != null)
				{
					CwwEnumFieldAttribute[] attr = (CwwEnumFieldAttribute[])finfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);
					// Check if attribute exists - changed to compare to 0
					if (attr.Length > 0)
					{
						CwwEnumFieldAttribute newAttribute = attr[0];
						if (newAttribute.CWWPro)
						{
							result |= value;
						}
					}
					// The shift sits inside the null check, so a bit value with no named enum
					// field stops the walk from advancing.
					value = (ExtendedSuppliesStatus)((ulong)value << 1);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the names of the set flags that carry a CwwEnumFieldAttribute, each followed by
		/// a comma, so a non-empty result always ends in ",". An empty mask gives an empty string.
		/// </summary>
		public static string getSuppliesStatusNamesFromMask(ExtendedSuppliesStatus status)
		{
			StringBuilder sb = new StringBuilder();

			ExtendedSuppliesStatus value = ExtendedSuppliesStatus.CyanTonerOut;
			// only 0-64th bit mask values allowed
			while ((ulong)value > 0 && (ulong)value <= 0x4000000000000000UL)
			{
				Type type = typeof(ExtendedSuppliesStatus);
				// Get the "name" of this value
				FieldInfo finfo = type.GetField(value.ToString());
				if (finfo != null)
				{
					CwwEnumFieldAttribute[] attr = (CwwEnumFieldAttribute[])finfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute), false);
					// Check if attribute exists - changed to compare to 0
					if (attr.Length > 0)
					{
						CwwEnumFieldAttribute newAttribute = attr[0];
						if ((status & value) != 0)
						{
							sb.Append(value.ToString());
							sb.Append(",");
						}
					}
				}
				// Shifting past 0x4000000000000000 produces 0x8000000000000000, which fails the
				// loop test, so the top bit is never named.
				value = (ExtendedSuppliesStatus)((ulong)value << 1);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Parses a comma-separated list of enum names, ignoring case, and ORs them together.
		/// Unknown names are logged and skipped, so bad input yields a partial or zero mask rather
		/// than an exception. A null string throws from Split.
		/// </summary>
		public static ExtendedSuppliesStatus getExtendedSuppliesMaskFromUIStrings(string alertItems)
		{
			string[] items = alertItems.Split(',');

			ExtendedSuppliesStatus result = (ExtendedSuppliesStatus)0;
			for (int x = 0; x < items.Length; x++)
			{
				try
				{
					result |= (ExtendedSuppliesStatus)Enum.Parse(typeof(ExtendedSuppliesStatus), items[x], true);
				}
				catch (ArgumentException ex)
				{
					ErrorLog.getInstance().logInfo(ex.Message);
				}
				catch (OverflowException ex)
				{
					ErrorLog.getInstance().logInfo(ex.Message);
				}
			}

			return result;
		}

        /// <summary>
        /// Combines the supply-level bits (below bit 28) with the triggered-alert bits moved up
        /// into bit 28 and above.
        /// </summary>
        public static ExtendedSuppliesStatus getExtendedStatusMask(int printerID, MarkerSuppliesTable supplies, PrinterStatusIDType basics, out bool invalidZeroLevel)
        {
            var devAlert = new DeviceAlertsDB(Common.getDSN());
            var dev = new Device();
            // manType is a shared static that getLevel reads, so this call sets it for every
            // thread; the lock only serializes the write.
            lock (manTypelock)
            {
                manType = dev.getManufactureType(printerID);
            }

            long triggeredAlert = devAlert.GetTriggeredAlertSuppliesStatusBits(printerID);
            long mask = 0;
            invalidZeroLevel = false;
			
            // With no marker entries only the alert bits are returned and invalidZeroLevel stays
            // false.
            if (supplies.MarkerEntries != null)
            {
                mask = (long)getSuppliesStatusMask(supplies, basics, out invalidZeroLevel);
            }
            // Alert bits are shifted by 28 to land in ALERTGENERATEDBITSMASK; any alert bit at 36
            // or above is lost off the top of the long.
            var resultVal = mask | (triggeredAlert << 28);
            return (ExtendedSuppliesStatus)resultVal;
        }

		/// <summary>
		/// Keeps all alert bits and, for each color, only its most severe supply bit: the Out bit
		/// if set, otherwise the first set bit among Low, 10%, 20% ... 50% (shifts 4 to 24).
		/// </summary>
		public static ExtendedSuppliesStatus LeaveLowestColorBitsOnly(ExtendedSuppliesStatus original)
		{
			ExtendedSuppliesStatus result = ( original & ALERTGENERATEDBITSMASK );
			for (eCMYK color = eCMYK.Cyan; color <= eCMYK.Black; color++)
			{
				if (((ulong)original & colorBitMasks[(int)color]) != 0)
				{
					result = (ExtendedSuppliesStatus)((ulong)result | colorBitMasks[(int)color]);
				}
				else
				{
					for (int i = 4; i <= 24; i += 4)
					{
						if (((ulong)original & (colorBitMasks[(int)color] << i)) != 0)
						{
							result = (ExtendedSuppliesStatus)((ulong)result | (colorBitMasks[(int)color] << i));
							break;
						}
					}
				}
			}
			return result;
		}
        #region Private members
        private ExtendedSuppliesStatus m_supplies = (ExtendedSuppliesStatus)0;
        public static ManfType manType;
        /// <summary>
        /// Indexed by eCMYK; index 0 is the unknown colorant and maps to no bit. Cyan=1, Magenta=2,
        /// Yellow=4, Black=8 within each 4-bit group.
        /// </summary>
        private static ulong[] colorBitMasks = { 0, 1, 2, 4, 8 };
        private static string[] colorStrings = { "Unknown", "Cyan", "Magenta", "Yellow", "Black" };
		#endregion

		#region Public static fields
		// Mask where all the Out bits are set.
		private static ExtendedSuppliesStatus ALLOUTBITS = ExtendedSuppliesStatus.CyanTonerOut |
			ExtendedSuppliesStatus.MagentaTonerOut | ExtendedSuppliesStatus.YellowTonerOut | ExtendedSuppliesStatus.BlackTonerOut;
		// Mask where all the Low bits are set.
		private static ExtendedSuppliesStatus ALLLOWBITS = ExtendedSuppliesStatus.CyanTonerLow |
			ExtendedSuppliesStatus.MagentaTonerLow | ExtendedSuppliesStatus.YellowTonerLow | ExtendedSuppliesStatus.BlackTonerLow;

		// Mask of the alert generated bits, bit 28 and above.
		public static ExtendedSuppliesStatus ALERTGENERATEDBITSMASK			= (ExtendedSuppliesStatus)0xFFFFFFFFF0000000UL;

		public static ExtendedSuppliesStatus MARKERSUPPLIESBITSMASK = ExtendedSuppliesStatus.CyanTonerOut |
			ExtendedSuppliesStatus.MagentaTonerOut |
			ExtendedSuppliesStatus.YellowTonerOut |
			ExtendedSuppliesStatus.BlackTonerOut |
			ExtendedSuppliesStatus.CyanTonerLow |
			ExtendedSuppliesStatus.MagentaTonerLow |
			ExtendedSuppliesStatus.YellowTonerLow |
			ExtendedSuppliesStatus.BlackTonerLow |
			ExtendedSuppliesStatus.CyanToner10Perc |
			ExtendedSuppliesStatus.MagentaToner10Perc |
			ExtendedSuppliesStatus.YellowToner10Perc |
			ExtendedSuppliesStatus.BlackToner10Perc |
			ExtendedSuppliesStatus.CyanToner20Perc |
			ExtendedSuppliesStatus.MagentaToner20Perc |
			ExtendedSuppliesStatus.YellowToner20Perc |
			ExtendedSuppliesStatus.BlackToner20Perc |
			ExtendedSuppliesStatus.CyanToner30Perc |
			ExtendedSuppliesStatus.MagentaToner30Perc |
			ExtendedSuppliesStatus.YellowToner30Perc |
			ExtendedSuppliesStatus.BlackToner30Perc |
			ExtendedSuppliesStatus.CyanToner40Perc |
			ExtendedSuppliesStatus.MagentaToner40Perc |
			ExtendedSuppliesStatus.YellowToner40Perc |
			ExtendedSuppliesStatus.BlackToner40Perc |
			ExtendedSuppliesStatus.CyanToner50Perc |
			ExtendedSuppliesStatus.MagentaToner50Perc |
			ExtendedSuppliesStatus.YellowToner50Perc |
			ExtendedSuppliesStatus.BlackToner50Perc;

		public static ExtendedSuppliesStatus PROMASK = getProBits();
		/// <summary>
		/// Bitwise complement of PROMASK, so it also includes the alert bits and any bits that have
		/// no enum name.
		/// </summary>
		public static ExtendedSuppliesStatus NOTPROMASK = (ExtendedSuppliesStatus)~(ulong)getProBits();

		#endregion Public static fields

		#region Private static methods

        /// <summary>
        /// This method used to generate the Toner out/low and waste out/low bit masks based on
        /// current suppliesLevel bit values.  Now we just need this to forward to the 
        /// pure supply based method for use in both the getStatus and the polling event. 
        /// </summary>
        /// <param name="supplies"></param>
        /// <param name="basics"></param>
        /// <returns></returns>
        private static ExtendedSuppliesStatus getSuppliesStatusMask(MarkerSuppliesTable supplies, PrinterStatusIDType basics, out bool invalidZeroLevel)
        {
            // Builds the per-color Out, Low and 10% to 50% bits from the supply table, then
            // corrects them against the device NoToner and TonerLow flags.
            invalidZeroLevel = false;
            // mask by color to ensure no more than 1 toner or waste bin per color
            long mask = 0;
            ulong resultMask = 0;

            // Assume all suppliesMax and levels are zeros, a bitmask for each color.
            long[] suppliesMaxs = new long[5] { 0, 0, 0, 0, 0 };
            // Assume all suppliesLevels are zeros, a bitmask for each color.
            long[] suppliesLevels = new long[5] { 0, 0, 0, 0, 0 };
            // Assume all suppliesTypes are invalid (zeros), a bitmask for each color.
			int[] suppliesTypes = new int[5] { 0, 0, 0, 0, 0 };

            foreach (MarkerSuppliesEntry suppliesEntry in supplies.MarkerEntries)
            {
     			// Only colorant-bearing consumables count; waste bins and other supply types never
     			// reach the color arrays.
     			if (suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.toner ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.ink ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.inkCartridge ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.inkRibbon ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.solidWax ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.ribbonWax ||
					suppliesEntry.prtMarkerSuppliesType == (int)MarkerSuppliesTypes.tonerCartridge)
                {
                    eCMYK suppliesColorant = suppliesEntry.NormalizedColorantIndex; 
					if (suppliesColorant == 0)
					{
						// An entry whose colorant cannot be determined, even from its description,
						// makes the whole method return an empty mask.
						if ((suppliesColorant = FixupColorantForBrokenDevices(suppliesEntry)) == 0)
						{
							return 0;
						}
					}
                    // Only want to permit one bit set per color. These are in toner/waste/other order, so the first one wins.
					if (((1 << (int)suppliesColorant) & mask) > 0 && 
							suppliesTypes[(int)suppliesColorant] != suppliesEntry.prtMarkerSuppliesType)
					{
						continue;
					}

                    mask |= (1 << (int)suppliesColorant);

					suppliesMaxs[(int)suppliesColorant] += suppliesEntry.prtMarkersSuppliesMaxCapacity;
					suppliesLevels[(int)suppliesColorant] += suppliesEntry.prtMarkersSuppliesLevel;
					suppliesTypes[(int)suppliesColorant] = suppliesEntry.prtMarkerSuppliesType;
                }
            }
            // Move over the mask bits that match.
            if (mask != 0)
            {
				// We have real supply entries, calculate a status.
                eCMYK startColor = eCMYK.Black;

                // Negative (unknown) levels are left out of this sum, so a device reporting only
                // unknown levels gives a total of 0.
                long totalSupplyLevel = 0;      // Remove dependence on dummy black bits.
				// Check only black unless any other supply is real
				if ((mask & ~(1L<<(int)eCMYK.Black)) != 0)
				{
					startColor = eCMYK.Cyan;
				}
                for (eCMYK testColor = startColor; testColor <= eCMYK.Black; testColor++)
                {
                    if (suppliesLevels[(int)testColor] >= 0)
                    {
                        totalSupplyLevel += suppliesLevels[(int)testColor];
                    }

                    // So now check for nearing end or out of supply
                    long supplyLevel = getLevel(suppliesMaxs[(int)testColor], suppliesLevels[(int)testColor], basics);

                    // Thresholds are cumulative: a level of 8 percent sets the 10 through 50 bits
                    // but not Low (5) or Out (1).
                    if (supplyLevel <= 1) resultMask |= colorBitMasks[(int)testColor];              // Actually 0.
                    if (supplyLevel <= 5) resultMask |= colorBitMasks[(int)testColor] << 4;
                    if (supplyLevel <= 10) resultMask |= colorBitMasks[(int)testColor] << 8;
                    if (supplyLevel <= 20) resultMask |= colorBitMasks[(int)testColor] << 12;
                    if (supplyLevel <= 30) resultMask |= colorBitMasks[(int)testColor] << 16;
                    if (supplyLevel <= 40) resultMask |= colorBitMasks[(int)testColor] << 20;
                    if (supplyLevel <= 50) resultMask |= colorBitMasks[(int)testColor] << 24;
                }
                // Turn off the components toner out/low bits if device status says all the toners are present
                // This is a spec-change to fix the disparate displays on check my toners vs. more info.
				// The xmc status does something like this
                if ((basics & PrinterStatusIDType.NoToner) == 0 &&
                        (basics & PrinterStatusIDType.TonerLow) == 0 && totalSupplyLevel == 0)
                {
					// Don't report toner is missing on printers that won't let us know.
                    resultMask &= ~(ulong)MARKERSUPPLIESBITSMASK;
					invalidZeroLevel = true;
                }
                // Out bits are kept only when the device itself reports NoToner; if it does and no
                // color reached Out, the lowest color is forced Out.
                if ((basics & PrinterStatusIDType.NoToner) == 0)
                {
                    if ((resultMask & ( ulong )ALLOUTBITS) != 0)
                    {
                        resultMask &= ~(ulong)ALLOUTBITS;
                    }
                }
                else
                {
                    if ((resultMask & (ulong)ALLOUTBITS) == 0)
                    {
                        // If device reports empty, make sure some color is reported out of toner.
                        // The CWW PM tool (amongst others) needs this to detect a toner empty alert.
						resultMask |= colorBitMasks[lowestColor(suppliesLevels, suppliesMaxs, basics)];
                    }
                }
                // Low bits follow the same rule against the TonerLow flag, forcing the lowest
                // color Low when needed.
                if ((basics & PrinterStatusIDType.TonerLow) == 0)
                {
                    if ((resultMask & (ulong)ALLLOWBITS) != 0)
                    {
                        resultMask &= ~(ulong)ALLLOWBITS;
                    }
                }
                else
                {
                    if ((resultMask & (ulong)ALLLOWBITS) == 0)
                    {
                        // If device reports toner low, make sure some color is reported low on toner
                        // The CWW PM tool (amongst others) needs this to detect a toner low alert.
						resultMask |= colorBitMasks[lowestColor(suppliesLevels, suppliesMaxs, basics)] << 4;
                    }
                }

				// If the device axes report all cartridges are at level, don't report supplyLow unless they really are low.
				// Must check this after turning on the low ones.
				if (getLevel(suppliesMaxs[(int)eCMYK.Cyan], suppliesLevels[(int)eCMYK.Cyan], basics) >= 100
						&& getLevel(suppliesMaxs[(int)eCMYK.Magenta], suppliesLevels[(int)eCMYK.Magenta], basics) >= 100
						&& getLevel(suppliesMaxs[(int)eCMYK.Yellow], suppliesLevels[(int)eCMYK.Yellow], basics) >= 100
						&& getLevel(suppliesMaxs[(int)eCMYK.Black], suppliesLevels[(int)eCMYK.Black], basics) >= 100)
				{
					resultMask &= ~((ulong)ALLLOWBITS| (ulong)ALLOUTBITS);
				}
            }
            return (ExtendedSuppliesStatus)resultMask;
        }

        /// <summary>
        /// Find the color with the lowest supply level, black if none is lower.
        /// </summary>
        private static int lowestColor(long[] levels, long[] maxs, PrinterStatusIDType basics)
        {
            int lowest = (int)eCMYK.Black;
            long lowestLevel = getLevel(maxs[(int)eCMYK.Black], levels[(int)eCMYK.Black], basics);
            for (eCMYK color = eCMYK.Black; color > 0; color--)
            {
                long level = getLevel(maxs[(int)color], levels[(int)color], basics);
                if (levels[(int)color] > 0 && level <= lowestLevel)
                {
                    lowestLevel = level;
                    lowest = (int)color;
                }
            }
            return lowest;
        }

        /// <summary>
        /// Get the supply level in percent. Unknown levels count as full unless the device status reports empty or low toner.
        /// </summary>
        public static long getLevel(long max, long level, PrinterStatusIDType basics)
        {
            long percent = 100;
            bool noToner = (basics & PrinterStatusIDType.NoToner) == PrinterStatusIDType.NoToner;
            bool tonerLow = (basics & PrinterStatusIDType.TonerLow) == PrinterStatusIDType.TonerLow;
            bool brivotixUnknownLevel = level == -2 || level == -3;
            if (max > 0)
            {
                if (level >= 0)
                {
                    if (level <= max)
                    {
                        percent = (long)((double)level / (double)max * 100);
                    }
                }
                else if (manType == ManfType.Brivotix)
                {
                    if ((brivotixUnknownLevel && noToner) || (brivotixUnknownLevel && tonerLow))
                    {
                        percent = 0;
                    }
                }
                else
                {
                    if ((level == -2 && noToner) || (level == -2 && tonerLow))
                    {
                        percent = 0;
                    }
                }
            }
            else
            {
                if (manType == ManfType.Brivotix)
                {
                    if ((brivotixUnknownLevel && noToner) || (brivotixUnknownLevel && tonerLow))
                    {
                        percent = 0;
                    }
                }
                else
                {
                    // With no positive max, a zero level under a negative max or a -2 max with a
                    // toner problem reads as empty.
                    if ((max < 0 && level == 0) || (max == -2 && noToner) || (max == -2 && tonerLow))
                    {
                        percent = 0;
                    }
                }
            }
            return percent;
        }

        /// <summary>
        /// Handle Obrefen printer/color marker combinations that are broken.
        /// </summary>
        /// <param name="suppliesEntry"></param>
        /// <returns></returns>
        private static eCMYK FixupColorantForBrokenDevices(MarkerSuppliesEntry suppliesEntry)
        {
            // prtMarkersSuppliesIndex gives 0x0d95051c in Qubaltz and in Astra with no snmp suppliesColorant.
            // Needs to have its colorant inferred from the key in suppliesDescriptions
            for (int i = 1; i < colorStrings.Length; i++)
            {
                if (suppliesEntry.prtMarkersSuppliesDescription != null && suppliesEntry.prtMarkersSuppliesDescription.Contains(colorStrings[i]))
                {
                    return (eCMYK)i;
                }
            }
            return 0;   // Indicates hopeless.
        }

		public ExtendedStatusMasks()
		{
		}
		#region manType lock object
		static object manTypelock = new object();
		#endregion
		#endregion Private static methods
	}
}
