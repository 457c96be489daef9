namespace Obrefen.Gardetra.WidgetsServerControls {
	using System.Web;

	/// <summary>
	/// The widgets' text encodings. Normal and Double keep line-break tags (&lt;br/&gt;, &lt;br&gt;)
	/// so that callers can turn them into title-attribute line breaks; Basic leaves markup as it is
	/// and only makes the text safe inside a single-quoted script literal.
	/// </summary>
	internal class HtmlEncoding {
		/// <summary>Plain HTML encoding.</summary>
		public static string HtmlEncode_Simple(string s) {
			if (s == null) return string.Empty;
			return HttpUtility.HtmlEncode(s);
		}
		/// <summary>HTML encoding that keeps &lt;br/&gt; and &lt;br&gt;.</summary>
		public static string HtmlEncode_Normal(string s) {
			if (s == null) return string.Empty;
			return KeepBreaks(HttpUtility.HtmlEncode(s));
		}
		/// <summary>Encoded twice (for text the browser decodes once more), keeping the line breaks.</summary>
		public static string HtmlEncode_Double(string s) {
			if (s == null) return string.Empty;
			return KeepBreaks(HttpUtility.HtmlEncode(HttpUtility.HtmlEncode(s)).Replace("&amp;lt;br/&amp;gt;", "&lt;br/&gt;").Replace("&amp;lt;br&amp;gt;", "&lt;br&gt;"));
		}
		/// <summary>Markup is kept; single quotes become &amp;#39;.</summary>
		public static string HtmlEncode_Basic(string s) {
			if (s == null) return string.Empty;
			return s.Replace("'", "&#39;");
		}
		/// <summary>Backslash-escapes single quotes for a script literal.</summary>
		public static string EscapeSingleQuotes(string s) {
			if (s == null) return string.Empty;
			return s.Replace("'", "\\'");
		}
		private static string KeepBreaks(string encoded) {
			return encoded.Replace("&lt;br/&gt;", "<br/>").Replace("&lt;br /&gt;", "<br/>").Replace("&lt;br&gt;", "<br>");
		}
	}
}
