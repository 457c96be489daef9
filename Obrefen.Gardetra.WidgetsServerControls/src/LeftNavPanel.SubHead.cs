using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// Sub-heading row of a LeftNavPanel, written by the panel under its head. Its children are
	/// the row's content. With MinimizeSubHead the row closes together with the panel's body.
	/// </summary>
	[DefaultProperty("Text"), ParseChildren(false)]
	[ToolboxData("<{0}:LeftNavPanel_SubHead runat=server></{0}:LeftNavPanel_SubHead>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_SubHead.bmp")]
	public class LeftNavPanel_SubHead : WidgetWithSkin {
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Minimize the sub head when the panel is minimized. {true, false}")]
		public virtual bool MinimizeSubHead {
			get { object o = ViewState["MinimizeSubHead"]; return (o == null) ? true : (bool)o; }
			set { ViewState["MinimizeSubHead"] = value; }
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			if (!(Parent is LeftNavPanel)) throw new System.ApplicationException("LeftNavPanel_SubHead (" + ClientID + ") must have LeftNavPanel parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Sub Head Start -->\r\n");
			RenderChildren(writer);
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Sub Head End -->\r\n");
		}
	}
}
