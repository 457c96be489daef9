using System;

namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// The form Crypt reads its hidden key through. The hidden strings of this product are not
    /// decoded in this build, so asking for one fails.
    /// </summary>
    internal static class HiddenStringExtensions
    {
        public static string Unscramble(this byte[] hidden)
        {
            throw new NotSupportedException("Hidden strings are not decoded in this build.");
        }
    }
}
