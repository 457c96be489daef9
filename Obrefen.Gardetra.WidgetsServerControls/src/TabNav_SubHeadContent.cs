using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[DefaultProperty("Text"), ParseChildren(false), ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav_SubHeadContent.bmp"), ToolboxData("<{0}:TabNav_SubHeadContent runat=server></{0}:TabNav_SubHeadContent>")]
	public class TabNav_SubHeadContent : WidgetWithSkin
	{

		protected override void Render(HtmlTextWriter writer)
		{
			if(! this.Visible)
				return;

			CheckParentsAndChildren();
			RenderSubHeadContent(writer);
		}

 	
		private void CheckParentsAndChildren()
		{
			// The exception leaves Render, so a misplaced sub-heading is reported rather than
			// silently left out.
			if( !(this.Parent is TabNav ) )
				throw new ApplicationException( "TabNav_SubHeadContent (" + this.ClientID + ") must have TabNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
 	
		private void RenderSubHeadContent(HtmlTextWriter writer)
		{
			// Start and end markers read the same flag, so they appear as a pair or not at all.
			if (HtmlComments)
				writer.Write( "<!-- Sub Head Content Start -->" );

			this.RenderChildren( writer );

			if (HtmlComments)
				writer.Write( "<!-- Sub Head Content End -->" );
		}

	}
}
