/*
 * Converts integers to and from big-endian byte arrays, most significant byte first: two bytes for
 * shorts, four for ints.
 */
using System;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    internal class ByteReadHelper
    {
        public static byte[] GetShort(int value)
        {
            // Convert.ToInt16 throws OverflowException outside -32768..32767 instead of
            // truncating.
            short shortValue = Convert.ToInt16(value);
            return new byte[2]
            {
        (byte) ((shortValue & 65280) >> 8),
        (byte) ((int) shortValue & (int) byte.MaxValue)
            };
        }

        /// <summary>
        /// Uses the first two bytes; {0x01, 0x02} gives 258.
        /// </summary>
        public static short GetShort(byte[] value) => (short)((int)value[0] << 8 | (int)value[1]);

        public static byte[] GetInt(int value) => new byte[4]
        {
      (byte) (((long) value & 4278190080L) >> 24),
      (byte) (((long) value & 16711680L) >> 16),
      (byte) (((long) value & 65280L) >> 8),
      (byte) ((long) value & (long) byte.MaxValue)
        };

        /// <summary>
        /// Arrays shorter than four bytes throw IndexOutOfRangeException.
        /// </summary>
        public static int GetInt(byte[] value) => (int)value[0] << 24 | (int)value[1] << 16 | (int)value[2] << 8 | (int)value[3];
    }
}
