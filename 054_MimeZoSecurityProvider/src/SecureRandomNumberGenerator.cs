using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace MimeZo.SecurityProvider
{
    public class SecureRandomNumberGenerator : RandomNumberGenerator
    {
        /// <summary>
        /// One generator is shared by all instances.
        /// </summary>
        static RandomNumberGenerator rngNumber = RandomNumberGenerator.Create();
        public override void GetBytes(byte[] data)
        {
            rngNumber.GetBytes(data);
        }
        public override void GetNonZeroBytes(byte[] data)
        {
            rngNumber.GetNonZeroBytes(data);
        }
        public double NextDouble()
        {
            byte[] randomBytes = new byte[4];
            rngNumber.GetBytes(randomBytes);
            // Divides by uint.MaxValue, so 1.0 is returned when all four bytes are 0xFF.
            return BitConverter.ToUInt32(randomBytes, 0) / 4294967295.0;
        }
        public int Next()
        {
            return Next(0, int.MaxValue);
        }
        public int Next(int MaxValue)
        {
            return Next(0, MaxValue);
        }
        public int Next(int MinValue, int MaxValue)
        {
            // The result lies in MinValue..MaxValue-1. For example, Next(0, 10) rounds
            // NextDouble()*9 to 0..9.
            return (int)Math.Round(NextDouble() * (MaxValue - MinValue - 1))
                + MinValue;
        }
    }
}
