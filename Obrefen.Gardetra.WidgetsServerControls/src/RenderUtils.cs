namespace Obrefen.Gardetra.WidgetsServerControls {
	using System.Drawing;
	using System.Web.UI;

	/// <summary>
	/// Attribute writers shared by the widgets' Render methods.
	/// </summary>
	internal class RenderUtils {
		/// <summary>Writes id="{ClientID}{suffix}".</summary>
		public static void RenderId(HtmlTextWriter writer, Control ctl, string suffix) {
			RenderId(writer, ctl.ClientID + suffix);
		}
		/// <summary>Writes id="{ClientID}".</summary>
		public static void RenderId(HtmlTextWriter writer, Control ctl) {
			RenderId(writer, ctl.ClientID);
		}
		/// <summary>Writes id="{id}".</summary>
		public static void RenderId(HtmlTextWriter writer, string id) {
			writer.Write(" id=\"");
			writer.Write(id);
			writer.Write("\"");
		}
		/// <summary>
		/// Writes the control's id and, where the page refused them, the rights and visibility
		/// outcome, so that the client script can tell a control without rights.
		/// </summary>
		public static void RenderIdentity(HtmlTextWriter writer, Control ctl, bool rightsGranted, bool visibilityGranted) {
			RenderIdentity(writer, ctl, rightsGranted, visibilityGranted, "");
		}
		public static void RenderIdentity(HtmlTextWriter writer, Control ctl, bool rightsGranted, bool visibilityGranted, string suffix) {
			RenderId(writer, ctl, suffix);
			if (!rightsGranted) writer.Write(" rights=\"false\"");
			if (!visibilityGranted) writer.Write(" visibility=\"false\"");
		}
		/// <summary>Writes color:#rrggbb; for a style attribute.</summary>
		public static void RenderCSSColor(HtmlTextWriter writer, Color color) {
			writer.Write("color:");
			writer.Write(ColorTranslator.ToHtml(color));
			writer.Write(";");
		}
		/// <summary>
		/// Registers the onOpen/onClose scripts of a menu as functions {ClientID}_onOpen and
		/// {ClientID}_onClose for the client menu code to call.
		/// </summary>
		public static void RenderOnOpenCloseJavaScript(Control ctl) {
			IWidgetMenuOpenCloseEvent menu = ctl as IWidgetMenuOpenCloseEvent;
			if (menu == null) return;
			if (menu.onOpenJavaScript != null && menu.onOpenJavaScript.Length > 0)
				ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_onOpen", "function " + ctl.ClientID + "_onOpen(){" + menu.onOpenJavaScript + "};");
			if (menu.onCloseJavaScript != null && menu.onCloseJavaScript.Length > 0)
				ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_onClose", "function " + ctl.ClientID + "_onClose(){" + menu.onCloseJavaScript + "};");
		}
	}
}
