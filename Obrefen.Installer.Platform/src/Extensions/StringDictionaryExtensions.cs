using System;
using System.Collections.Generic;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public static class StringDictionaryExtensions
    {
        /// <summary>
        /// Returns a copy whose key lookups ignore case, so "Foo" and "FOO" find the same entry;
        /// keys differing only by case collapse to one, last enumerated wins.
        /// </summary>
        public static Dictionary<string, string> IgnoreKeyCasing(this Dictionary<string, string> originalDict)
        {
            return originalDict.WithKeyComparer(StringComparer.InvariantCultureIgnoreCase);
        }
    }
}
