using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
/// <summary>
/// Writes translated text only, with no wrapping element or tooltip.
/// </summary>
[DefaultProperty("Text"), 
	ToolboxData("<{0}:TransLiteral runat=server></{0}:TransLiteral>"),
	ParseChildren(false)]
[ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TransLiteral.bmp")]
public class TransLiteral : WidgetWithSkin_Text
{
	/// <summary>
	/// Not browsable and not serialized. Reads always return null and writes are dropped.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	private string ToolTip
	{
            get
            {
		return null;
            }

            set
            {
            }
        }
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	private bool? LocalizeToolTip
	{
            get
            {
		// Always reads true; writes are dropped.
		return true;
            }

            set
            {
            }
        }
	
	// no child controls
	protected override ControlCollection CreateControlCollection()
	{
		return new EmptyControlCollection(this);
	}
	
	protected override void Render(HtmlTextWriter expandedwriter)
	{
		// Nothing is written when not Visible.
		if (! Visible) return;
		
		CustomCompressionWriter writer = expandedwriter as CustomCompressionWriter
			?? new CustomCompressionWriter(expandedwriter);
		RenderText(writer);
	}
	
	
}
}
