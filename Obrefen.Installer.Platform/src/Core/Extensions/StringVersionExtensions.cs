using System;

namespace Obrefen.Installer.Platform.Core
{
    public static class StringVersionExtensions
    {
        /// <summary>
        /// A dotted version as one comparable number: each of up to four fields takes 16 bits,
        /// so "10.0.6000.29" orders after "10.0.5500".
        /// </summary>
        public static long VersionToLong(this string version)
        {
            string[] parts = version.Split('.');
            long value = 0;
            for (int i = 0; i < 4; i++)
                value = (value << 16) + (i < parts.Length ? Convert.ToInt64(parts[i]) : 0);
            return value;
        }
    }
}
