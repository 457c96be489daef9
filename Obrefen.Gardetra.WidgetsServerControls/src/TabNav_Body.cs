using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	[DefaultProperty("Text"), ParseChildren(false), ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav_Body.bmp"), ToolboxData("<{0}:TabNav_Body runat=server></{0}:TabNav_Body>")]
	public class TabNav_Body : WidgetWithSkin
	{

		protected override void Render(HtmlTextWriter writer)
		{
			// Checked before the parent test, so a hidden body placed outside a TabNav writes
			// nothing and raises no error.
			if(! this.Visible)
				return;

			CheckParentsAndChildren();
			RenderBox(writer);
		}

 	
		private void CheckParentsAndChildren()
		{
			// Only the direct parent counts. A TabNav further up, with another control in between,
			// still fails.
			if( !(this.Parent is TabNav) )
				throw new ApplicationException( "TabNav_Body (" + this.ClientID + ") must have TabNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
 	
		private void RenderBox(HtmlTextWriter writer)
		{
			if (HtmlComments)
				writer.Write( "<!-- Common Content Start -->" );

			this.RenderChildren( writer );

			if (HtmlComments)
				writer.Write( "<!-- Common Content End -->" );
		}

	}
}
