using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	///<summary>
	///BreadCrumbContainer Control. (Widget)
	///<para>Do NOT use with MemberName because it will turn of ID rendering broking javascript lookups.</para>
	///</summary>
    [
        DefaultProperty("Text"),
        ParseChildren(false),
        ToolboxData("<{0}:BreadCrumbContainer runat=server></{0}:BreadCrumbContainer>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BreadCrumbContainer.bmp")
    ]
	public class BreadCrumbContainer : WidgetWithSkin_TextButton, IWidgetBottomSpacer
	{
		///<summary>HomeLink</summary>
		[Description("Link to Home. {false, true}."), Category("Behavior"), DefaultValue(false), Bindable(true)]
		public virtual bool HomeLink
			{ get { object e = ViewState["HomeLink"] ; return (e == null ? false : (bool)e); }
			  set { ViewState["HomeLink"]=value; }}

		///<summary>BottomSpacer</summary>
		[Description("Space at bottom of Widget. (Default 10px)"), Category("Appearance"), DefaultValue("10px"), Bindable(true)]
		public virtual Unit BottomSpacer
			{ get { 
						// An explicitly set value wins. Next comes the app setting, read once per
						// instance and then cached, and last varBottomSpacer as it stands. The
						// setting is whole pixels, so "15" gives 15px. A negative number is
						// ignored, and non-numeric text throws from Convert.ToInt32.
						object cur = ViewState["BottomSpacer"];
						if (cur != null) return new Unit((string)cur);
						else if (gotBottomSpacer) return varBottomSpacer;
						else
						{
							string bsPropAppSetting = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
							if (bsPropAppSetting!=null && bsPropAppSetting.Length>0)
							{
								int theVal = Convert.ToInt32(bsPropAppSetting);
								if (theVal>=0) varBottomSpacer = new Unit(theVal);
							}
							gotBottomSpacer = true;
							return varBottomSpacer;
						}
	 			}
			  set { ViewState["BottomSpacer"]=value.ToString(); }}

		#region BreadCrumbContainer Properties (Hide) =========================================
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private string Text { get {NA(); return null;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private string TextFormatArgs { get {NA(); return null;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private string TextFormatArgDelimiters { get {NA(); return null;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private bool HtmlEncodeText { get {NA(); return false;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private bool? LocalizeText { get {NA(); return false;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private bool? LocalizeTextFormatArgs { get {NA(); return false;} set {NA();} }
		/// <summary>
		/// THIS IS NOT SUPPORTED BY THIS WIDGET.
		/// </summary>
		private bool AppendAsterisk { get {NA(); return false;} set {NA();} }
		private static void NA() { throw new System.ApplicationException("Currently not supported for GardetraWidgets:BreadCrumbContainer."); }
		#endregion

		int firstItemIndex = 0;
		int lastItemIndex = 0;
		int numberOfItems = 0;
		/// <summary>Render this control to the output writer if Visible.</summary>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if (!Visible) return;
			// An existing CustomCompressionWriter is reused; any other writer is wrapped in one.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter));
			// This must run before RenderBreadCrumbContainer. It counts the visible items into
			// numberOfItems, which RenderCrumbs uses to decide where arrows go.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n\r\n"+"<!-- Bread Crumb Container Start : ");
				writer.Write(ClientID);
				writer.Write("\r\n\t =========================== -->");
			}
			this.RenderBreadCrumbContainer(writer);
			RenderBottomSpacer(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- Bread Crumb Container End : ");
				writer.Write(ClientID);
				writer.Write("\r\n\t =========================== -->\r\n");
			}
		}


		private void CheckParentsAndChildren()
		{
			if (HasControls())
			{
				int count = Controls.Count;
				for(int n=0; n<count; n++) 
				{
					if (Controls[n].ClientID!=null)
					{
						// LiteralControl is allowed because markup between child tags is parsed
						// into literals. Such children pass this check but are never counted or
						// rendered as crumbs.
						if (!(Controls[n] is StyledHyperLink) && !(Controls[n] is StyledLabel) && !(Controls[n] is Spacer) && !(Controls[n] is LiteralControl)) throw new System.ApplicationException("BreadCrumbContainer ("+ClientID+") must have some sort of StyledHyperLink,\t StyledLabel or Spacer as Children. Currently has "+Controls[n].GetType()+" ("+Controls[n].ClientID+").");
						if (Controls[n] is StyledHyperLink && Controls[n].Visible || Controls[n] is StyledLabel && Controls[n].Visible || Controls[n] is Spacer && Controls[n].Visible)
						{
							if (firstItemIndex==0) firstItemIndex = n;
							lastItemIndex = n;
							numberOfItems++;
						}
					}
				}
			}
		}
		private void RenderBottomSpacer(System.Web.UI.HtmlTextWriter writer)
		{
			// Only a positive spacer renders. Zero or empty writes at most a comment.
			if (!BottomSpacer.IsEmpty && BottomSpacer.Value>0)
			{
				if (HtmlComments)
				{
					writer.Write("\r\n"+"<!-- Bottom Spacer -->");
				}
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write(BottomSpacer);
				writer.Write("\"/></div>\r\n");
			}
			else
			{
				if (HtmlComments)
				{
					writer.Write("\r\n"+"<!-- No Bottom Spacer -->\r\n");
				}
			}
		}


		private void RenderHomeLink(System.Web.UI.HtmlTextWriter writer)
		{
			writer.Write("\r\n\t<a"+(HrefPlaceholderOnAnchorTags==HrefPlaceholderType.HashGardetra ? " href=\"#gardetra\"" : " href=\"#\""));
			writer.Write(" class=\"NoUnder\"");
			RenderTooltipTitle(writer);
			writer.Write("\r\n\t\tonkeypress=\"Clicking.Key(event,'");
			writer.Write(ClientID);
			writer.Write("',true)\"\r\n\t\tonfocus=\"");
			writer.Write("IconButton");
			writer.Write(".Act('");
			writer.Write(ClientID);
			writer.Write("',null,'over',true,false)\"\r\n\t\tonblur=\"");
			writer.Write("IconButton");
			writer.Write(".Act('");
			writer.Write(ClientID);
			writer.Write("',null,'out',true,false)\">");
			writer.Write("<span");
			RenderUtils.RenderIdentity(writer, this, this.GetRightsGranted, this.GetVisibilityGranted);
			writer.Write(" class=\"IconLEnabled\"");
			writer.Write("\r\n\t\tonclick=\"");
			// The click action is written only when both rights and visibility are granted.
			// Otherwise onclick stays empty.
			if (this.GetRightsGranted && this.GetVisibilityGranted) RenderAction(writer);
			writer.Write("\"\r\n\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\">");
			writer.Write("<img align=\"absbottom\" width=\"16px\" height=\"17px\" border=\"0\" src=\"");
			writer.Write(Static_CommonImagePath(this));
			writer.Write("s.gif\" style=\"background:url(");
			writer.Write(Static_IconBasePath(this));
			writer.Write("icon_sprites_original.Icons16_Light_Enabled.png)");
			writer.Write(" "+(int)-20+"px "+(int)-281+"px no-repeat;\">");
			writer.Write("</span>");
			writer.Write("</a>");
		}

		private void RenderRightArrow(System.Web.UI.HtmlTextWriter writer)
		{
			writer.Write("<img align=\"absbottom\" width=\"12px\" height=\"16px\" border=\"0\" src=\"");
			writer.Write(Static_CommonImagePath(this));
			writer.Write("s.gif\" style=\"background:url(");
			writer.Write(Static_IconBasePath(this));
			writer.Write("icon_sprites_original.Icons16_Light_Enabled.png)");
			writer.Write(" "+(int)-42+"px "+(int)-280+"px no-repeat;\">");
		}
	
		private void RenderCrumbs(System.Web.UI.HtmlTextWriter writer)
		{
			int count = 0;
			if (HasControls())
			{
				int ctrcount = Controls.Count;
				for(int n=0; n<ctrcount; n++) 
				{
					if (Controls[n] is StyledHyperLink && Controls[n].Visible || Controls[n] is StyledLabel && Controls[n].Visible || Controls[n] is Spacer && Controls[n].Visible)
					{
						count++;

						// The child's Type is overwritten before each render, so a value set on
						// the page is replaced. Links become BreadCrumb, and labels become None
						// with the BreadCrumb class on the wrapping span.
						if (Controls[n] is StyledHyperLink)
						{
							((StyledHyperLink)Controls[n]).Type = LabelType.BreadCrumb; 
							writer.Write("\r\n\t\t\t<span>");
							Controls[n].RenderControl(writer);
							writer.Write("\r\n\t\t\t</span>");
						}
						else if (Controls[n] is StyledLabel)
						{
							((StyledLabel)Controls[n]).Type = LabelType.None; 
							writer.Write("\r\n\t\t\t<span class=\"BreadCrumb\">");
							Controls[n].RenderControl(writer);
							writer.Write("\r\n\t\t\t</span>");
						}
						else
						{
							writer.Write("\r\n\t\t\t<span>");
							Controls[n].RenderControl(writer);
							writer.Write("\r\n\t\t\t</span>");
						}
						// An arrow follows every visible item except the last, so three visible
						// items get two arrows.
						if (count!=numberOfItems)
						{
							RenderRightArrow(writer);
						}

					}
				}
			}
		}

		private void RenderBreadCrumbContainer(System.Web.UI.HtmlTextWriter writer)
		{
			if (HomeLink)
			{
				RenderHomeLink(writer);
				// The home link is always followed by an arrow, so it reads as the first crumb.
				RenderRightArrow(writer);
			}
			RenderCrumbs(writer);
		}
	}
}
