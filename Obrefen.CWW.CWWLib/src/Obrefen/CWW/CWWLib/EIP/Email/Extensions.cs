/*
 * Turns a null or empty string into "-"; any other string, whitespace included, comes back
 * unchanged.
 */
using System.Linq.Expressions;

namespace Obrefen.CWW.CWWLib.EIP.Email
{
    public static class Extensions
    {
        public static string ReplaceEmpty(this string s)
        {
            if (string.IsNullOrEmpty(s))
                return "-";
            return s;
        }
    }
}
