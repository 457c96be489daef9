namespace Obrefen.Gardetra.WidgetsServerControls
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Configuration;  // Need for ConfigurationManager

	/// <summary>
	/// The Page Foot Layout Control 
	/// </summary>
	[ToolboxData("<{0}:PageLayout_Foot runat=server></{0}:PageLayout_Foot>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Foot.bmp")]
	[DefaultProperty("Text")]
	[ParseChildren(false)]	// For design-time support
	public class PageLayout_Foot : WidgetWithSkin_Text
	{
		/// <summary>
		/// Whether Logo is displayed. The default is defined in Web.Config.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Whether Logo is displayed. The default is defined in Web.Config.")]
		public virtual bool DisplayLogo
		{
			get
			{
				Object o =ViewState["DisplayLogo"];
				// When unset, this falls back to the configured default, not to the
				// DefaultValue(true) shown to the designer.
				return (o == null? Internal_DefaultDisplayLogoInFooter : (bool)o);
			}
			set
			{
				ViewState["DisplayLogo"] = value;
			}
		}

		/// <summary>
		/// Whether the footer is centered. Centered is the old Style. The default is defined in Web.Config.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Whether the footer display is centered. Centered is the old Style. The default is defined in Web.Config.")]
		public virtual bool CenteredFooter
		{
			get
			{
				Object o =ViewState["CenteredFooter"];
				// Same fallback rule as DisplayLogo.
				return (o == null? Internal_DefaultCenteredFooter : (bool)o);
			}
			set
			{
				ViewState["CenteredFooter"] = value;
			}
		}
		
		/// <summary>
		/// String used for translation of the phrase: Copyright © {0} Obrefen Corporation. All rights reserved.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Description("String used for translation of the phrase: Copyright © {0} Obrefen Corporation. All rights reserved.")]
		public override string Text
		{
			get
			{
				// A text assigned to this footer wins. Otherwise the configured text is cached in
				// static fields, shared by every footer in the application domain, and the
				// configuration is not read again.
				string assigned = (string)ViewState["TextForCopyright"];
				if (assigned != null)
					return assigned;
				if (gotTextForCopyright)
					return textForCopyright;
				else
				{
					textForCopyright = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.TextForCopyright"];
					// An empty setting counts as missing and falls through to the next source.
					if ((textForCopyright == null) || (textForCopyright.Length == 0))
					{
						textForCopyright = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.TextforCopyright"]; // Older spelling
					}
					if ((textForCopyright == null) || (textForCopyright.Length == 0))
					{
						// {0} is filled from TextFormatArgs, which defaults to the current year.
						textForCopyright = "Copyright © 1996-{0} Obrefen Corporation. All rights reserved.";
					}
					gotTextForCopyright = true;
					return textForCopyright;
				}
			}
			set
			{
				ViewState["TextForCopyright"] = value;
			}
		}
		private static string textForCopyright = "";
		private static bool   gotTextForCopyright = false;

		/// <summary>
		/// The Arguments {0}, {1} ... in the Text String. Defaults to year.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("Current Year")]
		[Description("The Arguments {0}, {1} ... in the Text String. Defaults to year.")]
		public override string TextFormatArgs
		{
			get
			{
				string o = (string)ViewState["TextFormatArgs"];
				// The year default is computed on each read from server local time and is never
				// saved to ViewState.
				return (o == null? DateTime.Now.Year.ToString(): o);
			}
			set
			{
				ViewState["TextFormatArgs"] = value;
			}
		}

		/// <summary>
		/// Don't show Tooltip
		/// </summary>
		[Browsable(false)]       
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string ToolTip
		{
			get
			{
				return null;
			}
			set
			{
				;
			}
		}
		/// <summary>
		/// Don't allow LocalizeToolTip
		/// </summary>
		[Browsable(false)]       
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool? LocalizeToolTip
		{
			get
			{
				return true;
			}
			set
			{
				;
			}
		}

		/// <summary>
		/// Navigate URL for Copyright Text
		/// </summary>
		[Bindable(true)]
		[Category("Navigation")]
		[DefaultValue("http://www.obrefen.com")]
		[Description("NavigateUrl. URL used for the copyright text.")]
		public virtual string NavigateUrl
		{
			get
			{
				string o = (string)ViewState["NavigateUrl"];
				return (o == null? "http://www.obrefen.com": o);
			}
			set
			{
				ViewState["NavigateUrl"] = value;
			}
		}

		/// <summary>
		/// Render Method.
		/// </summary>
		/// <param name="writer">HtmlTextWriter.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// An invisible footer writes nothing, not even the HTML comments.
			if (!Visible)  return;
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =======================\r\n\t [[[Layout]]] Foot Start\r\n\t ======================= -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =====================\r\n\t [[[Layout]]] Foot End\r\n\t ===================== -->\r\n");
			}
		}
		/// <summary>
		/// Check the Parents and Children
		/// </summary>
		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout))
				throw new ApplicationException("PageLayout_Foot (" + ClientID + ") must have PageLayout parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderVersion(HtmlTextWriter writer)
		{
			// Only visible PageLayout_Foot_Version children render here; where this is called
			// decides the version's position.
			if (HasControls())
			{
				for(int count = Controls.Count, i = 0; i < count; ++i)
				{
					if ((Controls[i] is PageLayout_Foot_Version) && (Controls[i].Visible))
					{
						Controls[i].RenderControl(writer);
					}
				}
			}
		}
		/// <summary>
		/// Returns how many visible non-literal children were rendered. LiteralControl text, such
		/// as whitespace between tags, is still written but not counted, so it alone does not
		/// trigger the separator.
		/// </summary>
		private int RenderChildrenExcludingVersion(HtmlTextWriter writer)
		{
			int nVisibleControls = 0;
			if (HasControls())
			{
				for(int count = Controls.Count, i = 0; i < count; ++i)
				{
					if (!(Controls[i] is PageLayout_Foot_Version) && (Controls[i].Visible))
					{
						Controls[i].RenderControl(writer);
						if (!(Controls[i] is LiteralControl))
							++nVisibleControls;
					}
				}
			}
			return nVisibleControls;
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td>\r\n<table");
			RenderUtils.RenderId(writer, Parent, "_ft_W");
			writer.Write(" width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" class=\"MainPage_Footer\" >\r\n<tr>\r\n\t<td");
			RenderUtils.RenderId(writer, Parent, "_ft_P");
			writer.Write(@" width=""10px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""10px"" height=""23px""/></td>");

			// Both branches give the row five columns. Centered is spacer, one three-column cell,
			// spacer; otherwise it is spacer, left cell, spacer, right cell, spacer. The logo rows
			// rely on this with colspan 5.
			if (CenteredFooter)
			{
				writer.Write("\r\n\t<td colspan=\"3\" align=\"center\" nowrap>");
				if (HasControls())
				{
					int nVisibleControls = RenderChildrenExcludingVersion(writer);
					if (nVisibleControls > 0)
					{
						writer.Write(@"<span class=""tinyReg");
						if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
						writer.Write(@""">");
						writer.Write(" | ");
						writer.Write(@"</span>");
					}
				}
				writer.Write(@"<span class=""copyrightText");
				if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
				writer.Write(@""">");
				writer.Write(@"<a href=""" + PathUtils.GetTildaPath(NavigateUrl) + @""" target=""_blank"" rel=""noreferrer noopener"" onmouseover=""return true;""><span class=""StyledHyperLink"">");
				RenderText(writer,"Copyright © 1996-{0} Obrefen Corporation. All rights reserved.");
				writer.Write(@"</span></a>");
				writer.Write(@"</span>");
				RenderVersion(writer);			
				writer.Write("\r\n\t</td>");
			}
			else
			{
				writer.Write("\r\n\t<td align=\"left\" nowrap>");
				RenderVersion(writer);			
				writer.Write("\r\n\t</td>\r\n\t<td width=\"10px\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"23px\"/></td>\r\n\t<td align=\"right\" nowrap>");
				if (HasControls())
				{
					int nVisibleControls = RenderChildrenExcludingVersion(writer);
					if (nVisibleControls > 0)
					{
						writer.Write(@"<span class=""tinyReg");
						if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
						writer.Write(@""">");
						writer.Write(" | ");
						writer.Write(@"</span>");
					}
				}
				writer.Write(@"<span class=""copyrightText");
				if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
				writer.Write(@""">");
				writer.Write(@"<a href=""" + PathUtils.GetTildaPath(NavigateUrl) + @""" target=""_blank"" rel=""noreferrer noopener"" onmouseover=""return true;""><span class=""StyledHyperLink"">");
				RenderText(writer,"Copyright © 1996-{0} Obrefen Corporation. All rights reserved.");
				writer.Write(@"</span></a>");
				writer.Write(@"</span>");
				writer.Write("\r\n\t</td>");
			}
			writer.Write("\r\n\t<td width=\"10px\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"23px\"/></td>\r\n</tr>\r\n");

			// Adds three rows: a 10px spacer, the logo link, and another 10px spacer.
			if (DisplayLogo)
			{
			writer.Write("\r\n<tr>\r\n\t<td colspan=\"5\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"10px\"/></td>\r\n</tr>\r\n<tr>\r\n\t<td colspan=\"5\" align=\"center\"><a href=\"http://www.obrefen.com\" target=\"_blank\" rel=\"noreferrer noopener\" onmouseover=\"return true;\">");
				// Each image has its own width. A value outside these three cases leaves the link
				// without an image.
				switch (Static_ObrefenLogoAttribution)
				{
				case ObrefenLogoAttributionType.None:
					writer.Write(@"<img alt="""" src=""");
					writer.Write(Internal_CommonImagePath);
					writer.Write(@"GFooter_Logo.png""");
					writer.Write(@" width=""110px"" height=""24px""/>");
					break;
				case ObrefenLogoAttributionType.Trademark:
					writer.Write(@"<img alt="""" src=""");
					writer.Write(Internal_CommonImagePath);
					writer.Write(@"GFooter_Logo_TM.png""");
					writer.Write(@" width=""121px"" height=""24px""/>");
					break;
				case ObrefenLogoAttributionType.Registered:
					writer.Write(@"<img alt="""" src=""");
					writer.Write(Internal_CommonImagePath);
					writer.Write(@"GFooter_Logo_R.png""");
					writer.Write(@" width=""120px"" height=""24px""/>");
					break;
				}
				writer.Write("\r\n</a></td>\r\n</tr>\r\n<tr>\r\n\t<td colspan=\"5\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"10px\"/></td>\r\n</tr>");
			}
			// Closes the inner footer table and then the outer table that holds this control's id.
			writer.Write("\r\n</table>\r\n</td></tr></table>\r\n");
		}
	} // class
}
