namespace Obrefen.Gardetra.WidgetsServerControls {
	using System.IO;
	using System.Web.UI;

	/// <summary>
	/// An HtmlTextWriter that collects what is written (instead of sending it to the page) so that
	/// it can be registered as one block; Read returns the collected text.
	/// </summary>
	internal class CustomHtmlStringWriter : HtmlTextWriter {
		private readonly StringWriter buffer;

		public CustomHtmlStringWriter(HtmlTextWriter pageWriter) : this(new StringWriter(pageWriter.InnerWriter.FormatProvider)) {
		}
		private CustomHtmlStringWriter(StringWriter buffer) : base(buffer) {
			this.buffer = buffer;
		}
		public string Read() {
			Flush();
			return buffer.ToString();
		}
	}
}
