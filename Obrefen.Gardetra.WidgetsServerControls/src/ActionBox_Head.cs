using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Title/Heading portion of the ActionBox object.
	/// </summary>
	[	DefaultProperty("Text"),
		ToolboxData("<{0}:ActionBox_Head runat=server></{0}:ActionBox_Head>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Head.bmp")
	] 
	public class ActionBox_Head : WidgetWithSkin_Text {	
		/// <summary>
		/// Accessor/Attribute for Width.
		/// </summary>
		[Bindable (true),
		Category ("Appearance"),
		DefaultValue (""),
		Description ("Width of Action Box Panel.")
		]
		public virtual Unit Width {
			// Width is kept in ViewState as a string and parsed back on each read, for example
			// "150px".
			get { object o = ViewState["Width"]; return (o == null ? Unit.Empty : new Unit((string)o)); }
			set { ViewState["Width"] = value.ToString(); }
		}

		/// <summary>
		/// Prevents children controls from being created.
		/// </summary>
		/// <returns>An empty ControlCollection object.</returns>
		/// <remarks>
		/// 	<para>Prevents children controls from being created. Standard.</para>
		/// </remarks>
		protected override ControlCollection CreateControlCollection()
		{
			return (new EmptyControlCollection (this));
		}


		/// <summary>
		/// Renders the control.
		/// </summary>
		/// <param name="writer">An HtmlTextWriter object.</param>
		/// <remarks>
		/// 	<para>Renders the control using hybrid rendering.</para>
		/// </remarks>
		protected override void Render(HtmlTextWriter writer)
		{
			if ( ! this.Visible ) return;
			
			// check constraints
			CheckParentsAndChildren();
			
			// open main tag
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Title Start -->\r\n");
			RenderBox(writer);
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Title End -->\r\n");
		}
		
		private void CheckParentsAndChildren()
		{
			// The casts to ActionBox in the rendering methods below depend on this parent check
			// passing first.
			if ( ! (this.Parent is ActionBox ))
				throw new ApplicationException ("ActionBox_Head (" + this.ClientID + ") must have ActionBox parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		
		private void RenderWidth(HtmlTextWriter writer) {
			// Only absolute widths are written, for example width="150px". Empty and percentage
			// widths produce no attribute.
			if ( ! Width.IsEmpty && !(Width.Type == UnitType.Percentage) )
				{ writer.Write(" width=\""); writer.Write(Width); writer.Write("\""); }
		}

		private void RenderIconClass(HtmlTextWriter writer) {
			writer.Write(" class=\"");
			// The cell class follows the parent's current open or closed state. The image below
			// never changes, so the state shows only through this class.
			if (((ActionBox)Parent).Internal_CurrentlyMaximized) {
				writer.Write("BB_Head_Tr_Open_Nor");
			}
			else {
				writer.Write("BB_Head_Tr_Clos_Nor");
			}
			writer.Write("\"");
		}

		private void RenderTextClass(HtmlTextWriter writer) {
			writer.Write(" class=\"BB_Head_Txt_Nor\"");
		}

		private void RenderBox(HtmlTextWriter writer) {
			// The click toggles the parent ActionBox by its ClientID, not this control's, so the
			// whole panel handles it.
			writer.Write("\r\n\t\t<table\tonclick=\"ActionBox.Act('");
			writer.Write(Parent.ClientID);
			writer.Write("','toggle',null,");
            writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(")\"\r\n\t\t\t\tonmouseover=\"ActionBox.Act('");
			writer.Write(Parent.ClientID);
			writer.Write("','over");
			// Internal_PanelRendering is appended to the "over" action name and to both cell ids,
			// so script and ids must use the same value.
			writer.Write(((ActionBox)Parent).Internal_PanelRendering);
			writer.Write("',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\t\tonmouseout=\"ActionBox.Act('");
			writer.Write(Parent.ClientID);
			writer.Write("','out')\"\r\n\t\t\t\tborder=\"0\" cellpadding=\"0\" cellspacing=\"0\"");
			RenderWidth(writer);
			writer.Write(">\r\n\t\t<tr>\r\n\t\t\t<td");
			// Both ids are built from the parent's ClientID. A second head inside the same
			// ActionBox would produce duplicate ids.
			RenderUtils.RenderId(writer, Parent.ClientID.ToString() + "_hdtr" + ((ActionBox)Parent).Internal_PanelRendering.ToString() );
			RenderIconClass(writer);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"11px\" height=\"14px\"/></td>\r\n\t\t\t<td style=\"padding:0 0 0 3px;cursor:pointer;\"");
			RenderUtils.RenderId(writer, Parent.ClientID.ToString()  + "_head" + ((ActionBox)Parent).Internal_PanelRendering.ToString() );
			RenderTextClass(writer);
			writer.Write(">");
			RenderText(writer);			
			writer.Write("</td>\r\n\t\t</tr>\r\n\t\t</table>\r\n");
		}
	}
}
