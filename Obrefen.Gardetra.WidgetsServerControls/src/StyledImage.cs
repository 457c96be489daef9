using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// One of the widgets' own images (ImageName, e.g. "icon_Okay.gif"), taken from the common
	/// images that the widgets' resource page serves.
	/// </summary>
	[DefaultProperty("ImageName"), ToolboxData("<{0}:StyledImage runat=server></{0}:StyledImage>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledImage.bmp")]
	public class StyledImage : WidgetWithSkin {
		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("File name of the widget image, e.g. icon_Okay.gif.")]
		public virtual string ImageName {
			get { string s = (string)ViewState["ImageName"]; return (s == null) ? String.Empty : s; }
			set { ViewState["ImageName"] = value; }
		}

		protected override ControlCollection CreateControlCollection() {
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			writer.Write("<img");
			RenderUtils.RenderId(writer, this);
			writer.Write(" alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write(HtmlEncoding.HtmlEncode_Simple(ImageName));
			writer.Write("\"");
			if (ToolTip.Length > 0) {
				writer.Write(" title=\"");
				writer.Write(HtmlEncoding.HtmlEncode_Simple(TranslateText.getTranslation(this, ToolTip)));
				writer.Write("\"");
			}
			if (!Width.IsEmpty) writer.Write(" width=\"" + Width + "\"");
			if (!Height.IsEmpty) writer.Write(" height=\"" + Height + "\"");
			writer.Write(" border=\"0\" align=\"absmiddle\"/>");
		}
	}
}
