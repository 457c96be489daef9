using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	///		ProgressIndicator Class.
	/// </summary>
	[DefaultProperty("PercentComplete")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ProgressIndicator runat=server></{0}:ProgressIndicator>")]
	[System.Drawing.ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ProgressIndicator.bmp")]
	public class ProgressIndicator : WidgetWithSkin
	{
		/// <summary>
		///		Sets this indicator's Type.  Changes the bar color.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(BusyIndicatorType.Standard)]
		[Description("Type of Indicator. {Standard, Cyan, Magenta, Yellow, Black, Red, Green, Blue}")]
		public virtual ProgressIndicatorType Type
		{
			get 
			{
				object o = ViewState["Type"];
				return o == null ? ProgressIndicatorType.Standard : (ProgressIndicatorType) o;
			}

			set
			{
				ViewState["Type"] = value;
			}
		}

		/// <summary>
		///		Percentage Complete 0 - 100.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(0)]
		[Description("Percentage complete.")]
		public virtual int PercentComplete
		{
			get 
			{
				// The stored value is kept as set and clamped on read, so 150 reads as 100 and -5
				// as 0. The percentage text shows the clamped value.
				object o = ViewState["PercentComplete"];
				if (o == null) return 0;
				else if ((int) o < 0) return 0;
				else if ((int) o > 100) return 100;
				else return (int) o;
			}

			set
			{
				ViewState["PercentComplete"] = value;
			}
		}

		/// <summary>
		///		Width of control in pixels.  Allows Unit.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("200px")]
		[Description("Width of Indicator in Pixels. Value cannot be less than 24 pixels.")]
		public virtual Unit Width
		{
			// Kept in ViewState as a string such as "200px". Reads never go below 24, the combined
			// width of the fixed end images in every layout, for example 8 + 8 + 8 or 8 + 16.
			get 
			{
				object o = ViewState["Width"];
				// The int constructor gives pixels, so the default is 200px.
				if (o == null) return new System.Web.UI.WebControls.Unit(200);
				else if (new System.Web.UI.WebControls.Unit(((string)o)).Value < 24) return new System.Web.UI.WebControls.Unit(24);
				else return new System.Web.UI.WebControls.Unit((string)o);
			}

			set
			{
				// The value is stored before the type check, so a non-pixel value stays in
				// ViewState after the exception.
				ViewState["Width"] = value.ToString();
				if (Width.Type != UnitType.Pixel)
					throw new System.ApplicationException("Width of ProgressIndicator (" + ClientID + ") must be in Pixels.");
			}
		}

		/// <summary>
		///		Show Percentage to the Right of bar Indicator.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Show Percentage after Indicator {true, false}")]
		public virtual bool ShowPercentage
		{
			get
			{
				object o = ViewState["ShowPercentage"];
				return (o == null || (bool) o);
			}
			set
			{
				ViewState["ShowPercentage"] = value;
			}
		}

		/// <summary>
		///		Method returning no child controls
		///	</summary>
		protected override ControlCollection CreateControlCollection()
		{
			// Adding a child to an EmptyControlCollection throws, so content placed inside the tag
			// in markup fails instead of being ignored.
			return new EmptyControlCollection(this);
		}		


		//=========================================================
		/// <summary>
		///		Override of default Render Method to use HTML in the ascx file.
		/// </summary>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if (!Visible) return;

			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);

			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- Progress Indicator Start :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ======================== -->");
			}

			// Integer division splits Width into a filled part Lw and an empty part Rw. With 45%
			// of 200px: Lw = 90, Rw = 110.
			int Lw = (PercentComplete * (int) Width.Value / 100);
			int Rw = (int) Width.Value - Lw;

			//Calculate Column Sizes subtracting the image widths (24px).
			int FullWidth = (int) Width.Value - 24;
			// Lf and Rf subtract the fixed images of the variable layout, 16px on the left and 8px
			// on the right: 90 - 16 = 74 and 110 - 8 = 102, and 8 + 74 + 8 + 102 + 8 = 200.
			// FullWidth is 200 - 24 = 176.
			int Lf = Lw - 16;
			int Rf = Rw - 8;

			//Panels
			if (Lw <= 16)
			{
				// Small fills pick a fixed left-end image, one index per 2px: Lw 0 gives 0, 1-2
				// give 1, and so on up to 13-14 giving 7. Lw 15-16 uses the L and C pieces with an
				// empty fill. With 200px this covers 0-8%.
				switch (Lw)
				{
					case 0:
						Render0_7Indicator(writer, 0, FullWidth);	break;
					case 1:
					case 2:
						Render0_7Indicator(writer, 1, FullWidth);	break;
					case 3:
					case 4:
						Render0_7Indicator(writer, 2, FullWidth);	break;
					case 5:
					case 6:
						Render0_7Indicator(writer, 3, FullWidth);	break;
					case 7:
					case 8:
						Render0_7Indicator(writer, 4, FullWidth);	break;
					case 9:
					case 10:
						Render0_7Indicator(writer, 5, FullWidth);	break;
					case 11:
					case 12:
						Render0_7Indicator(writer, 6, FullWidth);	break;
					case 13:
					case 14:
						Render0_7Indicator(writer, 7, FullWidth);	break;
					case 15:
					case 16:
						Render8Indicator(writer, FullWidth);	break;
				}
			}
			else if (Rw <= 8)
			{
				// Nearly full bars use a fixed right-end image in the same 2px steps, with Rw 7-8
				// using the C piece. With 200px this covers 96% and up, since 95% gives Rw = 10.
				// At 24px every percentage lands in one of these two branches, so the variable
				// layout is never used.
				switch (Rw)
				{
					case 7:
					case 8:
						Render96Indicator(writer, FullWidth);	break;
					case 5:
					case 6:
						Render97_100Indicator(writer, 97, FullWidth);	break;
					case 3:
					case 4:
						Render97_100Indicator(writer, 98, FullWidth);	break;
					case 1:
					case 2:
						Render97_100Indicator(writer, 99, FullWidth);	break;
					case 0:
						Render97_100Indicator(writer, 100, FullWidth);	break;
				}
			}
			else
			{
				RenderVariableIndicator(writer, Lf, Rf);
			}

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- Progress Indicator End :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================== -->\r\n\r\n");
			}
		}

		//======================================
		//Render indicators in 4 stages

		private void RenderType(HtmlTextWriter writer)
		{
			// Unknown Type values fall back to the Standard prefix. The prefix is followed by a
			// piece name such as L.png or R_Fill.png.
			switch (this.Type)
			{
				case ProgressIndicatorType.Standard:
					writer.Write("Progress_");
					break;
				case ProgressIndicatorType.Cyan:
					writer.Write("ProgressC_");
					break;
				case ProgressIndicatorType.Magenta:
					writer.Write("ProgressM_");
					break;
				case ProgressIndicatorType.Yellow:
					writer.Write("ProgressY_");
					break;
				case ProgressIndicatorType.Black:
					writer.Write("ProgressK_");
					break;
				case ProgressIndicatorType.Red:
					writer.Write("ProgressR_");
					break;
				case ProgressIndicatorType.Green:
					writer.Write("ProgressG_");
					break;
				case ProgressIndicatorType.Blue:
					writer.Write("ProgressB_");
					break;
				default:
					writer.Write("Progress_");
					break;
			}
		}

		private void RenderTextClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"bodyBold");
			if (InternalSettings_RegionDark) writer.Write(" BgDark");
			writer.Write("\"");
		}

		/// <summary>
		/// The left-end image is chosen by index, followed by an empty fill of the given width and
		/// the right cap: 16 + width + 8 pixels, which equals Width.
		/// </summary>
		private void Render0_7Indicator(HtmlTextWriter writer, int index, int width)
		{
	writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr>\r\n\t\t");
			writer.Write("<td width=\"16px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L_");
			writer.Write(index);
			writer.Write(".png\" width=\"16px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(width);
			writer.Write("px\" style=\"max-width:");
			writer.Write(width);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R_Fill.png\" width=\"");
			// Fill images are at least 32px wide, and the cell's max-width with overflow-x:hidden
			// clips the excess, so the cell keeps its computed width. The other layouts size their
			// fills the same way.
			writer.Write(width > 32 ? width : 32);
			writer.Write("px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R.png\" width=\"8px\" height=\"18px\"/></td>");
			if (ShowPercentage)
			{
				writer.Write("\r\n\t\t<td width=\"8px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>");
				writer.Write("\r\n\t\t<td");
				RenderTextClass(writer);
				writer.Write(">");
				writer.Write(PercentComplete);
				writer.Write("%</td>");
			}
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>");

			return;
		}

		/// <summary>
		/// Used for Lw of 15-16: left cap and centre piece at 8px each, then an empty fill, for 8 +
		/// 8 + width + 8 pixels.
		/// </summary>
		private void Render8Indicator(HtmlTextWriter writer, int width)
		{
	writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("C.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(width);
			writer.Write("px\" style=\"max-width:");
			writer.Write(width);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R_Fill.png\" width=\"");
			writer.Write(width > 32 ? width : 32);
			writer.Write("px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R.png\" width=\"8px\" height=\"18px\"/></td>");
			if (ShowPercentage)
			{
				writer.Write("\r\n\t\t<td width=\"8px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>");
				writer.Write("\r\n\t\t<td");
				RenderTextClass(writer);
				writer.Write(">");
				writer.Write(PercentComplete);
				writer.Write("%</td>");
			}
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>");

			return;
		}

		/// <summary>
		/// Both fills are sized to the split: 8 + leftWidth + 8 + rightWidth + 8 pixels.
		/// </summary>
		private void RenderVariableIndicator(HtmlTextWriter writer, int leftWidth, int rightWidth)
		{
	writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(leftWidth);
			writer.Write("px\" style=\"max-width:");
			writer.Write(leftWidth);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L_Fill.png\" width=\"");
			writer.Write(leftWidth > 32 ? leftWidth : 32);
			writer.Write("px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("C.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(rightWidth);
			writer.Write("px\" style=\"max-width:");
			writer.Write(rightWidth);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R_Fill.png\" width=\"");
			writer.Write(rightWidth > 32 ? rightWidth : 32);
			writer.Write("px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R.png\" width=\"8px\" height=\"18px\"/></td>");
			if (ShowPercentage)
			{
				writer.Write("\r\n\t\t<td width=\"8px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>");
				writer.Write("\r\n\t\t<td");
				RenderTextClass(writer);
				writer.Write(">");
				writer.Write(PercentComplete);
				writer.Write("%</td>");
			}
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>");

			return;
		}

		/// <summary>
		/// Used for Rw of 7-8: a full fill, then the centre piece and right cap, for 8 + width + 8
		/// + 8 pixels.
		/// </summary>
		private void Render96Indicator(HtmlTextWriter writer, int width)
		{
	writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(width);
			writer.Write("px\" style=\"max-width:");
			writer.Write(width);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L_Fill.png\" width=\"");
			writer.Write(width > 32 ? width : 32);
			writer.Write("px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("C.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R.png\" width=\"8px\" height=\"18px\"/></td>");
			if (ShowPercentage)
			{
				writer.Write("\r\n\t\t<td width=\"8px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>");
				writer.Write("\r\n\t\t<td");
				RenderTextClass(writer);
				writer.Write(">");
				writer.Write(PercentComplete);
				writer.Write("%</td>");
			}
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>");

			return;
		}

		/// <summary>
		/// The right-end image is chosen by index after a full fill: 8 + width + 16 pixels.
		/// </summary>
		private void Render97_100Indicator(HtmlTextWriter writer, int index, int width)
		{
	writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr>\r\n\t\t");
			writer.Write("<td width=\"8px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L.png\" width=\"8px\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"");
			writer.Write(width);
			writer.Write("px\" style=\"max-width:");
			writer.Write(width);
			writer.Write("px;overflow-x:hidden;\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("L_Fill.png\" width=\"");
			writer.Write(width > 32 ? width : 32);
			writer.Write("\" height=\"18px\"/></td>\r\n\t\t");
			writer.Write("<td width=\"16px\"><img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			RenderType(writer);
			writer.Write("R_");
			writer.Write(index);
			writer.Write(".png\" width=\"16px\" height=\"18px\"/></td>");
			if (ShowPercentage)
			{
				writer.Write("\r\n\t\t<td width=\"8px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>");
				writer.Write("\r\n\t\t<td");
				RenderTextClass(writer);
				writer.Write(">");
				writer.Write(PercentComplete);
				writer.Write("%</td>");
			}
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>");

			return;
		}
	}
}
