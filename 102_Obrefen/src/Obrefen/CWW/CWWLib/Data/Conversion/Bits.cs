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
            // The boxed ulong can only be unboxed to T when T is ulong, so any other T throws
            // InvalidCastException; an empty list returns 0.
            T bitmask = (T)(object)0UL;
            foreach (T value in values)
            {
                bitmask = (T)(object)(bitmask.ToUInt64(CultureInfo.InvariantCulture) | value.ToUInt64(CultureInfo.InvariantCulture));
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

                // Stops at the largest ulong so that the shift cannot wrap past the maximum.
                if (currentValue == ulong.MaxValue)
                    return values;

                // Shifting past the top bit gives 0, which is still at or below the maximum, so a
                // maximum with the top bit set keeps the loop running.
                current = (T)(object)(currentValue << 1);
            }
            return values;
        }
    }
}
