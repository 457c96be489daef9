using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// ParseChildren(false) turns nested markup into child controls, which RenderChildren then
	/// writes out as they are.
	/// </summary>
	[DefaultProperty("Text"), ParseChildren(false), ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav_HeadContent.bmp"), ToolboxData("<{0}:TabNav_HeadContent runat=server></{0}:TabNav_HeadContent>")]
	public class TabNav_HeadContent : WidgetWithSkin
	{

		protected override void Render(HtmlTextWriter writer)
		{
			if(! this.Visible)
				return;

			CheckParentsAndChildren();
			RenderHeadContent(writer);
		}

 	
		private void CheckParentsAndChildren()
		{
			if( !(this.Parent is TabNav ) )
				throw new ApplicationException( "TabNav_HeadContent (" + this.ClientID + ") must have TabNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
 	
		private void RenderHeadContent(HtmlTextWriter writer)
		{
			// The markers bracket exactly the children's output, and nothing else is written
			// between them.
			if (HtmlComments)
				writer.Write( "<!-- Head Content Start -->" );

			this.RenderChildren( writer );

			if (HtmlComments)
				writer.Write( "<!-- Head Content End -->" );
		}

	}
}
