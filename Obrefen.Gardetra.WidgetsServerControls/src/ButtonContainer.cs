using System;
using System.ComponentModel;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region Class ButtonContainer
	/// <summary>
	/// ButtonContainer.
	/// </summary>
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ButtonContainer runat=server></{0}:ButtonContainer>")]
	[ToolboxBitmap(typeof (IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ButtonContainer.bmp")]
	public class ButtonContainer : WidgetWithSkin, IWidgetBottomSpacer {
		/// <summary>
		/// Width of Container.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Width of Container.")]
		public virtual Unit Width {
			// Width is kept in ViewState as its string form and parsed back on each read. When it
			// was never set, it reads as Unit.Empty, which leaves out the outer width table.
			get {
				object varWidth = ViewState["Width"];
				return (varWidth==null ? Unit.Empty : new Unit((string) varWidth));
			}
			set {
				ViewState["Width"] = value.ToString();
			}
		}
		
		/// <summary>
		/// Horizontal Alignment. {Left, Center, Right}
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(ButtonAlign.Center), Description("Horizontal Alignment. {Left, Center, Right}")]
		public virtual ButtonAlign Align {
			get {
				object varAlign = ViewState["Align"];
				return (varAlign==null ? ButtonAlign.Center : (ButtonAlign) varAlign);
			}
			set {
				ViewState["Align"] = value;
			}
		}
		
		/// <summary>
		/// Space at bottom of Widget. (Default 10px)
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("10px"), Description("Space at bottom of Widget. (Default 10px)")]
		public virtual Unit BottomSpacer {
			// The order matters: an explicit value wins, then the cached config value, then one
			// read of AppSettings.
			get {
				object varB = ViewState["BottomSpacer"];
				if (varB != null) return new Unit((string) varB);
				if (gotBottomSpacer) return varBottomSpacer;
				string varU=ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
				// The setting is a plain integer taken as pixels. A negative number keeps
				// varBottomSpacer as it was, and a non-numeric value makes Convert.ToInt32 throw.
				if (varU!=null && varU.Length>0) {
					int varI=Convert.ToInt32(varU);
					if (varI>=0) varBottomSpacer=new Unit(varI);
				}
				// This is set even when the key is missing or empty, so the config lookup is not
				// repeated.
				gotBottomSpacer=true;
				return varBottomSpacer;
			}
			set {
				ViewState["BottomSpacer"] = value.ToString();
			}
		}
		
		/// <summary>
		/// Renders the container through a CustomCompressionWriter.
		/// </summary>
		/// <param name="expandedwriter"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter expandedwriter) {
			// if not visible, dont render
			if (!Visible) return;
			
			// check to see if this is a CustomCompressionWriter "expandedwriter"
			// if its not we need to wrap it in a CustomCompressionWriter
			CustomCompressionWriter writer;
			if (expandedwriter is CustomCompressionWriter) {
				writer = (CustomCompressionWriter) expandedwriter;
			} else {
				writer = new CustomCompressionWriter(expandedwriter);
			}

			// This must run before RenderButtonContainer, because RenderButtons uses numberOfItems
			// to decide where to put separator cells.
			CheckParentsAndChildren();

			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n\r\n<!-- Button Container :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->");
			}
			RenderButtonContainer(writer);
			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n<!-- Button Container :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->\r\n");
			}
			// The spacer is written after the closing comment, outside both tables, so it sits
			// below the whole row.
			RenderBottomSpacer(writer);
		}
		
		/// <summary>
		/// Setup control variables for "checkParentsAndChildren"
		/// </summary>
		private int firstItemIndex = 0;
		private int lastItemIndex = 0;
		private int numberOfItems = 0;
		private void CheckParentsAndChildren () {
			if (HasControls()) {
				int _controlsCount = Controls.Count;
				for (int i =0; i < _controlsCount; i++) {
					// to eliminate additonal literals within control (formatting white-space)
					if(Controls[i].ClientID != null) {
						// LiteralControl is allowed here, but it is never counted or rendered. Any
						// other type outside this list stops rendering with an exception.
						if(!( 
							Controls[i] is StyledButton
							|| Controls[i] is StyledLinkButton
							|| Controls[i] is Spacer
							|| Controls[i] is System.Web.UI.WebControls.Button
							|| Controls[i] is System.Web.UI.WebControls.LinkButton
							|| Controls[i] is System.Web.UI.WebControls.CompareValidator
							|| Controls[i] is System.Web.UI.WebControls.CustomValidator
							|| Controls[i] is System.Web.UI.WebControls.RangeValidator
							|| Controls[i] is System.Web.UI.WebControls.RegularExpressionValidator
							|| Controls[i] is System.Web.UI.WebControls.RequiredFieldValidator
							|| Controls[i] is System.Web.UI.HtmlControls.HtmlButton
							|| Controls[i] is System.Web.UI.HtmlControls.HtmlInputButton
							||  Controls[i] is System.Web.UI.LiteralControl
						  )) throw new ApplicationException("ButtonContainer ("+ ClientID +") must have some sort of Button, Validator or Spacer as Children. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						// count rendered controls
						if(
							(
							(Controls[i] is StyledButton && Controls[i].Visible)
							|| (Controls[i] is StyledLinkButton && Controls[i].Visible)
							|| (Controls[i] is Spacer && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.Button && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.LinkButton && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.CompareValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.CustomValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RangeValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RegularExpressionValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RequiredFieldValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.HtmlControls.HtmlButton && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.HtmlControls.HtmlInputButton && Controls[i].Visible)
							)) {
							// The type list in this count must match the one in RenderButtons. If
							// it doesn't, the separator after the last item is written or left out
							// in the wrong place.
							if (firstItemIndex == 0) firstItemIndex = i;
							lastItemIndex = i;
							numberOfItems++;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// get bottom spacer (if it there)
		/// </summary>
		/// <param name="writer"></param>
		private void RenderBottomSpacer(HtmlTextWriter writer) {
			// Empty, zero and negative values all give no spacer. For example, BottomSpacer "10px"
			// gives a 1px-wide image 10px tall inside a div.
			if(!BottomSpacer.IsEmpty && BottomSpacer.Value > 0) {
				if (WidgetWithSkin.HtmlComments) {
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write(BottomSpacer);
				writer.Write("\"/></div>\r\n");
			} else {
				if (WidgetWithSkin.HtmlComments) {
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}
		}
		

		
		/// <summary>
		/// render the alignment on the table.
		/// </summary>
		/// <param name="writer"></param>
		private void RenderAlignment(HtmlTextWriter writer) {
			switch (Align) {
				case ButtonAlign.Left:
					writer.Write(" align=\"left\"");
					break;
				case ButtonAlign.Center:
					writer.Write(" align=\"center\"");
					break;
				case ButtonAlign.Right:
					writer.Write(" align=\"right\"");
					break;
				// Values outside the three known ones align the same way as the default, Center.
				default:
					writer.Write(" align=\"center\"");
					break;
			}
		}
		
		/// <summary>
		/// render the buttons out in a row or column
		/// </summary>
		/// <param name="writer"></param>
		private void RenderButtons(HtmlTextWriter writer) {
			int renderItemCount = 0;
			if (HasControls()) {
				int controlsCount = Controls.Count;
				for (int i =0; i < controlsCount; i++) {
					// Only visible buttons, validators and spacers get a cell. Literals and hidden
					// children are skipped.
					if(
						(
							(Controls[i] is StyledButton && Controls[i].Visible)
							|| (Controls[i] is StyledLinkButton && Controls[i].Visible)
							|| (Controls[i] is Spacer && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.Button && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.LinkButton && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.CompareValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.CustomValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RangeValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RegularExpressionValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.WebControls.RequiredFieldValidator && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.HtmlControls.HtmlButton && Controls[i].Visible)
							|| (Controls[i] is System.Web.UI.HtmlControls.HtmlInputButton && Controls[i].Visible)
						)
					){
						renderItemCount++;
						writer.Write("\r\n\t\t\t<td valign=\"top\">");
						Controls[i].RenderControl(writer);
						writer.Write("\r\n\t\t\t</td>");
						// A 4px spacer cell goes between items but not after the last one. For
						// example, 3 visible items give 5 cells: item, spacer, item, spacer, item.
						if (renderItemCount!=numberOfItems) {
							writer.Write("\r\n\t\t\t<td width=\"4px\"><img alt=\"\" src=\"");
							writer.Write(Internal_CommonImagePath);
							writer.Write("s.gif\" width=\"4px\" height=\"1px\"/></td>\r\n");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// render the row of buttons.
		/// </summary>
		/// <param name="writer"></param>
		private void RenderButtonContainer (HtmlTextWriter writer) {
			// Align only has an effect when Width is set, because the alignment goes on the outer
			// cell. The inner table shrinks to fit its buttons.
			if (!Width.IsEmpty) {
				writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"");
				writer.Write(Width);
				writer.Write("\"><tr><td");
				RenderAlignment(writer);
				writer.Write(">");
			}
			writer.Write("\r\n\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>");
			RenderButtons(writer);
			writer.Write("\r\n\t</tr></table>");
			if (!Width.IsEmpty) {
				writer.Write("\r\n</td></tr></table>");
			}
		}
		
	}
	#endregion
}
