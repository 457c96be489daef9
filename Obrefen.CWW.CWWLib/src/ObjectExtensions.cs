namespace Obrefen.CWW.CWWLib
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns "" for null instead of throwing.
        /// </summary>
        public static string ToStringNullSafe(this object obj)
        {
            if (obj == null)
                return "";
            return obj.ToString();
        }
    }
}
