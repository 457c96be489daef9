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
	/// Animated activity (busy) indicator.
	/// </summary>
	[	DefaultProperty("Type"),
		ToolboxData("<{0}:ActivityIndicator runat=server></{0}:ActivityIndicator>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActivityIndicator.bmp")
	] 

	public class ActivityIndicator: WidgetWithSkin {

		/// <summary>
		/// Accessor/Attribute for Type.
		/// </summary>
		[Category ("Appearance"),
		DefaultValue (BusyIndicatorType.ClockFadeLarge),
		Description ("Type of Indicator. {Standard, Small, GearLarge, GearSmall, GearLargeDouble, GearSmallDouble, ClockFadeSmall, ClockFadeLarge, VistaSmall, VistaLarge, SphereSmall, SphereLarge, FileCopySmall, FileCopyLarge}")
		]
		public virtual BusyIndicatorType Type {
			// An unset Type renders the ClockFadeLarge image.
			get { object o = ViewState["Type"]; return (o == null ? BusyIndicatorType.ClockFadeLarge : (BusyIndicatorType)o); }
			set { ViewState["Type"] = value; }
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
		/// Renders the indicator image for the selected type.
		/// </summary>
		/// <param name="expandedwriter">An HtmlTextWriter object.</param>
		/// <remarks>
		/// 	<para>Each indicator image is written with its own height and width.</para>
		/// 	<para>Note to designer, you must set height/width of each indicator if you add a new indicator type.</para>
		/// </remarks>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			// Nothing is written when not Visible, including the HTML comments.
			if ( ! this.Visible ) return;

			// An existing CustomCompressionWriter is reused rather than wrapped a second time.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter) );

			if ( HtmlComments ) {
				writer.Write("\r\n\r\n<!-- Activity Indicator Start :\t ");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t ======================== -->");
			}

			// Each case writes the exact pixel size of its image file, for example 200x18 for
			// ActivityIndicator_200.gif. A new type needs its own case with its own size.
			switch(Type)
				{
					case BusyIndicatorType.Standard :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("ActivityIndicator_200.gif\" width=\"200px\" height=\"18px\"/>");
						break;

					case BusyIndicatorType.Small :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("ActivityIndicator_100.gif\" width=\"100px\" height=\"18px\"/>");
						break;

					case BusyIndicatorType.GearLarge :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyIndicator_32x32.gif\" width=\"32px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.GearSmall :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyIndicator_16x16.gif\" width=\"16px\" height=\"16px\"/>");
						break;

					case BusyIndicatorType.GearLargeDouble :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyIndicator_58x32.gif\" width=\"58px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.GearSmallDouble :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyIndicator_32x16.gif\" width=\"32px\" height=\"16px\"/>");
						break;

					case BusyIndicatorType.ClockFadeSmall :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyClockFade16.gif\" width=\"16px\" height=\"16px\"/>");
						break;

					case BusyIndicatorType.ClockFadeLarge :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyClockFade32.gif\" width=\"32px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.VistaSmall :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyVista16.gif\" width=\"16px\" height=\"16px\"/>");
						break;

					case BusyIndicatorType.VistaLarge :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyVista32.gif\" width=\"32px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.SphereSmall :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusySphere16.gif\" width=\"16px\" height=\"16px\"/>");
						break;

					case BusyIndicatorType.SphereLarge :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusySphere32.gif\" width=\"32px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.FileCopySmall :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						// The file copy images are 204x32 and 408x64, so the large one is exactly
						// twice the small one in both directions.
						writer.Write("BusyFileCopy_204x32.gif\" width=\"204px\" height=\"32px\"/>");
						break;

					case BusyIndicatorType.FileCopyLarge :
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyFileCopy_408x64.gif\" width=\"408px\" height=\"64px\"/>");
						break;

					// Any value without its own case, such as an integer cast to the enum, falls
					// back to the 32x32 clock fade image.
					default : // Clock fade (Large)
						writer.Write("\r\n\t<img"); RenderUtils.RenderId(writer, this); 
						writer.Write(" alt=\"\" src=\""); writer.Write(Internal_IndicatorPath); 
						writer.Write("BusyClockFade32.gif\" width=\"32px\" height=\"32px\"/>");
						break;
				}

			if ( HtmlComments ) {
				writer.Write("\r\n<!-- Activity Indicator End :  ");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t ================== -->\r\n\r\n");
			}
		}
	}
}
