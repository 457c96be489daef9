namespace Obrefen.Data.Conversion
{
    /// <summary>
    /// This class handles arranging bytes in various ways, such as adjusting the
    /// context of a byte, or endian correcting the values in a byte[].
    /// </summary>
    public class Bytes
    {
        /// <summary>
        /// This function swaps bytes between a contextual value and their placement in an array.
        /// </summary>
        /// <param name="bytesToSwap">The byte array to swap.</param>
        /// <returns>The result of the byte swap.</returns>
        public static byte[] SwapBytes(byte[] bytesToSwap)
        {
            // The result is a new array, and the input is never changed.
            byte[] returnValue = new byte[bytesToSwap.Length];

            for (int i = 0; i < bytesToSwap.Length; i += 2)
            {
                // Make sure we have a valid pair of bytes
                if (i + 1 >= bytesToSwap.Length)
                {
                    // The check happens while pairing, so even lengths, including zero, never
                    // throw here.
                    throw new System.ArgumentException("Cannot swap bytes in an odd-length byte array.");
                }

                // Otherwise do the swap
                returnValue[i] = bytesToSwap[i + 1];
                // Bytes are swapped in pairs, so {1, 2, 3, 4} becomes {2, 1, 4, 3}.
                returnValue[i + 1] = bytesToSwap[i];
            }

            return returnValue;
        }

        /// <summary>
        /// This function swaps the high-order byte with the low-order byte in a UInt16. 
        /// </summary>
        /// <param name="UInt16ToSwap">A UInt16.</param>
        /// <returns>A new UInt16 with the high and low bytes swapped.</returns>
        public static ushort SwapUInt16(ushort UInt16ToSwap)
        {
            // Shifting right by 8 moves the high byte down into the low position. For 0x1234 this
            // gives 0x12.
            ushort returnValue = (byte)(UInt16ToSwap >> 8);
            // The low byte is masked and moved up, which adds 0x3400 and gives 0x3412.
            returnValue += (ushort)((UInt16ToSwap & 0xFF) << 8);
            return returnValue;
        }
    }
}
