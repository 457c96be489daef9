namespace Obrefen.CWW.CWWLib.Data.Conversion
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Conversions between bit masks and lists of flags
    /// </summary>
    public class Bits
    {
        public static T GetBitmaskFromListOf<T>(List<T> values) where T : struct, IConvertible
        {
            // The combined value is converted back to T, including enum types; an empty list returns 0.
            T bitmask = ConvertFromUInt64<T>(0UL);
            foreach (T value in values)
            {
                bitmask = ConvertFromUInt64<T>(bitmask.ToUInt64(CultureInfo.InvariantCulture) | value.ToUInt64(CultureInfo.InvariantCulture));
            }
            return bitmask;
        }

        /// <summary>
        /// Walks single-bit values from minimumValue upward by doubling, so minimumValue should be
        /// one bit; for example min 1, max 8, mask 0b1010 gives 2 and 8.
        /// </summary>
        public static List<T> GetListFromBitmaskOf<T>(T bitmask, T minimumValue, T maximumValue) where T : struct, IConvertible
        {
            List<T> values = new List<T>();
            ulong mask = bitmask.ToUInt64(CultureInfo.InvariantCulture);
            ulong maximum = maximumValue.ToUInt64(CultureInfo.InvariantCulture);

            // A zero mask returns an empty list without walking the range.
            if (mask == 0UL)
                return values;

            // A minimumValue of 0 never grows when shifted, so the loop would not end unless the
            // maximum is below it.
            T current = minimumValue;
            while (current.ToUInt64(CultureInfo.InvariantCulture) <= maximum)
            {
                ulong currentValue = current.ToUInt64(CultureInfo.InvariantCulture);
                if ((mask & currentValue) != 0UL)
                {
                    values.Add(current);
                }

                // Stops when the shift would wrap past the top bit or go beyond the maximum.
                if (currentValue > (ulong.MaxValue >> 1) || (currentValue << 1) > maximum)
                    return values;

                // Shifting past the top bit would give 0, which is still at or below the maximum, so
                // that case returns above.
                current = ConvertFromUInt64<T>(currentValue << 1);
            }
            return values;
        }

        private static T ConvertFromUInt64<T>(ulong value) where T : struct, IConvertible
        {
            if (typeof(T).IsEnum)
                return (T)Enum.ToObject(typeof(T), value);
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
