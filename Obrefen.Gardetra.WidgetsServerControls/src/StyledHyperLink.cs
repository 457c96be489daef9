using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// A hyperlink in the widgets' text style: a StyledLinkButton whose text is written as a link
	/// (class StyledHyperLink) whenever it has an action. A BreadCrumbContainer sets its Type to
	/// BreadCrumb. Click scripts of a hyperlink are registered as functions taking no event.
	/// </summary>
	[DefaultProperty("Text"), ToolboxData("<{0}:StyledHyperLink runat=server></{0}:StyledHyperLink>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledHyperLink.bmp")]
	public class StyledHyperLink : StyledLinkButton {
		public StyledHyperLink() : base() {
		}
		public StyledHyperLink(String text) : base(text) {
		}
		public StyledHyperLink(String text, string navigateUrl) : base(text, navigateUrl) {
		}
		public StyledHyperLink(String text, string navigateUrl, string target) : base(text, navigateUrl, target) {
		}
	}
}
