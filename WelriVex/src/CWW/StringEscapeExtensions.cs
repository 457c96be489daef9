using System.Web;

namespace Obrefen.CWW
{
    /// <summary>
    /// Escape(): the text of a value HTML-encoded before it goes into a label (the software updates
    /// page shows its dates so).
    /// </summary>
    public static class StringEscapeExtensions
    {
        public static string Escape(this string value)
        {
            return HttpUtility.HtmlEncode(value);
        }
    }
}
