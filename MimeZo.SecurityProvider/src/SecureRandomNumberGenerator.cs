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
        public static double NextDouble()
        {
            byte[] randomBytes = new byte[4];
            rngNumber.GetBytes(randomBytes);
            // Divides by uint.MaxValue, so 1.0 is returned when all four bytes are 0xFF.
            return BitConverter.ToUInt32(randomBytes, 0) / 4294967295.0;
        }
        public static int Next()
        {
            return Next(0, int.MaxValue);
        }
        public static int Next(int MaxValue)
        {
            return Next(0, MaxValue);
        }
        public static int Next(int MinValue, int MaxValue)
        {
            // The result lies in MinValue..MaxValue-1. For example, Next(0, 10) scales
            // a value in [0, 1) by 10 and takes the floor, giving 0..9.
            byte[] randomBytes = new byte[4];
            rngNumber.GetBytes(randomBytes);
            return (int)((long)Math.Floor(BitConverter.ToUInt32(randomBytes, 0) / 4294967296.0 * ((long)MaxValue - MinValue))
                + MinValue);
        }
    }

    /// <summary>
    /// The generator's methods are static; these let callers that hold an instance use them as before.
    /// </summary>
    public static class SecureRandomNumberGeneratorExtensions
    {
        public static int Next(this SecureRandomNumberGenerator generator) { return SecureRandomNumberGenerator.Next(); }
        public static int Next(this SecureRandomNumberGenerator generator, int MaxValue) { return SecureRandomNumberGenerator.Next(MaxValue); }
    }
}
