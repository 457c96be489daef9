namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	public abstract class WidgetWithSkin : WebControl {
	}
}
