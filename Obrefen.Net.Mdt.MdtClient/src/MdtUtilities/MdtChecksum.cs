namespace Obrefen.Net.Mdt.MdtUtilities
{
    using System;

    /// <summary>
    /// The checksum a transaction carries for its whole container: the CRC-32 (the zip polynomial,
    /// 0xEDB88320 reflected) of the container bytes, as an unsigned value.
    /// </summary>
    public static class MdtChecksum
    {
        private static readonly uint[] Table = CreateTable();

        public static long Compute(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return (long)(crc ^ 0xFFFFFFFF);
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
