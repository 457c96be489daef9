using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// A fixed-size blank block. Size comes from a transparent s.gif, not from CSS.
	/// </summary>
	[DefaultProperty("Width"), ToolboxData("<{0}:Spacer runat=server></{0}:Spacer>"), ParseChildren(false), ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.Spacer.bmp") ]	
	public class Spacer : WidgetWithSkin
	{
		#region WidgetBase members

		[Bindable(true), Category("Appearance"), DefaultValue("10px")]
		[Description("Width.")]
		public virtual Unit Width
		{
			get
			{
				// new Unit(10) is 10 pixels, which matches the "10px" default. It round-trips
				// through ViewState as the string "10px".
				if(ViewState["Width"] == null)
					return new Unit(10);
				else
					return new Unit((string)ViewState["Width"]);
			}

			set
			{
				ViewState["Width"] = value.ToString();
			}
		}

		[Bindable(true), Category("Appearance"), DefaultValue("10px")]
		[Description("Height.")]
		public virtual Unit Height
		{
			get
			{
				if(ViewState["Height"] == null)
					return new Unit(10);
				else
					return new Unit((string)ViewState["Height"]);
			}

			set
			{
				ViewState["Height"] = value.ToString();
			}
		}
		#endregion

		protected override ControlCollection CreateControlCollection()
		{
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if(!Visible)
				return;

			// An existing CustomCompressionWriter is reused rather than wrapped again.
			CustomCompressionWriter compressedwriter = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);

			if(Spacer.HtmlComments)
			{
				compressedwriter.Write("\r\n\r\n<!-- Spacer :  ");
				compressedwriter.Write(ClientID);
				compressedwriter.Write("\r\n\t ====== -->");
			}
			
			RenderSpacer(compressedwriter);
		}

		private void RenderSpacer(HtmlTextWriter writer)
		{
			writer.Write("\r\n\t<div");
			RenderUtils.RenderId(writer, this);
			writer.Write(@"><img alt="""" src=""");
			writer.Write(this.Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""");
			// Unit.ToString writes values such as "10px" or "50%" straight into the img width and
			// height attributes.
			writer.Write(Width);
			writer.Write(@""" height=""");
			writer.Write(Height);
			writer.Write(@"""/></div>
");
		}
	}
}
