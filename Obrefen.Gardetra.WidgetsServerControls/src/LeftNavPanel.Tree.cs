using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Design;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// The LeftNavPanel_Tree Widget.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:LeftNavPanel_Tree runat=server></{0}:LeftNavPanel_Tree>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Tree.bmp")]
	[ParseChildren(false)]
	public class LeftNavPanel_Tree : WidgetWithSkin 
	{
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;

			CheckParentsAndChildren();

			RenderTree(writer);
		}


		#region Private Methods (2)

		private void CheckParentsAndChildren()
		{
			// check parent
			if (!(Parent is LeftNavPanel_Body))
				throw new ApplicationException("LeftNavPanel_Tree (" + this.ClientID + ") must have LeftNavPanel_Body parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}


		private void RenderTree(HtmlTextWriter writer)
		{
			// All children go into one row that spans both columns.
			writer.Write(@"
			<tr><td colspan=""2"">");
			
			RenderChildren(writer);

			writer.Write(@"</td></tr>
");

			// A divider row follows each tree except the body's last entry. No divider is drawn
			// for the UnderlineOnly, NoBox and ShadedHeader box types.
			if (ClientID != ((LeftNavPanel_Body) Parent).Internal_LastItemID && 
										((LeftNavPanel) Parent.Parent).BoxType != BoxSurroundType.UnderlineOnly && 
										((LeftNavPanel) Parent.Parent).BoxType != BoxSurroundType.NoBox  && 
										((LeftNavPanel) Parent.Parent).BoxType != BoxSurroundType.ShadedHeader     
					)
			{
				writer.Write(@"
			<tr><td class=""DividerLine"" colspan=""2""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""100%"" height=""1""/></td></tr>
");
			}

		}
		#endregion Private Methods
	}
}
